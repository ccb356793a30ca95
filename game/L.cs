/*
 * Localizes game text. It keeps a translation dictionary and a plural-forms dictionary loaded from
 * ConfI18NDict configs, plus a fixed table of supported languages with their culture and plural
 * rule. SwitchLanguage loads the bundled dictionary for a language, sets the thread culture, then
 * overlays a downloaded dictionary if its version file is recent enough. T looks up a message and
 * strips any " /note " suffix, P picks a plural form by the current language's rule, and FromList
 * formats a list whose first item is the format string.
 */
using System.Collections.Generic;

using Object = UnityEngine.Object;
using Text = UnityEngine.UI.Text;
using Image = UnityEngine.UI.Image;

using GameLang = game.EnumLanguage;
using SystemLang = UnityEngine.SystemLanguage;
using UnityEngine;
using System.Globalization;
using System;

namespace game
{
    public static class L
    {

        /// <summary>
        /// One supported language: its enum id, the culture used for formatting, the matching
        /// device language, and the rule mapping a count to a plural form index.
        /// </summary>
        private class GameLanguage
        {
            public delegate int PluralFormGetter(uint n);

            public GameLanguage(GameLang lang, string name, string culture_name, SystemLang system_lang, PluralFormGetter plural_getter)
            {
                id = lang;
                // Quote characters are stripped from the display name. name passes raw_name
                // through T on every read, so it follows whichever dictionary is loaded.
                raw_name = name.Replace("\"", string.Empty).Replace("'", string.Empty);
                culture_info = new CultureInfo(culture_name);
                system_language = system_lang;
                get_plural_form = plural_getter;
            }

            string raw_name;
            public GameLang id { get; private set; }
            public CultureInfo culture_info { get; private set; }
            public SystemLang system_language { get; private set; }
            public string name { get { return T(raw_name); } }
            public PluralFormGetter get_plural_form { get; private set; }
        };

        private static Dictionary<string, string> dict = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by the singular source text. Each list holds translated forms indexed by the
        /// current language's plural rule.
        /// </summary>
        private static Dictionary<string, List<string>> plurals_dict = new Dictionary<string, List<string>>();
        public static GameLang language { get; private set; }
        /// <summary>
        /// Order matters. Index 0 is the fallback for unknown languages, and
        /// TrySwitchToNewlyAddedLanguage treats positions at or past the stored count as new.
        /// </summary>
        private static readonly List<GameLanguage> game_langs;
        private static bool language_switched;

        static L()
        {
            // The generated config classes localize their texts through MetaHelper.
            MetaHelper.L_T = T;
            MetaHelper.L_FromList = FromList;
            game_langs = new List<GameLanguage>();
            game_langs.Add(new GameLanguage(GameLang.en, T("English"), "en-US", SystemLang.English, EnglishAlikePlurals));
            // Example: 21 ends in 1 and not 11, so it takes form 0. 12 ends in 2, but its last two
            // digits fall in 10–19, so it takes form 2.
            game_langs.Add(new GameLanguage(GameLang.ru, T("Russian"), "ru-RU", SystemLang.Russian, (uint n) =>
            {
                // example 121
                if (n % 10 == 1 && n % 100 != 11) {
                    return 0;
                }

                // examples 122, 124
                if (n % 10 >= 2 && n % 10 <= 4) {
                    // not 112, 113, 114
                    if (n % 100 < 10 || n % 100 >= 20) {
                        return 1;
                    }
                }

                // examples 111, 127, 130
                return 2;
            }));
            game_langs.Add(new GameLanguage(GameLang.fr, T("French"), "fr-FR", SystemLang.French, FrenchAlikePlurals));
            language_switched = false;
        }

        private static int EnglishAlikePlurals(uint n)
        {
            // Only exactly 1 is singular; 0 takes the plural form.
            if (n == 1) {
                return 0;
            }
            return 1;
        }

        private static int FrenchAlikePlurals(uint n)
        {
            // Both 0 and 1 take the singular form.
            if (n <= 1) {
                return 0;
            }
            return 1;
        }

        public static bool IsLanguageSwitched()
        {
            return language_switched;
        }

