/*
 * Shows a one-button reward popup for an ad video and credits GEMS when the window is released.
 * Show passes the amount through the open callback, Start reads it to build the text, and
 * OnRelease pays it out, so the payout happens when the window closes rather than on the button
 * press itself.
 */
using UnityEngine;

namespace game
{
    public class AdColonyRewardUI : UIWindowBase
    {
        public new static readonly string[] PREFABS =
        {
            "buy_gems_success",
            "buy_gems_window_Atlas",
        };

        uint amount = 0;

        void Start()
        {
            UI.MarkExclusive(this);
            GetChild("close_btn").SetActive(false);
            // The close button is hidden, so this Claim button is the only visible way out; it
            // closes the window, which leads to OnRelease and the payout.
            var btn = MakeButton("ok_btn", CloseSelf);
            btn.GetChild("txt_ok").SetText(L.T("Claim"));

            ProtoStock stock = G.conf.Get<ProtoStock>(9211505u);
            string txt = L.T("You get {0} {1} for watching advertisement video. Have fun playing!", amount, stock.name);
            GetChild("txt_description").SetText(txt);
            GetChild("txt_title").SetText(L.T("Video Reward"));

            GameObject bgr = GetChild("bgr");
            GameObject icon = GetChild("item_icon"); // placeholder
            icon.SetActive(false);
            ConfAtlasItem ci = new ConfAtlasItem();
            ci.atlas = Assets.R("buy_gems_window_Atlas");
            ci.sprite = "item_bgr1";
            SetAtlasIcon(bgr, ci);
        }

        public override void OnRelease()
        {
            Economics.Reward(EnumEventContext.COLLECT_PENDING_ADCOLONY, EnumStock.GEMS, amount);
            base.OnRelease();
        }

        public static void Show(uint reward_amount)
        {
            UI.Open<AdColonyRewardUI>(delegate (AdColonyRewardUI ui)
            {
                ui.amount = reward_amount;
            });
        }
    }
}
