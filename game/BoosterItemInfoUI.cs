/*
 * Builds the detail popup for a booster in one of two layouts. When the booster field is null,
 * FillContent shows the stock item's per-stack stats, duration, description, max stack and sell
 * price. Otherwise FillContentInfo shows an active booster's current bonus, stack bar and live
 * countdowns. Start hides both layouts, fills the chosen one and takes back a height change, where
 * positive means shrink. It then sets the class icon, wires the use, drop and dismiss buttons and
 * shortens the body. OnDrop and OnEquip work on the chest or the inventory depending on
 * from_storage.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace game
{

    public class BoosterItemInfoUI : ItemInfoUI
    {
        static public readonly string[] PREFABS = new string[] {
            "potion_info",
        };

        static public void Register()
        {
            UI.Register<BoosterItemInfoUI>();
        }

        private ProtoBooster proto_booster;
        /// <summary>
        /// True when the booster cannot stack, which hides every max and extra-stack display.
        /// </summary>
        private bool one_stack_potion;

        UnityEngine.GameObject content_info;
        UnityEngine.GameObject content;

        /// <summary>
        /// Returns the net height change for the inactive layout, positive to shrink. Example: a
        /// next-booster block 60 tall gives a displacement of 56. With an unchanged description,
        /// res_height is -10, so the total is 56 + 6 - 10 = 52 and the return is -3, growing the
        /// body by 3.
        /// </summary>
        float FillContent(UnityEngine.GameObject content)
        {
            content.SetActive(true);
            float total_height = 0;

            SetAtlasIcon(content.GetChild("item_icon"), item.stock.icon);

            // A positive value_is_percent overrides the proto's own suffix with a percent sign.
            string val_suffix = proto_booster.value_suffix;
            if (proto_booster.value_is_percent > 0)
            {
                val_suffix = "%";
            }

            UnityEngine.GameObject first_item = content.GetChild("first_potion");
            first_item.GetChild("txt_first_potion").SetText(one_stack_potion ? L.T("Booster stats:") : L.T("Booster stats:"));
            first_item.GetChild("txt_evasion").SetText(L.T("Bonus:"));
            // Stackable boosters show the first stack's bonus and, in brackets, the full-stack
            // bonus: active_value plus extra_value for each further stack. Example: 10, extra 5
            // and stack size 3 give 10% (20% max).
            if (one_stack_potion)
                first_item.GetChild("txt_evasion_value").SetText(string.Format("{0}{1}", proto_booster.active_value, val_suffix));
            else
                first_item.GetChild("txt_evasion_value").SetText(string.Format(L.T("{0}{2} ({1}{2} max)"), proto_booster.active_value, proto_booster.active_value + proto_booster.extra_value * (proto_booster.stack_size - 1), val_suffix));

            UnityEngine.GameObject txt_last = first_item.GetChild("txt_last");
            txt_last.SetText(L.T("Lasts:"));
            first_item.GetChild("txt_last_value").SetText(fmt.FmtTimer(proto_booster.active_duration));

            // The extra-duration parts of the Lasts row apply only when more stacks can be added.
            UnityEngine.GameObject txt_last_add1 = first_item.GetChild("time_icon_addition");
            txt_last_add1.SetActive(!one_stack_potion);

            UnityEngine.GameObject txt_last_add2 = first_item.GetChild("brace_open");
            txt_last_add2.SetActive(!one_stack_potion);

            UnityEngine.GameObject txt_last_add3 = first_item.GetChild("txt_last_value_addition");
            txt_last_add3.SetActive(!one_stack_potion);
            txt_last_add3.SetText(string.Format("+{0}", fmt.FmtTimer(proto_booster.extra_duration)));

            UnityEngine.GameObject txt_last_add4 = first_item.GetChild("brace_close");
            txt_last_add4.SetActive(!one_stack_potion);

            UnityEngine.GameObject next_item = content.GetChild("next_potion");
            // The next-booster block is switched on just long enough to measure it and then stays
            // hidden. Its height minus 4 becomes the y the effect block is set to, not an offset
            // added to it.
            next_item.SetActive(true);
            Bounds temp = NGUIMath.CalculateRelativeWidgetBounds(next_item.transform);
            next_item.SetActive(false);

            next_item.GetChild("txt_next_potion").SetText(L.T("Every next booster gives you:"));
            next_item.GetChild("txt_evasion").SetText(L.T("Bonus:"));
            next_item.GetChild("txt_evasion_value").SetText((proto_booster.extra_value).ToString() + val_suffix);
            next_item.GetChild("txt_last").SetText(L.T("Lasts:"));
            next_item.GetChild("txt_last_value").SetText(fmt.FmtTimer(proto_booster.extra_duration));

            float displacment = 0f;

            content.GetChild("potion_effect/txt_potion_effect").SetText(L.T("Booster Effect"));
            UnityEngine.GameObject potion_effect = content.GetChild("potion_effect");
            displacment = temp.size.y - 4.0f;
            total_height += displacment;
            potion_effect.transform.localPosition = potion_effect.transform.localPosition.Y(displacment);

            UILabel txt_desription = content.GetChild("txt_description").GetComponent<UILabel>();
            // res_height is the start height minus the resized height minus 10. It is -10 for
            // unchanged text and falls further as the text grows, reducing the shrink.
            Bounds start_bounds = txt_desription.CalculateBounds();
            txt_desription.text = item.stock.description;

            txt_desription.overflowMethod = UILabel.Overflow.ResizeHeight;
            float res_height = start_bounds.size.y - txt_desription.CalculateBounds().size.y - 10.0f;
            txt_desription.gameObject.transform.localPosition = txt_desription.gameObject.transform.localPosition.Y(displacment - 24.0f);
            total_height += displacment - 50.0f;
            total_height += res_height;

            UnityEngine.GameObject txt_desription_after_pos = content.GetChild("expire_potion"); 
            txt_desription_after_pos.SetText(L.T("Unless used up in battle, booster expires 24 hours after activation."), "txt_next_potion");

            UnityEngine.GameObject stucks = content.GetChild("stucks");
            stucks.GetChild("txt_stucks").SetText(L.T("Max Stack:"));
            stucks.GetChild("txt_stucks_value").SetText(L.T("x{0}", proto_booster.stack_size));

            UnityEngine.GameObject sell_item = content.GetChild("sell");
            sell_item.GetChild("txt_sell").SetText(from_market ? L.T("Price:") : L.T("Sell"));
            // The sell price is per unit, so it is multiplied by the stack amount.
            sell_item.GetChild("txt_gold").SetText((item.amount * CostCalc.GetSellPrice(item)).ToString());

            return total_height - 55;
        }

        /// <summary>
        /// Returns the height change for an active booster: the description's res_height plus a
        /// fixed 110.
        /// </summary>
        float FillContentInfo(UnityEngine.GameObject content)
        {
            float total_height = 0;

            string val_suffix = proto_booster.value_suffix;
            if (proto_booster.value_is_percent > 0)
            {
                val_suffix = "%";
            }

            content.SetActive(true);

            SetAtlasIcon(content.GetChild("item_icon"), item.stock.icon);

            UnityEngine.GameObject evasion = content.GetChild("evasion");
            evasion.GetChild("txt_evasion").SetText(L.T("Bonus:"));
            // The current bonus follows the active stack count. Example: active 10, extra 5, two
            // of three stacks give 15%, max 20%, and a bar two-thirds full.
            evasion.GetChild("txt_evasion_value").SetText(string.Format("{0}{1}", proto_booster.active_value + proto_booster.extra_value * (booster.stack - 1), val_suffix));

            UnityEngine.GameObject txt_evasion_max = evasion.GetChild("txt_evasion_max");
            txt_evasion_max.SetActive(!one_stack_potion);
            txt_evasion_max.SetText(string.Format(L.T("max {0}{1}"), proto_booster.active_value + proto_booster.extra_value * (proto_booster.stack_size - 1), val_suffix));

            UnityEngine.GameObject bar = evasion.GetChild("bar");
            bar.GetComponent<UISprite>().fillAmount = (float)booster.stack / proto_booster.stack_size;

            UILabel txt_desription = content.GetChild("txt_description").GetComponent<UILabel>();
            Bounds start_bounds = txt_desription.CalculateBounds();
            txt_desription.text = item.stock.description;

            txt_desription.overflowMethod = UILabel.Overflow.ResizeHeight;
            Bounds final_bounds = txt_desription.CalculateBounds();
            float res_height = start_bounds.size.y - final_bounds.size.y - 10f;
           total_height += res_height;

            UnityEngine.GameObject effect_lasts = content.GetChild("effect_lasts");
            effect_lasts.GetChild("txt_last").SetText(L.T("Active time left:"));
            UnityEngine.GameObject time = effect_lasts.GetChild("txt_time");
            // Each TimerView gets a delegate that computes the remaining seconds from the booster,
            // so it reads live values rather than a snapshot. Milliseconds are truncated to whole
            // seconds.
            time.AddComponentOnce<TimerView>().Init(delegate(GameObject self)
            {
                return (uint)(booster.time_left_ms / 1000f);
            });
            // A positive stop_timestamp means the booster expires, shown as a second countdown.
            // Without one, the expiry row is hidden and its backdrop is narrowed by 22 and moved
            // up by 11.
            if (booster.stop_timestamp > 0)
            {
                effect_lasts.GetChild("txt_spoil").SetActive(true);
                effect_lasts.GetChild("txt_spoil").SetText(L.T("Expires in:"));
                effect_lasts.GetChild("spoil_time_icon").SetActive(true);
                UnityEngine.GameObject time_spoil = effect_lasts.GetChild("txt_spoil_time");
                time_spoil.SetActive(true);
                time_spoil.AddComponentOnce<TimerView>().Init(delegate(GameObject self)
                {
                    return (uint)(booster.stop_timestamp - G.time_stamp);
                });
            }
            else
            {

                effect_lasts.GetChild("txt_spoil").SetActive(false);
                UISprite bg = effect_lasts.GetChild("blackout1").GetComponent<UISprite>();
                bg.width -= 22;
                effect_lasts.GetChild("blackout1").transform.localPosition = effect_lasts.GetChild("blackout1").transform.localPosition.Y(effect_lasts.GetChild("blackout1").transform.localPosition.y + 11f);
                effect_lasts.GetChild("spoil_time_icon").SetActive(false);
                effect_lasts.GetChild("txt_spoil_time").SetActive(false);
            }
            return total_height + 110;

        }


        public void Start()
        {
            Init();
            // Every later step reads proto_booster without a null check, so the item's stock must
            // be a ProtoBooster.
            proto_booster = item.stock as ProtoBooster;
            one_stack_potion = proto_booster.stack_size == 1;
            body = GetChild("window").GetComponent<UIWidget>();
            float total_height = 0;

            UnityEngine.GameObject header = GetChildRecursive("header");

            UnityEngine.GameObject txt_potion = GetChildRecursive("txt_potion");
            txt_potion.SetText(item.GetName());

            content_info = GetChildRecursive("content_info");
            content = GetChildRecursive("content");

            // Both layouts start hidden; the fill method for the chosen one switches it on.
            content_info.SetActive(false);
            content.SetActive(false);
            if (booster == null)
            {
                total_height = FillContent(content);
            }
            else
            {
                total_height = FillContentInfo(content_info);
            }

            UnityEngine.GameObject class_icon = GetChildRecursive("class_icon");
            // The first category picks the class icon. An empty list, or any category other than
            // the three weapon kinds, hides it.
            if (proto_booster.categories.Count > 0)
            {
                class_icon.SetActive(true);
                switch (proto_booster.categories[0])
                {
                    case EnumEquipmentCategory.WEAPON_MAGIC:
                        class_icon.GetComponent<UISprite>().spriteName = "staffs";
                        break;
                    case EnumEquipmentCategory.WEAPON_MELEE:
                        class_icon.GetComponent<UISprite>().spriteName = "meele";
                        break;
                    case EnumEquipmentCategory.WEAPON_RANGED:
                        class_icon.GetComponent<UISprite>().spriteName = "bows_icon";
                        break;
                    default:
                        class_icon.SetActive(false);
                        break;
                }
            }
            else
            {
                class_icon.SetActive(false);
            }

            UnityEngine.GameObject drop_btn = GetChildRecursive("drop_btn");
            UnityEngine.GameObject txt_drop = drop_btn.GetChild("txt_drop");
            txt_drop.SetText(L.T("Drop"));
            // Use (buy back, from the market) and drop are offered only for an owned booster that
            // is not active, drop not from the market; dismiss only for an owned active one.
            drop_btn.SetActive(item_owned && booster == null && !from_market);

            UnityEngine.GameObject equip_btn = GetChildRecursive("equip_btn");
            UnityEngine.GameObject txt_equip = equip_btn.GetChild("txt_equip");
            txt_equip.SetText(from_market ? L.T("Buy back") : L.T("Use"));
            equip_btn.SetActive(item_owned && booster == null);

            MakeButton(drop_btn, OnDrop);
            // The cast gives the conditional a delegate type that both method groups can convert
            // to.
            MakeButton(equip_btn, from_market ? (UIEventListener.VoidDelegate)OnBuyBack : OnEquip);

            UnityEngine.GameObject dismiss_btn = GetChildRecursive("dismiss_btn");
            UnityEngine.GameObject txt_dismiss = dismiss_btn.GetChild("txt_dismiss");
            txt_dismiss.SetText(L.T("Dismiss"));
            dismiss_btn.SetActive(booster != null && item_owned);

            MakeButton(dismiss_btn, OnDismiss);

            // Buttons appear only for owned items, so an unowned one has 40 more units removed.
            if (!item_owned)
                total_height += 40;

            // The change goes to the window's body child, not to the window widget held in body.
            body.gameObject.GetChild("body").GetComponent<UIWidget>().height -= (int)total_height;

            PlaceWindowWithinScreenBounds(total_height);
        }

        /// <summary>
        /// Opens the dismiss dialog, handing it the booster and player in the open callback. Does
        /// nothing without a player, local player or active booster.
        /// </summary>
        private void OnDismiss(UnityEngine.GameObject w)
        {
            if (player == null || G.self.player == null || booster == null)
            {
                return;
            }

            UI.Open<EffectDismissUI>(delegate(EffectDismissUI wnd)
            {
                wnd.booster = booster;
                wnd.player = player;
            });
        }

        /// <summary>
        /// Removes the item from its slot, spawns it as loot at the local player, notifies on_drop
        /// and closes. A failed ConsumeItem is reported through Error.Verify, but the drop still
        /// goes ahead.
        /// </summary>
        public override void OnDrop(GameObject w)
        {
            if (player == null || G.self.player == null || inventory_idx < 0)
            {
                return;
            }
            Inventory slot_inventory;
            if (from_storage)
            {
                slot_inventory = player.chest;
            }
            else
            {
                slot_inventory = player.inventory;
            }

            if (!slot_inventory.ConsumeItem(inventory_idx, item))
            {
                Error.Verify(false);
            }

            Loot.DropFromInventory(G.self.player.transform, item);

            if (on_drop != null)
                on_drop(inventory_idx, item);

            UI.Close(this);
        }

        /// <summary>
        /// Equips from the chosen slot, then re-reads item so later actions use the current stack.
        /// The window closes once the slot's amount reaches zero. touch_began_on_wnd is set before
        /// the guards, so it changes even when nothing else happens.
        /// </summary>
        public void OnEquip(GameObject w)
        {
            touch_began_on_wnd = !one_stack_potion;

            if (player == null || G.self.player == null || inventory_idx < 0)
            {
                return;
            }
            Inventory.Index idx = new Inventory.Index(inventory_idx, true);

            Inventory slot_inventory;
            if (from_storage)
            {
                slot_inventory = player.chest;
            }
            else
            {
                slot_inventory = player.inventory;
            }

            player.equipment.EquipFromInventoryEx(inventory_idx, slot_inventory);

            item = slot_inventory.GetItem(idx);
            if (item.amount <= 0)
                CloseSelf();
        }
    }
}