        private static int IndexOfLanguage(GameLang l)
        {
            for (int i = 0; i < game_langs.Count; ++i) {
                if (game_langs[i].id == l) {
                    return i;
                }
            }
            // An unknown language falls back to index 0, English.
            return 0;
        }

        private static GameLanguage FindLanguage(GameLang l)
        {
            return game_langs[IndexOfLanguage(l)];
        }

        public static string GetLanguageName()
        {
            return FindLanguage(language).name;
        }

        public static int GetLangsCount()
        {
            return game_langs.Count;
        }

        public static GameLang GetSystemLanguage()
        {
            for (int i = 0; i < game_langs.Count; ++i) {
                // The first entry whose device language matches wins. With no match the result is
                // English.
                if (game_langs[i].system_language == Application.systemLanguage) {
                    return game_langs[i].id;
                }
            }
            return GameLang.en;
        }

        public static void SwitchLanguage(GameLang lang)
        {
            // Set even when the language is already current, in which case nothing is reloaded.
            language_switched = true;
            if (language == lang) {
                return;
            }
            language = lang;
            // Loaded from resources, replacing all current entries. The path ends in the enum's
            // name, e.g. dict.ru.
            LoadDict("Build/configs/dict." + language, true);

            System.Threading.Thread.CurrentThread.CurrentCulture = FindLanguage(lang).culture_info;

            // Must run after the bundled load, because the extension is appended on top and
            // overrides matching keys.
            LoadDictionaryExtension();
        }

        private static bool CheckVersion(string language_str)
        {
            string dictVerFile = G.conf.GetDictVerPath(language_str);
            using (var fs = FS.OpenFile(dictVerFile, System.IO.FileMode.Open)) {
                if (fs == null) {
                    return false;
                }

                int len = sizeof(uint);
                byte[] bytes = new byte[len];
                // A missing file, a read shorter than four bytes, or a version below
                // Settings.VERSION_CODE rejects the downloaded dictionary.
                if (fs.Read(bytes, 0, sizeof(uint)) < len) {
                    return false;
                }
                uint dict_version = BitConverter.ToUInt32(bytes, 0);
                if (dict_version < Settings.VERSION_CODE) {
                    return false;
                }
            }

            return true;
        }

        public static void LoadDictionaryExtension()
        {
            string file = G.conf.GetDictPath(language.ToString());
            if (!FS.FileExists(file)) {
                return;
            }

            if (CheckVersion(language.ToString())) {
                // Appended with loose verification, so its entries override matching bundled ones.
                LoadDict(file, false, true, false);
            }
        }

        public static void SwitchToSystemLanguage()
        {
            SwitchLanguage(GetSystemLanguage());
        }

        // if language is newly added (and the game language count stored is < our language count)
        // then if newly added language is the same as the device is using, switch to it
        public static bool TrySwitchToNewlyAddedLanguage()
        {
            int langs_count = 0;
            FS.TryReadByte(Settings.LANG_COUNT_FILE, out langs_count);
            if (langs_count < 2) {
                // A missing or smaller stored count is treated as 2, so the first two languages
                // are never seen as new. Example: with a stored 2 and three languages, only index
                // 2, French, is checked.
                langs_count = 2;
            }

            for (int i = langs_count; i < game_langs.Count; ++i) {
                var newly_added_lang = game_langs[i];
                if (newly_added_lang.system_language == Application.systemLanguage) {
                    Log.Info("Auto-switch to newly added language: " + newly_added_lang.id);
                    SwitchLanguage(newly_added_lang.id);
                    return true;
                }
            }
            return false;
        }

        public static void SwitchToNextLanguage()
        {
            int lang_idx = IndexOfLanguage(language);
            // Wraps around: from the last of three languages, index 2 goes to 0.
            lang_idx = (lang_idx + 1) % game_langs.Count;
            SwitchLanguage(game_langs[lang_idx].id);
        }

        public static void SwitchToPreviousLanguage()
        {
            int lang_idx = IndexOfLanguage(language) - 1;
            if (lang_idx < 0) {
                lang_idx = game_langs.Count - 1;
            }
            SwitchLanguage(game_langs[lang_idx].id);
        }

