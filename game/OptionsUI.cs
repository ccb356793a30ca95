/*
 * Runs the options window. While it is open, game time is paused, and the saved value comes back
 * on release. It shows sound, music and language controls, plus a social tab whose layout depends
 * on the top-priority network. Start wires the buttons and tabs, then calls HandleLanguageChange,
 * which picks the social layout, rebinds the connect buttons and rewrites the labels before
 * RefreshText sets the connect states. Login and game-service calls end in static callbacks that
 * find any open instance through RefreshExistingInstance and refresh it after a short delay. A
 * callback that arrives after the window has closed does nothing.
 */
using UnityEngine;
using System.Collections;

namespace game {
    public class OptionsUI : UIWindow<OptionsUI> {
        /// <summary>
        /// True when the top-priority social network is VK. It chooses between the "social" and
        /// "social_vk" layouts and is recomputed on each HandleLanguageChange.
        /// </summary>
        private bool for_vk;
        /// <summary>
        /// Sound and music settings as read in Start; RevertAndClose is the only code that uses
        /// them, to restore the state from when the window opened.
        /// </summary>
        private bool sound_was;
        private bool music_was;
        /// <summary>
        /// Game time scale saved by Start and put back in OnRelease; the default of 1 is what gets
        /// restored if Start never ran.
        /// </summary>
        private float old_timescale = 1f;

        /// <summary>
        /// Connect buttons bound in HandleLanguageChange; google_btn is the platform game-service
        /// button. The Toggle handlers disable them, and RefreshText re-enables them.
        /// </summary>
        GameObject facebook_btn, google_btn, vk_btn;

        public static readonly string[] PREFABS = new string[]{
            "options_new_windows"
        };

        private TabMgr<GameObject> tabs;

        private VkGroupJoinHandler join_handler_;
        /// <summary>
        /// Created on first use with UpdateSocText as its callback, so joining a VK group refreshes
        /// any open options window.
        /// </summary>
        private VkGroupJoinHandler join_handler {
            get {
                if (join_handler_ == null) {
                    join_handler_ = new VkGroupJoinHandler(UpdateSocText);
                }
                return join_handler_;
            }
        }

        void Start() {
            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);

            // Both social layouts start hidden; the tab manager shows whichever one is registered
            // as tab 1 content when that tab is selected.
            GetChild("social").SetActive(false);
            GetChild("social_vk").SetActive(false);
            MakeButton("close_btn", CloseSelf);
            MakeButton("social/join_community_btn", JoinCommunityFB);
            // The social_vk layout's general join button also opens the Facebook community page.
            MakeButton("social_vk/join_community_btn", JoinCommunityFB);
            MakeButton("social_vk/join_community_vk_btn", JoinCommunityVK);
            MakeButton("social_vk/join_group_vk_btn", JoinCatalogVK);

            MakeButton("options/report_error_btn", ReportError);

            // TABS
            tabs = new TabMgr<GameObject>(this, gameObject, SelectTab);
            tabs.MakeTab("tab_options", L.T("Options"), GetChild("options"), null);
            // for_vk is still false here, so this registers the non-VK layout;
            // HandleLanguageChange at the end of Start swaps it via SetContent if VK has priority.
            tabs.MakeTab("tab_social", L.T("Social networks"), GetSocTabContent(), null);
            GetChild("tab_notifications").SetActive(false);
            tabs.ActivateTab(0);

            // unpause animations
            gameObject.ForeachComponentR<UITweener>((c) => ((UITweener)c).ignoreTimeScale = true);

            // Each switch starts from the stored setting and applies every change immediately
            // through SwitchSound or SwitchMusic.
            sound_was = GetPref(EnumUserSetting.ENABLE_SOUNDS);
            var s1 = GetChild("options/sounds_switch").GetComponent<GameUISwitch>();
            s1.SetState(sound_was);
            s1.onSwitch += SwitchSound;

            music_was = GetPref(EnumUserSetting.ENABLE_MUSIC);
            var s2 = GetChild("options/music_switch").GetComponent<GameUISwitch>();
            s2.SetState(music_was);
            s2.onSwitch += SwitchMusic;

            MakeButton("options/lang_right_btn", ChangeLanguage);
            MakeButton("options/lang_left_btn", ChangeLanguageBack);

