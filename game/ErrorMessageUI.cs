
/*
 * A modal message window with a title, text and Ok button; callers set the public fields before
 * Start runs. With show_close false, the window is not marked as a floater and its close button is
 * hidden, so Ok is the only way out. Ok runs onOk and then closes the window.
 */
namespace game
{
    public class ErrorMessageUI : UIWindow<ErrorMessageUI>
    {
        public static readonly string[] PREFABS = {
            "buy_gems_failed"
        };

        public string title;
        public string text;
        public string ok_title;
        public UIEventListener.VoidDelegate onOk;
        public bool show_close = true;

        void Start()
        {            
            if (show_close)
            UI.MarkAsFloater(this);
            // Exclusive marking and a depth 1000 above the counter give it the same layering as
            // the banned window.
            UI.MarkExclusive(this);
            this.GetComponent<UIPanel>().depth = UI.depth_counter + 1000;
            GetChild("txt_title").GetComponent<UILabel>().text = title;
            GetChild("txt_description").GetComponent<UILabel>().text = text;

            if (show_close)
            {
                GetChild("close_btn").SetActive(true);
                MakeButton("close_btn", CloseSelf);
            }
            else
            {
                GetChild("close_btn").SetActive(false);
            }

            if (!string.IsNullOrEmpty(ok_title)) {
                GetChild("txt_ok_btn").GetComponent<UILabel>().text = ok_title;
            } else {
                GetChild("txt_ok_btn").GetComponent<UILabel>().text = L.T("Ok");
            }
            MakeButton("ok_btn", OnOK);
        }

        /// <summary>
        /// A script of the game broke: the player is told so in a window that stays.
        /// </summary>
        public static void ShowFatalError()
        {
            UI.ShowError(L.T("Error"), L.T("Something went wrong. Please restart the game."), null, null, false);
        }

        void OnOK(UnityEngine.GameObject wnd)
        {
            if (this.onOk != null) {
				// The callback receives the Ok button object and runs before the window closes.
				this.onOk.Invoke(wnd);
			}
            CloseSelf();
        }
    }
}