        static void LoadDict(string file, bool from_resources = false, bool append = false, bool strict_loading_verification = true)
        {
            var configs = new Configs();
            configs.strict_loading_verification = strict_loading_verification;

            if (from_resources) {
                configs.Load(Configs.GetStream(file));
            } else {
                using (var f = FS.OpenFile(file, System.IO.FileMode.Open)) {
                    if (f == null || !configs.Load(f)) {
                        Log.Error("Failed to load dict from " + file);
                        return;
                    }
                }
            }

            // Only the first config entry is used, and it must be a ConfI18NDict.
            if (!(configs[0].conf is ConfI18NDict)) {
                Log.Error(file + " is not a dictionary");
                return;
            }

            LoadDict(configs, append);
        }

        private static void LoadDict(Configs configs, bool append = false)
        {
            var conf = configs[0].conf as ConfI18NDict;
            Error.Verify(conf != null);

            // Without append, both dictionaries are cleared first. With append, entries are added
            // or overwrite the same keys.
            if (!append) {
                dict.Clear();
                plurals_dict.Clear();
            }

            for (int i = 0; i < conf.msgs.Count; ++i) {
                var translation = conf.msgs[i];
                // A message with plural forms goes only into plurals_dict, so T will not find it.
                if (translation.plurals.Count > 0) {
                    plurals_dict[translation.msg] = translation.plurals;
                } else {
                    dict[translation.msg] = translation.translation;
                }
            }
        }


        public static string T(string text)
        {
            string trans;
            if (dict.TryGetValue(text, out trans)) {
                // An empty translation counts as untranslated, and the source text is used.
                if (trans.Length == 0) {
                    trans = text;
                }
                
                CleanupNotes(ref trans);
                return trans;
            }

            CleanupNotes(ref text);
            return text;
        }

        static int PluralFormIndex(uint n)
        {
            return FindLanguage(language).get_plural_form.Invoke(n);
        }

        public static string P(string text, string plural_text, uint n)
        {
            List<string> plurals = null;
            // The default is the source singular for n == 1 and the source plural otherwise. It is
            // used when no translated form exists for the index or that form is empty.
            string trans = ((n == 1) ? text : plural_text);
            if (plurals_dict.TryGetValue(text, out plurals)) {
                int form_index = PluralFormIndex(n);
                if (plurals != null && form_index < plurals.Count) {
                    string plural = plurals[form_index];
                    if (plural != null && plural.Length > 0) {
                        trans = plural;
                    }
                }

                CleanupNotes(ref trans);
                // The count is substituted for {0}. In this branch notes are cut before
                // formatting; in the fallback below, after.
                return String.Format(trans, n);
            }

            trans = String.Format(trans, n);
            CleanupNotes(ref trans);
            return trans;
        }

        private static void CleanupNotes(ref string msg)
        {
            // Everything from the first " /note " on is dropped. Example: "Play /note main menu"
            // becomes "Play".
            int idx = msg.IndexOf(" /note ");
            if (idx != -1) {
                msg = msg.Substring(0, idx);
            }
        }

        public static string T(string text, params object[] parameters)
        {
            // The text is translated before formatting, so the translation must keep the source's
            // placeholders.
            return String.Format(fmt.formatter, T(text), parameters);
        }

        public static string FromList(List<string> list)
        {
            // The first item is the format string and the rest are its arguments, up to seven.
            // Longer lists fail verification and return an empty string.
            switch (list.Count) {
                case 0: return string.Empty;
                case 1: return L.T(list[0]);
                case 2: return L.T(list[0], list[1]);
                case 3: return L.T(list[0], list[1], list[2]);
                case 4: return L.T(list[0], list[1], list[2], list[3]);
                case 5: return L.T(list[0], list[1], list[2], list[3], list[4]);
                case 6: return L.T(list[0], list[1], list[2], list[3], list[4], list[5]);
                case 7: return L.T(list[0], list[1], list[2], list[3], list[4], list[5], list[6]);
                case 8: return L.T(list[0], list[1], list[2], list[3], list[4], list[5], list[6], list[7]);
            }
            Error.Verify(false, "{0}", list.Count);
            return string.Empty;
        }

        public static uint SystemLocaleId()
        {
            // Gives the CRC32 of the device language's enum name, such as "English".
            return Hash.CRC32(Application.systemLanguage.ToString());
        }
    }
}