            // Pauses game time while the window is open; OnRelease restores the saved value. The
            // UITweener loop above sets ignoreTimeScale so the window's own tweens keep running.
            old_timescale = G.time_scale;
            G.time_scale = 0f;

            // Must run after tabs is created, since it calls tabs.SetContent.
            HandleLanguageChange();
        }

        /// <summary>
        /// TabMgr callback: shows the tab's content when the tab is active and hides it otherwise.
        /// </summary>
        private void SelectTab(TabMgr<GameObject>.Tab tab, bool is_active) {
            tab.content.SetActive(is_active);
        }

        void ChangeLanguage(GameObject go) {
            L.SwitchToNextLanguage();
            UI.HandleLanguageChange();
        }

        void ChangeLanguageBack(GameObject go) {
            L.SwitchToPreviousLanguage();
            UI.HandleLanguageChange();
        }

        GameObject GetSocTabContent() {
            return for_vk ? GetChild("social_vk") : GetChild("social");
        }

        private bool CheckIfForVk() {
            return G.self.all_soc_nets.GetTopPriorityNetwork() == EnumSocialNetwork.VK;
        }

        /// <summary>
        /// Re-checks the network priority on every call, so the social tab can swap layouts. The
        /// Facebook and game-service buttons come from whichever layout is current, while vk_btn
        /// always comes from social_vk.
        /// </summary>
        public override void HandleLanguageChange() {
            for_vk = CheckIfForVk();

            tabs.SetContent(1, GetSocTabContent());
            facebook_btn = for_vk
                ? MakeButton("social_vk/connect_btn", ToggleFB)
                : MakeButton("social/connect_btn", ToggleFB);
            google_btn = for_vk
                ? MakeButton("social_vk/google_btn", ToggleGoogle)
                : MakeButton("social/google_btn", ToggleGoogle);
            vk_btn = MakeButton("social_vk/vk_btn", ToggleVK);

            GetChild("txt_title").SetText(L.T("Options"));
            tabs.SetTitle(0, L.T("Options"));
            tabs.SetTitle(1, L.T("Social networks"));

            GetChild("options/report_error_btn/txt_report_error").GetComponent<UILabel>().text = L.T("Report error");
            GetChild("options/txt_sounds").GetComponent<UILabel>().text = L.T("Sounds");
            GetChild("options/txt_music").GetComponent<UILabel>().text = L.T("Music");
            GetChild("options/txt_id").SetText(string.Format(L.T("Your ID: {0}"), G.PLAYER_ID));
            GetChild("options/lang_btn/txt_lang").SetText(L.GetLanguageName());
            GetChild("options/lang_btn/language_icon").GetComponent<UISprite>().spriteName = "language_icon_" + L.language.ToString();
            GetChild("options/txt_language").SetText(L.T("Language"));
            GetChild("social/join_community_btn/txt_join_community").SetText(L.T("Join community"));
            GetChild("social_vk/join_community_btn/txt_join_community").SetText(L.T("Join community"));
            GetChild("social_vk/join_community_vk_btn/txt_join_community").SetText(L.T("Guild Of Heroes"));
            GetChild("social_vk/join_group_vk_btn/txt_join_community").SetText(L.T("VKontakte Games"));
            GetChild("social/txt_facebook_description").SetText(L.T("Sign in with your Facebook account to hire friends in the Tavern"));
            GetChild("social/txt_facebook_page_description").SetText(L.T("Join the community on Facebook to stay in touch with recent game news"));
            GetChild("social_vk/txt_vk").SetText(L.T("VKontakte"));

            // Labels the game-service row by platform, with Google as the fallback for anything
            // that is neither iOS nor Amazon.
            if (Platform.IsiOS()) {
                SetGameServiceDescription(L.T("Game Center"));
            } else if (Platform.IsAmazon()) {
                SetGameServiceDescription(L.T("GameCircle"));
            } else {
                SetGameServiceDescription(L.T("Google"));
            }

            RefreshText();
        }

        /// <summary>
        /// Writes the name and description into both layouts, so either one is correct when shown.
        /// </summary>
        private void SetGameServiceDescription(string service) {
            GetChild("social_vk/txt_google").SetText(service);
            GetChild("social/txt_google").SetText(service);

            string desc = L.T("Sign in with your {0} account to safeguard your progress. /note gaming service like Game Center", service);
            GetChild("social_vk/txt_google_description").SetText(desc);
            GetChild("social/txt_google_description").SetText(desc);
        }

