/*
 * Shows a banned-account notice that cannot be closed for good. Show opens one window only if none
 * is found, Start fills in the localized texts and lifts the panel above others, and every release
 * schedules Show again for the next frame.
 */
using System.Collections;
using System.Collections.Generic;


namespace game
{
    public class BannedMessageUI : UIWindow<BannedMessageUI>
    {
        public static readonly string[] PREFABS = {
            "banned_window"
        };

        void Start()
        {
            UI.MarkExclusive(this);
            // A panel depth 1000 above the shared counter keeps this window drawn over panels set
            // at lower depths.
            this.GetComponent<UIPanel>().depth = UI.depth_counter + 1000;
            GetChild("txt_title").SetText(L.T("You are banned"));
            GetChild("txt_description").SetText(
                L.T("Your account has been blocked for utilizing outside software or hardware to alter your game state."));
            GetChild("txt_mail").SetText(
                L.T("If you think there has been a mistake, please contact us via email: {0}", Settings.SUPPORT_EMAIL));
        }

        public static void Show()
        {
            if (UI.Find<BannedMessageUI>() == null)
                UI.Open<BannedMessageUI>();
        }

        static IEnumerator ShowAgain ()
        {
            // Waits one frame, then calls Show, which reopens the window unless a copy is already
            // found.
            yield return null;
            BannedMessageUI.Show();
        }

        public override void OnRelease ()
        {
            base.OnRelease();
            // Show again in the next frame
            G.self.StartCoroutine(ShowAgain());
        }
    }
}
