/*
 * Confirmation dialog configured through its public fields, which must be set before Start reads
 * them. Start hides or wires the close, ok, resume and exit buttons, and both button handlers run
 * the matching callback and then close the window unless auto_close is off.
 */
using System;
using UnityEngine;


namespace game
{
    public class ChoiceUI : UIWindow<ChoiceUI>
    {
        public static readonly string[] PREFABS = new string[]{
            "choice_screen",
        };

        public UIEventListener.VoidDelegate on_cancel = null;
        public UIEventListener.VoidDelegate on_action = null;
        public bool one_button = false;
        public string info = "Some information choice";
        public string cancel_title = "Cancel";
        public string action_title = "Action";
        public bool can_close = true;
        public bool auto_close = true;

        public override bool MULTUPLE_INSTANCES_ALLOWED
        {
            get { return true; }
        }
        
        void Start()
        {
            UI.MarkExclusive(this);
            // Places the panel one thousand depth units above the current counter, so the dialog
            // draws over panels that use lower depths.
            GetComponent<UIPanel>().depth = UI.depth_counter + 1001;

            if (can_close)
            {
                UI.MarkAsFloater(this);
                MakeButton("close_btn", OnCancel);
            } else {
                GetChild("close_btn").SetActive(false);
            }
            
            // One-button mode reuses the ok button for action_title, and cancel_title is then
            // shown nowhere.
            if (one_button)
            {
                GetChild("exit_btn").SetActive(false);
                GetChild("resume_btn").SetActive(false);
                var c = GetChild("ok_btn");
                c.SetActive(true);
                var p = GetChild("ok_btn/txt_resume_btn");
                p.SetText(action_title);
                MakeButton(c, OnAction);
            } else {
                GetChild("ok_btn").SetActive(false);
                var p = GetChild("resume_btn");
                p.GetChild("txt_resume_btn").SetText(action_title);
                MakeButton(p, OnAction);
                var q = GetChild("exit_btn");
                q.GetChild("txt_exit_btn").SetText(cancel_title);
                MakeButton(q, OnCancel);
            }
            GetChild("txt_options_btn").SetText(info);
        }

        void OnAction(GameObject wnd)
        {
            if (on_action != null)
                on_action(wnd);
            // With auto_close false the window stays open, and the callback is responsible for
            // closing it.
            if (auto_close)
                CloseSelf();
        }

        private void OnCancel(GameObject wnd)
        {
            if (on_cancel != null)
                on_cancel(wnd);
            if (auto_close)
                CloseSelf();
        }
    }
}