        /// <summary>
        /// With no reward variable, only the connect/disconnect state is shown. With one, a stored
        /// value above 0 hides the price and gem icon. A value of 0 or a missing entry changes the
        /// label to "Get" beside the first login's reward (G.OnSocNetLogin gives it).
        /// </summary>
        void RefreshBtn(GameObject btn, bool connected, VarName rwd_var = default(VarName)) {
            btn.Enable(true);
            btn.GetComponent<UISprite>().spriteName = connected ? "google_btn" : "error_btn";
            GameObject lbl = btn.GetChild("txt_connect");
            lbl.SetText(connected ? L.T("Disconnect") : L.T("Connect"));
            if (string.IsNullOrEmpty(rwd_var.s)) {
                return;
            }
            if (((int)G.self.pmemory.GetOr(rwd_var, (DynVal) 0)) > 0) {
                btn.GetChild("gem_icon").SetActive(false);
                btn.GetChild("txt_price").SetActive(false);
                return;
            }
            lbl.SetText(L.T("Get"));
            btn.GetChild("txt_price").SetText(G.SOC_LOGIN_REWARD.ToString());
        }

        /// <summary>
        /// Unlike RefreshBtn, the sprite stays the same and the label reads "Connected" rather than
        /// "Disconnect"; each platform icon is shown by its own platform check.
        /// </summary>
        void RefreshGameCenterBtn(GameObject btn, bool connected) {
            btn.Enable(true);
            btn.GetComponent<UISprite>().spriteName = "error_btn";
            btn.GetChild("txt_connect").SetText(connected ? L.T("Connected") : L.T("Connect"));
            btn.GetChild("google_icon").SetActive(Platform.IsGoogle());
            btn.GetChild("apple_icon").SetActive(Platform.IsiOS());
            btn.GetChild("amazon_icon").SetActive(Platform.IsAmazon());
        }

        void RefreshText() {
            // Also re-enables all three buttons, which the Toggle handlers disable while a request
            // is pending.
            RefreshBtn(facebook_btn, G.self.socnet.IsFBLoggedIn(), G.FB_LOGIN_REWARD_GIVEN);
            RefreshBtn(vk_btn, G.self.socnet.IsVkLoggedIn(), G.VK_LOGIN_REWARD_GIVEN);
            RefreshGameCenterBtn(google_btn, G.self.socnet.IsGameServiceConnected());
        }

        /// <summary>
        /// Waits a quarter second via G.WaitForRealSeconds before reading the login state.
        /// </summary>
        IEnumerator RefreshTextDelayed() {
            yield return StartCoroutine(G.WaitForRealSeconds(.25f));
            RefreshText();
        }

        /// <summary>
        /// Static so socnet callbacks need no instance. Unity's bool conversion of obj skips the
        /// refresh when no window is open or it has been destroyed.
        /// </summary>
        private static void RefreshExistingInstance() {
            var obj = UI.Find<OptionsUI>();
            if (obj) {
                obj.StartCoroutine(obj.RefreshTextDelayed());
            }
        }

        /// <summary>
        /// The defaulted result lets this serve both as a login/logout callback and as a
        /// parameterless call. The result is ignored, so a failure also just triggers a refresh.
        /// </summary>
        private static void UpdateSocText(SocNetResult res = SocNetResult.SUCCESS) {
            RefreshExistingInstance();
        }

        /// <summary>
        /// Runs after a connect attempt whether or not it worked, so it checks the connection
        /// itself. On failure it logs remotely and shows an error, with a settings hint on iPhone.
        /// On success it checks achievements and ensures the service unique id.
        /// </summary>
        private static void OnGameServiceConnected() {
            RefreshExistingInstance();

            string err = Application.platform == RuntimePlatform.IPhonePlayer
                    ? L.T("Failed to sign in. Check network connection and Game Center account in device's settings and try again.")
                    : L.T("Failed to sign in. Check network connection and try again.");
            if (!G.self.socnet.IsGameServiceConnected()) {
                G.LogRemote("err:game service");
                UI.ShowError(L.T("Error"), err);
            } else {
                Migration.CheckAchievements();
                G.self.EnsureSocnetServiceUniqueId(true);
            }
        }

