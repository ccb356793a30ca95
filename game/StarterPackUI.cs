/*
 * Opens a standalone window for the offer found under "@script/offer/starter_pack", titled with
 * that offer's title. It fills its own root object through SpecialOffersUI.FillStarterPackPanel,
 * which closes the window if the pack's billing item cannot be resolved, and records each opening
 * as a stats event.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game {
    public class StarterPackUI : UIWindow<StarterPackUI> {
        public new static readonly string[] PREFABS = new string[] { 
            "starter_pack",
        };

        SpecialOffer so = SpecialOffers.Find("@script/offer/starter_pack");

        List<GameObject> starter_pack_slots = new List<GameObject>();

        void Start() {
            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);
            MakeButton("close_btn", CloseSelf);
            GetChild("txt_window_title").SetText(so.conf.title);
            SpecialOffersUI.FillStarterPackPanel(this, gameObject, so, starter_pack_slots);
            NStats.Event("uiopen/starter_pack", 1);
        }

    }
}
