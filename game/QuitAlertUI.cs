/*
 * Quit confirmation dialog. Show opens it only when the static shown flag is clear. Start sets
 * that flag, forces UI input on and pauses play outside town. OnRelease clears the flag and
 * restores the earlier input state.
 */
using UnityEngine;

namespace game
{
    public class QuitAlertUI : UIWindow<QuitAlertUI>
    {
        public static readonly string[] PREFABS = {
            "exit_screen"
        };

        private bool input_was_enabled = true;

        static bool shown = false;

        void Start()
        {
            UI.MarkExclusive(this);
            UI.MarkAsFloater(this);

            // A depth of 1001 places it one above windows that use the counter plus 1000.
            this.GetComponent<UIPanel>().depth = UI.depth_counter + 1001;
            QuitAlertUI.shown = true;

            // PauseComponent zeroes game time and restores it when this window's object is
            // destroyed.
            if (G.self != null && !G.self.IsInTown())
                this.gameObject.AddComponentOnce<PauseComponent>();

            MakeButton("close_btn", CloseSelf);

            var resume_btn = GetChild("resume_btn");
            resume_btn.GetChild("txt_resume_btn").SetText(L.T("Resume Game"));
            MakeButton(resume_btn, CloseSelf);

            var exit_btn = GetChild("exit_btn");
            exit_btn.GetChild("txt_exit_btn").SetText(L.T("Quit"));
            MakeButton(exit_btn, DoQuit);

            GetChild("txt_options_btn").SetText(L.T("Do you really want to quit the game?"));

            // The previous input state is saved so OnRelease can put it back once this dialog's
            // buttons no longer need input.
            input_was_enabled = UI.input_enabled;
            UI.input_enabled = true;
        }

        public override void OnRelease()
        {
            QuitAlertUI.shown = false;
            UI.input_enabled = input_was_enabled;
            base.OnRelease();
        }

        void DoQuit(GameObject unused = null)
        {
            G.self.Quit();
        }

        public static void Show() {
            if (shown) return;
            UI.Open<QuitAlertUI>();
        }
    }
}
