/*
 * Collects player feedback and hands it to the device's mail client. Start shows the opinion panel
 * with its text area. SendReport builds a body from the typed text plus player, device, version,
 * location and AI diagnostics. It then opens a mailto link with that body, clears the input and
 * swaps to the thank-you panel, whose OK button closes the window.
 */
using UnityEngine;

namespace game {
    public class ReportErrorUI : UIWindow<ReportErrorUI> {
        private GameObject textarea;

        public static readonly string[] PREFABS = new string[] {
            "report_error_window"
        };

        private void Start() {
            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);

            GetChild("opinion").SetActive(true);
            GetChild("thank").SetActive(false);

            GetChild("txt_title").SetText(L.T("Share your opinion"));

            MakeButton("close_btn", CloseSelf);

            GetChild("opinion/txt_opinion").SetText(L.T("Tell us what you think! We take your opinion seriously!"));
            textarea = GetChild("opinion/txt_area");
            textarea.SetText(L.T("Enter text here"));
            textarea.GetComponent<UIInput>().hideInput = Application.platform != RuntimePlatform.Android;
            MakeButton("opinion/send_btn", SendReport);
            GetChild("opinion/send_btn/txt_send").SetText(L.T("Send"));
        }

        private void SendReport(GameObject go) {
            // The timestamp counts seconds since this fixed UTC instant; the {6:0} format below
            // prints it without decimals.
            var dt = new System.DateTime(1970, 1, 1, 8, 0, 0, System.DateTimeKind.Utc);
            var utctime = (System.DateTime.UtcNow - dt).TotalSeconds;
            var localtime = System.DateTime.Now;
            // The TS seed is 0 when the current dungeon is not a TreasureSearchDungeon, because
            // the as-cast gives null and ?? falls back. The Facebook ID reads "not connected"
            // without a Facebook login.
            var body = string.Format(
@"{0}

======= {1} =======
Player ID: {2}
Facebook ID: {3}
Device type: {4}
OS: {5}
Timestamp: {6:0}
Local time: {7}
Version: {8}
Location id: {9}
TS random seed: {10}

Location AI: {11}

",
                textarea.GetComponent<UIInput>().value, L.T("DO NOT DELETE"), G.PLAYER_ID,
                G.self.socnet.IsFBLoggedIn() ? FB.UserId : "not connected",
                SystemInfo.deviceModel, SystemInfo.operatingSystem,
                utctime, localtime,
                Settings.VERSION,
                G.self.curr_loc_id, (WorldNavigator.CurrentDungeon()  as TreasureSearchDungeon)?.GetRandomSeed() ?? 0,
                DebugUI.AIDumpToStr(G.self.ai.brain, G.self.gameObject, true, 0, true)
            );
            // Appends an AI dump for each unit after the player's own, each one headed by the
            // unit's strid.
            body += "\n\n";
            for (var i = 0; i < G.self.units.Count; ++i) {
                var u = G.self.units[i];
                body += "unit " + u.proto.strid + ":\n";
                body += DebugUI.AIDumpToStr(u.ai.brain, u.gameObject, true, 0, true) + "\n\n";
            }
            SendEmail(Settings.SUPPORT_EMAIL, L.T("Guild of Heroes. Player's feedback"), body);
            textarea.GetComponent<InputText>().Reset();
            ThankPlayer();
        }

        /// <summary>
        /// Subject and body are escaped; the address goes into the link as is.
        /// </summary>
        void SendEmail(string to, string subject, string body) {
            Application.OpenURL(string.Format("mailto:{0}?subject={1}&body={2}", to, Escape(subject), Escape(body)));
        }

        string Escape(string str) {
            return WWW.EscapeURL(str).Replace("+", "%20");
        }

        /// <summary>
        /// The OK button is bound only here, once the thank panel is shown.
        /// </summary>
        void ThankPlayer() {
            GetChild("opinion").SetActive(false);
            GetChild("thank").SetActive(true);

            GetChild("txt_title").SetText(L.T("Thank you"));
            GetChild("thank/txt_thanks").SetText(L.T("Thank you for your feedback!"));
            GetChild("thank/txt_report").SetText(L.T("Your feedback is highly appreciated. It will be reviewed by developers as soon as possible"));
            MakeButton("thank/ok_btn", CloseSelf);
            GetChild("thank/ok_btn/txt_ok").SetText(L.T("OK"));
        }
    }
}