        private static void OnGameServiceDisconnected() {
            RefreshExistingInstance();
        }

        void SetPref(EnumUserSetting id, bool state) {
            G.self.user_settings.SetBool((uint)id, state);
        }

        bool GetPref(EnumUserSetting id) {
            return G.self.user_settings.GetBool((uint)id, 0);
        }

        void SwitchSound(bool state) {
            SetPref(EnumUserSetting.ENABLE_SOUNDS, state);
            G.self.ApplySoundSettings();
        }

        void SwitchMusic(bool state) {
            SetPref(EnumUserSetting.ENABLE_MUSIC, state);
            G.self.ApplySoundSettings();
        }

        void RevertAndClose(GameObject go) {
            SetPref(EnumUserSetting.ENABLE_SOUNDS, sound_was);
            SetPref(EnumUserSetting.ENABLE_MUSIC, music_was);
            G.self.ApplySoundSettings();
            CloseSelf(go);
        }

        /// <summary>
        /// Disabling the button blocks repeat taps until UpdateSocText triggers RefreshText, which
        /// re-enables it.
        /// </summary>
        void ToggleFB(GameObject go) {
            facebook_btn.Enable(false);
            if (G.self.socnet.IsFBLoggedIn()) {
                G.self.socnet.FbLogout(UpdateSocText);
            } else {
                G.self.socnet.FbLogin(UpdateSocText);
            }
        }

        void ToggleVK(GameObject go) {
            vk_btn.Enable(false);
            if (G.self.socnet.IsVkLoggedIn()) {
                G.self.socnet.VkLogout(UpdateSocText);
            } else {
                G.self.socnet.VkLogin(UpdateSocText);
            }
        }

        /// <summary>
        /// Re-enables the button here because no socnet callback follows this path.
        /// </summary>
        void ShowAlreadyConnected(string service) {
            UI.ShowError(service, L.T("You are already connected to {0} /note gaming service like Game Center", service));
            google_btn.Enable(true);
        }

        /// <summary>
        /// Connects only when disconnected; when already connected it just tells the player so,
        /// using the platform's service name.
        /// </summary>
        void ToggleGoogle(GameObject go) {
            google_btn.Enable(false);
            if (!G.self.socnet.IsGameServiceConnected()) {
                G.self.socnet.GameServiceConnect(OnGameServiceConnected);
            } else if (Platform.IsiOS()) {
                ShowAlreadyConnected(L.T("Game Center"));
            } else if (Platform.IsAmazon()) {
                ShowAlreadyConnected(L.T("GameCircle"));
            } else if (Platform.IsGoogle()) {
                ShowAlreadyConnected(L.T("Play Games"));
            }
        }

        /// <summary>
        /// Restores the time scale saved in Start.
        /// </summary>
        public override void OnRelease() {
            base.OnRelease();
            G.time_scale = old_timescale;
        }

        /// <summary>
        /// Russian picks the RU community page; every other language gets the EN page.
        /// </summary>
        void JoinCommunityFB(GameObject go = null) {
            string url = Settings.FACEBOOK_COMMUNITY_URL_EN;
            if (L.language == EnumLanguage.ru) {
                url = Settings.FACEBOOK_COMMUNITY_URL_RU;
            }
            Application.OpenURL(url);
        }

        void JoinCommunityVK(GameObject go = null) {
            join_handler.JoinCommunity(Settings.VK_COMMUNITY_URL, Settings.VK_COMMUNITY_PAGE_ID, L.T("Guild Of Heroes Official Community"));
        }

        void JoinCatalogVK(GameObject go = null) {
            // Same join handler as JoinCommunityVK, pointed at a different group.
            join_handler.JoinCommunity("https://vk.com/vkgames", "78616012", L.T("VKontakte Games Community"));
        }

        /// <summary>
        /// Opens the report window and closes this one.
        /// </summary>
        void ReportError(GameObject go = null) {
            UI.Open<ReportErrorUI>();
            CloseSelf(go);
        }

        /// <summary>
        /// Unity calls this on pause and resume; on an iPhone resume it refreshes the social
        /// buttons.
        /// </summary>
        public void OnApplicationPause(bool paused) {
            if (!paused && Application.platform == RuntimePlatform.IPhonePlayer) {
                UpdateSocText();
            }
        }
    }
}
