/*
 * Serves game configs from two layers: a base bundle loaded synchronously from a packed file, and
 * an optional extension fetched from a remote directory and cached under ext_cfg/. Lookups,
 * iteration, existence checks and Replace consult the extension first and fall back to the bundle,
 * so an extension entry shadows a bundle entry with the same id or strid. LoadAll loads the bundle
 * and then starts the LoadExtension coroutine. That coroutine runs ResolveExternalBundle (meta
 * check and conditional download), loads the cached bundle, updates the dictionaries for every
 * language, and finally reports through OnExtensionLoaded. ext_bundle_bytes and
 * new_extension_downloaded carry results from the resolve step into the load and dictionary steps,
 * and extension_state keeps the first problem seen in a run.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class ExtensibleConfigs
    {
        /// <summary>
        /// Checksum from the local meta of the extension that is loaded; set to 0 when the
        /// extension fails to parse or no meta could be read, and left unchanged by runs that exit
        /// before loading.
        /// </summary>
        public uint extension_checksum { get; private set; }
        /// <summary>
        /// First non-OK state reported since the last ResetState; later warnings in the same run do
        /// not overwrite it.
        /// </summary>
        public EnumConfigExtensionState extension_state { get; private set; }

        /// <summary>
        /// Packs the checksum and the numeric state as "checksum|state", e.g. checksum 12345 and a
        /// state whose underlying value is 3 give "12345|3".
        /// </summary>
        public string GetExtensionSummary()
        {
            return string.Format("{0}|{1}", extension_checksum, (int)extension_state);
        }

        /// <summary>
        /// Resolves a strid through both layers to its numeric id; an unknown strid is reported
        /// through Error.Verify and, if that returns, yields 0.
        /// </summary>
        public uint ValidID(string strid)
        {
            ConfBase conf = Find<ConfBase>(strid);
            if (conf != null)
                return conf.id;
            else
                Error.Verify(false, "Invalid config: {0}", strid);
            return 0;
        }

        /// <summary>
        /// Looks the entry up through Get, so an id missing from both layers is reported there.
        /// </summary>
        public string StrID(uint id)
        {
            return Get<ConfBase>(id).strid;
        }

        /// <summary>
        /// Counts bundle entries only; entries that the extension adds or overrides are not
        /// reflected.
        /// </summary>
        public int Count
        {
            get
            {
                return bundle.Count;
            }
        }

        public int Resolved
        {
            get
            {
                return bundle.Resolved;
            }
        }

        /// <summary>
        /// Scratch list reused by every Foreach call to remember which ids the extension already
        /// delivered, so Foreach must not be called again from inside its own callback.
        /// </summary>
        List<uint> foreach_used_ids = new List<uint>(32);

        /// <summary>
        /// Visits extension entries first, then only those bundle entries whose id the extension
        /// did not supply, so each id is reported once and the extension version wins. The IndexOf
        /// check is linear, so the bundle pass costs up to extension.Count comparisons per entry.
        /// </summary>
        public void Foreach(ConfigCb cb)
        {
            if (extension == null)
            {
                bundle.Foreach(cb);
                return;
            }

            foreach_used_ids.Clear();
            for (int i = 0; i < extension.Count; i++)
            {
                cb(extension[i]);
                foreach_used_ids.Add(extension[i].id);
            }

            for (int i = 0; i < bundle.Count; i++)
            {
                if (foreach_used_ids.IndexOf(bundle[i].id) < 0)
                    cb(bundle[i]);
            }
        }

        /// <summary>
        /// Find plus a Verify on a miss; if Verify returns, the null is still handed back.
        /// </summary>
        public T Get<T>(string strid) where T : ConfBase
        {
            T cfg = Find<T>(strid);
            if(cfg == null)
                Error.Verify(false, "Invalid config: {0}", strid);
            return cfg;
        }

        public T Get<T>(uint id) where T : ConfBase
        {
            T cfg = Find<T>(id);
            if (cfg == null)
                Error.Verify(false, "Invalid config: {0}", id);
            return cfg;
        }

        /// <summary>
        /// Extension first, bundle second: a strid present in both resolves to the extension entry.
        /// Without an extension, this is a plain bundle lookup.
        /// </summary>
        public T Find<T>(string strid) where T : ConfBase
        {
            if (extension == null)
                return bundle.Find<T>(strid);

            T cfg = extension.Find<T>(strid);
            if(cfg == null)
                cfg = bundle.Find<T>(strid);
            return cfg;
        }

        public T Find<T>(uint id) where T : ConfBase
        {
            if (extension == null)
                return bundle.Find<T>(id);

            T cfg = extension.Find<T>(id);
            if (cfg == null)
                cfg = bundle.Find<T>(id);
            return cfg;
        }

        /// <summary>
        /// Passes the entry to both layers, since the caller may not know which layer holds it.
        /// </summary>
        public void Release(ConfBase conf)
        {
            if(extension != null)
                extension.Release(conf);
            bundle.Release(conf);
        }

        public void MarkReleased(ConfBase conf)
        {
            if(extension != null)
                extension.MarkReleased(conf);
            bundle.MarkReleased(conf);
        }

        /// <summary>
        /// Completes, in each layer, the releases that were queued by MarkReleased.
        /// </summary>
        public void PurgeMarkedToRelease()
        {
            if(extension != null)
                extension.PurgeMarkedToRelease();
            bundle.PurgeMarkedToRelease();
        }

        /// <summary>
        /// True if either layer holds the id.
        /// </summary>
        public bool EntryExists(uint id)
        {
            if (extension == null)
                return bundle.EntryExists(id);

            return extension.EntryExists(id) || bundle.EntryExists(id);
        }


        public bool EntryExists<T>(uint id)
        {
            if (extension == null)
                return bundle.EntryExists<T>(id);

            return extension.EntryExists<T>(id) || bundle.EntryExists<T>(id);
        }

        /// <summary>
        /// Only the bundle assigns ids; the extension is not consulted.
        /// </summary>
        public ConfBase EnsureID(ConfBase c)
        {
            return bundle.EnsureID(c);
        }

        /// <summary>
        /// Tries the extension first and touches the bundle only when the extension's Replace
        /// returns false, so an id replaced in the extension leaves the bundle entry as it was.
        /// </summary>
        public bool Replace(uint id, ConfEntry ce)
        {
            if (extension == null)
                return bundle.Replace(id, ce);

            return extension.Replace(id, ce) || bundle.Replace(id, ce);
        }

        // Server's update extension if changed, making it actually extended
        // NOTE: don't assume you have up-to-date copy of extension!
        public Configs extension = null;

        // Client can request an up-to-date extension (e.g. ensure everyone is up-to - date before PvP)
        // Also extension may not be downloaded fast enough, and you want to be able to reference it
        public System.Action<bool> OnExtensionLoaded = null; // Calls with extension_changed == true when rebuild is needed

        // Main configs, immutable after loading
        public Configs bundle = new Configs();

        /// <summary>
        /// Packed base bundle, read unencrypted by LoadBundle.
        /// </summary>
        static readonly string BUNDLE_PATH = "Build/configs/packed_bundle.en";
        /// <summary>
        /// Remote root from which the meta, the bundle and the per-language dictionary files are
        /// fetched.
        /// </summary>
        static readonly string EXT_CONFIGS_REMOTE_DIR = Settings.HTTP_EXT_CONFIG_ROOT;
        static readonly string EXT_BUNDLE_URL = EXT_CONFIGS_REMOTE_DIR + "bundle.bytes";
        static readonly string EXT_META_URL = EXT_CONFIGS_REMOTE_DIR + "meta.bytes";
        /// <summary>
        /// Local cache directory, created on each resolve through FS; the cached meta and bundle
        /// use the same file names as their remote counterparts.
        /// </summary>
        static readonly string EXT_CONFIGS_DIR = "ext_cfg/";
        static readonly string EXT_BUNDLE_PATH = EXT_CONFIGS_DIR + "bundle.bytes";
        static readonly string EXT_META_PATH = EXT_CONFIGS_DIR + "meta.bytes";

        /// <summary>
        /// Clears and refills the bundle synchronously, so the previous bundle contents are gone
        /// before the new ones load.
        /// </summary>
        public void LoadBundle()
        {
            bundle.Clear();
            bool from_encrypted = false;
            Stream s = Configs.GetStream(BUNDLE_PATH, from_encrypted);
            bundle.Load(s);
        }

        public void LoadAll()
        {
            // Main bundle is synchronous
            LoadBundle();
            // Extension is asynchronous
            UpdateExtension();
            // Client handles OnExtensionLoaded feedback
        }

        /// <summary>
        /// Starts LoadExtension on G.self's coroutine runner and returns at once; results arrive
        /// later through OnExtensionLoaded.
        /// </summary>
        public void UpdateExtension()
        {
            G.self.StartCoroutine(LoadExtension());
        }

        /// <summary>
        /// Discards progress messages; only CfgError writes to the log.
        /// </summary>
        void CfgLog(string msg)
        { }

        void CfgError(string msg)
        { Log.Error("[EXT CONFIGS] " + msg); }

        /// <summary>
        /// Parses a meta stream as a config set with strict verification off and takes its entry
        /// with id 0; returns null when that entry is absent.
        /// </summary>
        ConfExternalConfigBundleInfo ParseExtBundleMeta(Stream s)
        {
            Configs cfg_meta = new Configs();
            cfg_meta.strict_loading_verification = false;
            cfg_meta.Load(s);
            ConfExternalConfigBundleInfo meta = cfg_meta.Find<ConfExternalConfigBundleInfo>(0);
            return meta;
        }
        /// <summary>
        /// Opens the cached meta. If FS returns no stream, a freshly constructed info is returned
        /// instead of null, so callers that test for null receive that object in this case.
        /// </summary>
        ConfExternalConfigBundleInfo ReadLocalMeta()
        {
            using (Stream meta_f = FS.OpenFile(EXT_META_PATH, FileMode.Open))
            {
                if (meta_f == null)
                {
                    Log.Error("Failed to read meta");
                    return new ConfExternalConfigBundleInfo();
                }
                return ParseExtBundleMeta(meta_f);
            }
        }
        /// <summary>
        /// Decides whether to fetch the remote bundle. The version range checks come first and
        /// refuse the download whatever the local files are. After that, missing files, an
        /// unreadable local meta, or a changed checksum or compression flag force a download.
        /// Otherwise the cached bundle's CRC28 is checked against its meta.
        /// </summary>
        bool ShouldDownloadExtBundle(ConfExternalConfigBundleInfo remote_meta)
        {
            // Example: required_client_ver 120 with VERSION_CODE 115 refuses here, and
            // max_client_ver 110 with VERSION_CODE 115 refuses at the next check.
            if (remote_meta.required_client_ver > Settings.VERSION_CODE)
            {
                WarnState(EnumConfigExtensionState.NEWER_CLIENT_REQUIRED);
                CfgLog("New ext bundle requires newer client, should NOT download it");
                return false;
            }
            if (remote_meta.max_client_ver < Settings.VERSION_CODE)
            {
                WarnState(EnumConfigExtensionState.REMOTE_EXTENSION_OBSOLETE);
                CfgLog("New ext bundle is obsolete, is for version " + remote_meta.max_client_ver + ", current: " + Settings.VERSION_CODE);
                return false;
            }
            if (!FS.FileExists(EXT_META_PATH) || !FS.FileExists(EXT_BUNDLE_PATH))
            {
                CfgLog("Some of required files not present, should download");
                return true;
            }
            ConfExternalConfigBundleInfo local_meta = ReadLocalMeta();
            if (local_meta == null)
            {
                CfgLog("Local meta probably corrupted, should download");
                return true;
            }

            if (local_meta.checksum != remote_meta.checksum)
            {
                CfgLog("Remote checksum from meta doesn't match local one, should download");
                return true;
            }
            if (local_meta.use_lz4 != remote_meta.use_lz4)
            {
                CfgLog("Remote compression method from meta doesn't match local one, should download");
                return true;
            }

            // The bytes read for this check stay in ext_bundle_bytes so LoadExtension can use them
            // without reading the file again; they are dropped on a mismatch.
            ext_bundle_bytes = FS.ReadAllBytes(EXT_BUNDLE_PATH);
            uint ext_bundle_checksum = Hash.CRC28(ext_bundle_bytes);
            if (ext_bundle_checksum != local_meta.checksum)
            {
                CfgLog("Calculated checksum for bundle doesn't match local meta: " + ext_bundle_checksum + " vs " + local_meta.checksum + ", should download");
                ext_bundle_bytes = null;
                return true;
            }

            CfgLog("Ext bundle is fresh, should not download");
            return false;
        }

        /// <summary>
        /// Fetches the remote meta and, when ShouldDownloadExtBundle agrees, the bundle.
        /// new_extension_downloaded becomes true only after both files are written; every early
        /// exit leaves it false and leaves the cached bundle untouched.
        /// </summary>
        IEnumerator ResolveExternalBundle()
        {
            new_extension_downloaded = false;
            ext_bundle_bytes = null;

            // Use FS to handle persistent storage on both platforms transparently
            FS.CreateDirectory(EXT_CONFIGS_DIR);

            // Download meta
            string meta_url_nocache = GameExtensions.MakeNoCacheUrl(EXT_META_URL);
            CfgLog("Dowloading meta from " + meta_url_nocache);
            WWW www = new WWW(meta_url_nocache);
            yield return www;

            if (!GameExtensions.isSuccess(www))
            {
                WarnState(EnumConfigExtensionState.META_GET_FAILED);
                CfgError("Failed to get meta info from server");
                yield break;
            }

            // Check meta applicability
            ConfExternalConfigBundleInfo remote_meta = ParseExtBundleMeta(Configs.GetStream(www.bytes));
            // Null here means the parsed meta held no entry with id 0.
            if (remote_meta == null)
            {
                WarnState(EnumConfigExtensionState.META_PARSE_FAILED);
                CfgError("Failed to parse remote meta. This is super-wrong!");
                yield break;
            }

            bool should_download = ShouldDownloadExtBundle(remote_meta);
            // Meta is saved even when no download follows, so later local checks see the server's
            // current version range, unless its bundle needs a newer client and the local bundle
            // stays; a new bundle is written first.
            byte[] meta_bytes = www.bytes;
            if (!should_download)
            {
                if (remote_meta.required_client_ver <= Settings.VERSION_CODE)
                {
                    FS.FilePutContents(EXT_META_PATH, meta_bytes);
                    CfgLog("Written " + meta_bytes.Length + " bytes of meta");
                }
                yield break;
            }

            // Download bundle
            string bundle_url_nocache = GameExtensions.MakeNoCacheUrl(EXT_BUNDLE_URL);
            www = new WWW(bundle_url_nocache);
            yield return www;

            if (!GameExtensions.isSuccess(www))
            {
                WarnState(EnumConfigExtensionState.DOWNLOAD_FAILED);
                CfgError("Failed to get bundle info from server");
                yield break;
            }

            // If the process stops between these two writes, the old meta's checksum no longer
            // matches the new bundle's CRC28 unless the two are equal, so the next check downloads
            // again.
            FS.FilePutContents(EXT_BUNDLE_PATH, www.bytes);
            CfgLog("Written " + www.bytes.Length + " bytes of bundle");
            FS.FilePutContents(EXT_META_PATH, meta_bytes);
            CfgLog("Written " + meta_bytes.Length + " bytes of meta");

            new_extension_downloaded = true;
        }

        /// <summary>
        /// Set by ResolveExternalBundle after a full download. LoadExtension reads it to report a
        /// change, and DownloadDictionary reads it to refetch every dictionary.
        /// </summary>
        bool new_extension_downloaded = false;
        /// <summary>
        /// Runs one resolve-and-load cycle. Each exit calls OnExtensionLoaded if it is set: with
        /// false on the early exits, or with extension_changed after the dictionaries are updated.
        /// The early exits leave any previously loaded extension in place.
        /// </summary>
        IEnumerator LoadExtension()
        {
            // Each run starts from OK so WarnState can record that run's first problem.
            ResetState();

            CfgLog("Loading external configs");

            yield return G.self.StartCoroutine(ResolveExternalBundle());

            CfgLog("External bundle somehow resolved...");

            // Load bundle into configs
            if (!FS.FileExists(EXT_BUNDLE_PATH))
            {
                WarnState(EnumConfigExtensionState.BUNDLE_FILE_MISSING);
                CfgLog("External bundle doesn't exist, no configs to load");
                if (OnExtensionLoaded != null)
                    OnExtensionLoaded(false);
                yield break;
            }

            // Extension can only be unloaded
            bool extension_existed = (extension != null);

            ConfExternalConfigBundleInfo local_meta = ReadLocalMeta();
            CfgLog("Current client vs. extension's target: " + Settings.VERSION_CODE + " vs. " + (local_meta != null ? local_meta.max_client_ver.ToString() : "unknown"));
            // A cached bundle meant only for older clients is not loaded; e.g. max_client_ver 110
            // with VERSION_CODE 115 exits here.
            if (local_meta != null && local_meta.max_client_ver < Settings.VERSION_CODE)
            {
                WarnState(EnumConfigExtensionState.LOCAL_EXTENSION_OBSOLETE);
                CfgLog("Local ext bundle is too old, discarding it");
                if (OnExtensionLoaded != null)
                    OnExtensionLoaded(false);
                yield break;
            }

            // Compression follows the local meta's use_lz4 flag, where any non-zero value means
            // LZ4; without a meta, the Settings default is used.
            bool use_lz4 = (local_meta != null) ? (local_meta.use_lz4 != 0 ? true : false) : Settings.USE_LZ4_CONFIGS;
            // Reuses the bytes already read and verified in ShouldDownloadExtBundle when the
            // cached bundle was judged fresh.
            if (ext_bundle_bytes == null)
                ext_bundle_bytes = FS.ReadAllBytes(EXT_BUNDLE_PATH);

            if (ext_bundle_bytes == null)
            {
                WarnState(EnumConfigExtensionState.LOCAL_EXTENSION_FAILED_TO_READ);
                CfgLog("Failed to read remote bundle bytes! Discarding extension");
                if (OnExtensionLoaded != null)
                    OnExtensionLoaded(false);
                yield break;
            }

            // A new Configs replaces the previous extension, so a parse failure below leaves no
            // extension at all, unlike the earlier exits.
            extension = new Configs();
            extension.strict_loading_verification = false;
            bool res = extension.Load(Configs.GetStream(ext_bundle_bytes, use_lz4));
            // Cleared after use so a later run does not reuse these bytes.
            ext_bundle_bytes = null;
            if (!res)
            {
                WarnState(EnumConfigExtensionState.LOCAL_EXTENSION_FAILED_TO_PARSE);
                CfgLog("Failed to load configs from remote bundle! Discarding extension");
                extension = null;
                extension_checksum = 0;
            }

            // True when an extension appears for the first time or a new one was downloaded.
            // Reloading an unchanged cached bundle over an existing extension yields false, and so
            // does a parse failure without a download.
            bool extension_changed = (!extension_existed && extension != null) || new_extension_downloaded;
            if (extension != null)
            {
                extension_checksum = (local_meta != null) ? local_meta.checksum : 0;
            }

            yield return G.self.StartCoroutine(UpdateDictionary());
            if (OnExtensionLoaded != null)
                OnExtensionLoaded(extension_changed);
        }

        void ResetState()
        {
            extension_state = EnumConfigExtensionState.OK;
        }

        void WarnState(EnumConfigExtensionState error)
        {
            if (extension_state == EnumConfigExtensionState.OK)
                extension_state = error;
        }


        // Dict
        bool dictionary_extension_resolved = false;
        /// <summary>
        /// Builds the dictionary file name from the language string, e.g. "dict.X.bytes" for a
        /// language printed as X.
        /// </summary>
        public string GetDictFileName(string language_str)
        {
            return "dict." + language_str + ".bytes";
        }
        public string GetDictPath(string language_str)
        {
            return EXT_CONFIGS_DIR + GetDictFileName(language_str);
        }
        /// <summary>
        /// Sidecar file holding the client VERSION_CODE, as BitConverter bytes, from when the
        /// dictionary was saved.
        /// </summary>
        public string GetDictVerPath(string language_str)
        {
            return GetDictPath(language_str) + "_ver";
        }
        /// <summary>
        /// Walks the EnumLanguage values in the order Enum.GetValues returns them, handling one
        /// dictionary at a time. It then marks the dictionaries as resolved and has L load the
        /// extension dictionaries.
        /// </summary>
        IEnumerator UpdateDictionary()
        {
            System.Array languages = Enum.GetValues(typeof(EnumLanguage));
            for (int i = 0; i < languages.Length; i++)
            {
                string language_str = languages.GetValue(i).ToString();
                yield return G.self.StartCoroutine(DownloadDictionary(language_str));
            }
            dictionary_extension_resolved = true;
            L.LoadDictionaryExtension();
        }
        /// <summary>
        /// Downloads a language's dictionary when a new extension arrived or no cached copy exists;
        /// otherwise the cached file is kept. A failed download deletes the cached file, so no
        /// dictionary file remains for that language.
        /// </summary>
        IEnumerator DownloadDictionary(string language_str)
        {
            string dict_filename = GetDictFileName(language_str);
            CfgLog("Checking dictionary " + dict_filename);
            string dict_path = GetDictPath(language_str);
            string dict_ver_path = GetDictVerPath(language_str);
            if (new_extension_downloaded || !FS.FileExists(dict_path))
            {
                string dict_url_nocache = GameExtensions.MakeNoCacheUrl(EXT_CONFIGS_REMOTE_DIR + dict_filename);
                WWW www = new WWW(dict_url_nocache);
                CfgLog("Will download " + dict_filename);
                yield return www;

                if (!GameExtensions.isSuccess(www))
                {
                    CfgLog("Failed to get dict from server");
                    FS.DeleteFile(dict_path);
                    yield break;
                }

                FS.FilePutContents(dict_path, www.bytes);
                // The version sidecar is written only after the dictionary itself has been saved.
                FS.FilePutContents(dict_ver_path, BitConverter.GetBytes(Settings.VERSION_CODE));
            }
            else
            {
                if (dictionary_extension_resolved)
                {
                    CfgLog("Dict extension did not change and previous version is already dealt with");
                    yield break;
                }
            }
        }

        /// <summary>
        /// Holds bundle bytes between ShouldDownloadExtBundle and LoadExtension; null means the
        /// file has to be read again.
        /// </summary>
        byte[] ext_bundle_bytes = null;
    }
}
