/*
 * Shows a confirmation dialog when an ability gem cannot be equipped directly, with the old and
 * new gems side by side. Show sets all fields before Start reads them; src becomes the incoming
 * gem and dst the one being replaced. Pressing Replace runs the caller's callback and then closes.
 */
using UnityEngine;
using System;

namespace game {

    // Simple UI to replace equipped ability or remove it and equip another one
    public class ReplaceAbilityUI : UIWindow<ReplaceAbilityUI> {
        public static readonly string[] PREFABS = new string[] { "ability_equip" };

        InventoryItem gem_old;
        InventoryItem gem_new;
        Func<bool> on_replace;    // callback to apply the change
        bool set_is_full;           // true when no free ability slots are left

        void Start() {
            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);
            var group = gem_old.GetGemAbility().group.AsConf<ProtoAbilityGroup>();
            // A full set names both gems; otherwise the conflict is with another ability of the
            // old gem's group, which is named instead.
            string txt = set_is_full ?
                string.Format(L.T("No free ability slots. Replace {0} with {1}?"), gem_old.GetName(), gem_new.GetName()) :
                string.Format(L.T("You already have another {0} equipped"), group.name);
            GetChild("txt_description").SetText(txt);
            GetChild("txt_title").SetText(L.T("Can't equip"));
            MakeButton("close_btn", CloseSelf);
            var btn_ok = MakeButton("replace_btn", Replace);
            btn_ok.GetChild("txt_replace").SetText(L.T("Replace"));
            // Slot ability1 shows the gem being replaced and ability2 the incoming one.
            FillAbility("ability1", ref gem_old);
            FillAbility("ability2", ref gem_new);
        }

        /// <summary>
        /// Expects a gem item: the proto is cast to ProtoGem and pg is used without a null check.
        /// </summary>
        void FillAbility(string slot_name, ref InventoryItem item) {
            var slot1 = GetChild(slot_name);
            SetAtlasIcon(slot1.GetChild("icon"), item.GetGemAbility().icon);
            var frame = slot1.GetChild("frame");
            frame.SetActive(true);
            frame.GetComponent<UISprite>().spriteName = AbilityBorderName(item.proto.quality);
            ProtoGem pg = item.proto as ProtoGem;
            var label = slot1.GetChild("txt_level");
            label.SetActive(true);
            label.SetText(fmt.FmtClasse(pg.evolve_class));
            slot1.GetChild("value_bgr").SetActive(true);
        }

        void Replace(GameObject go) {
            // The window closes whatever the callback returns; with no callback it only closes.
            if (on_replace != null)
                on_replace();
            CloseSelf();
        }
        
        /// <summary>
        /// Note the order: src is the new gem and dst the equipped one it would replace.
        /// </summary>
        public static void Show(InventoryItem src, InventoryItem dst, Func<bool> on_replace, bool set_is_full) {
            UI.Open<ReplaceAbilityUI>(wnd=>{ 
                wnd.gem_old = dst;
                wnd.gem_new = src;
                wnd.on_replace = on_replace;
                wnd.set_is_full = set_is_full;
            });
        }
    }
}
