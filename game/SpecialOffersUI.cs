/*
 * Shows a window listing the active special offers as a column of slots, sorted by priority, with
 * one info panel for the selected offer. Refresh rebuilds the whole list each time it runs: at
 * start, when a slot is clicked, and whenever SpecialOffers or DailyRewards raise OnChange. It
 * closes the window when no offer is active. A filler method, chosen by the offer's configured
 * panel name, fills the selected panel with texts, reward item rows, purchase buttons and "Find"
 * buttons. Purchases run as a coroutine that buys and then saves locally. "Find" buttons open the
 * map on a suggested dungeon or point the camera and an arrow at a town NPC.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class SpecialOffersUI : UIWindow<SpecialOffersUI>
    {
        public static readonly string[] PREFABS = new string[] { 
            "events_window",
            "buy_gems_window_Atlas"
        };

        /// <summary>
        /// Shared signature of the info panel fillers; each receives the panel, already switched on
        /// by Refresh, and the offer it should show.
        /// </summary>
        delegate void FillPanelFunc(GameObject panel, SpecialOffer so);

        UIGrid grid;
        UIScrollView scroll_view;
        /// <summary>
        /// Slot template inside the grid; it is switched on only while being cloned, so clones
        /// start active, and kept hidden otherwise.
        /// </summary>
        GameObject active_tpl;
        GameObject panels_root;
        /// <summary>
        /// Maps a child name under "panels", as given by an offer's info_panel, to the method that
        /// fills that panel; an info_panel value missing from this map makes the lookup in Refresh
        /// throw KeyNotFoundException.
        /// </summary>
        Dictionary<string, FillPanelFunc> panel_funcs;

        /// <summary>
        /// Clones of active_tpl currently shown in the offer list, destroyed and rebuilt on each
        /// Refresh.
        /// </summary>
        List<GameObject> slots = new List<GameObject>();
        /// <summary>
        /// Every child of panels_root, all hidden at each Refresh so only the selected offer's
        /// panel stays visible.
        /// </summary>
        List<GameObject> panels = new List<GameObject>();
        /// <summary>
        /// Reward item clones in whichever reward panel was filled last; both reward fillers share
        /// it, so each one clears the other's leftovers.
        /// </summary>
        List<GameObject> starter_pack_slots = new List<GameObject>();

        /// <summary>
        /// Active offers in display order after sorting; slot indices and selected_index refer into
        /// this list.
        /// </summary>
        List<SpecialOffer> offers = new List<SpecialOffer>();

        ConfBilling conf_billing = Billing.GetConfig();
        /// <summary>
        /// Every EnumTownActivity value in the order Enum.GetValues returns them, sorted by
        /// underlying value, so the activity lookup finds the lowest matching flag.
        /// </summary>
        Array possible_activities = Enum.GetValues(typeof(EnumTownActivity));

        /// <summary>
        /// Position in offers of the highlighted slot; kept across refreshes triggered by clicks.
        /// </summary>
        int selected_index = 0;

        void Start() {
            // Built before Refresh runs below, since Refresh looks up the selected offer's filler
            // in this map.
            panel_funcs = new Dictionary<string, FillPanelFunc>()
            {
                { "first_iap_panel", FillFirstIAPPanel },
                { "starter_pack_panel", FillRewardPanel },
                { "daily_reward_panel", FillDailyRewardPanel },
                { "lication_reward_panel", FillLocationRewardPanel },
            };
            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);
            MakeButton("btn_close", CloseSelf);
            LockCountersUIBehind(this.gameObject);
            scroll_view = GetChild("scroll_view").GetComponent<UIScrollView>();
            grid = GetChild("scroll_view/grid").GetComponent<UIGrid>();
            active_tpl = grid.gameObject.GetChild("item");
            panels_root = this.GetChild("panels");
            // Panels are collected once here; every Refresh hides all of them before showing the
            // selected one.
            for (int i = 0; i < panels_root.transform.childCount; ++i)
                panels.Add(panels_root.transform.GetChild(i).gameObject);
            Refresh();
            GetChild("txt_window_title").SetText(L.T("Events"));
        }

        /// <summary>
        /// With auto_select_fresh the selection moves to the first fresh offer in sorted order, or
        /// to 0 if none is fresh; clicks pass false so the clicked index stays. Example: offers
        /// with priorities 5, 9 and 7, where only the priority 5 offer is fresh, sort to 9, 7, 5
        /// and selected_index becomes 2.
        /// </summary>
        void Refresh(bool auto_select_fresh = true) {
            // Change events are detached during the rebuild, so events raised inside it, such as
            // by SetFresh below, do not re-enter Refresh; they are attached again at the end, but
            // stay detached on the early close below.
            EnableRefreshCallback(false);
            offers.Clear();
            for (int i = 0; i < SpecialOffers.Count; ++i) {
                var so = SpecialOffers.At(i);
                if (so.active)
                    offers.Add(so);
            }
            if (offers.Count == 0) {
                CloseSelf();
                return;
            }
            // Old slots are hidden before Destroy because Destroy only takes effect at the end of
            // the frame, and they would stay visible until then.
            for (int i = 0; i < slots.Count; ++i) {
                slots[i].SetActive(false);
                UnityEngine.Object.Destroy(slots[i]);
            }
            slots.Clear();
            for (int i = 0; i < panels.Count; ++i) {
                panels[i].SetActive(false);
            }
            offers.Sort(CmpOffersByPriority);
            if (auto_select_fresh) {
                selected_index = 0;
                for (int i = 0; i < offers.Count; ++i) {
                    if (offers[i].fresh) {
                        selected_index = i;
                        break;
                    }
                }
            }
            active_tpl.SetActive(true);
            for (int i = 0; i < offers.Count; ++i) {
                var off = offers[i];
                bool selected = i == selected_index;
                var slot = UIWindowBase.CloneTpl(active_tpl);
                slot.GetChild("item_current_bgr").SetActive(selected);
                // The "new" label and shine appear only on fresh offers that are not the current
                // selection.
                slot.GetChild("label").SetActive(!selected && off.fresh);
                // Each slot sits one cellHeight below the previous one, starting at the template's
                // y; with the template at y 0 and cellHeight 100, slot 2 goes to y -200.
                float y = active_tpl.transform.localPosition.y - i * grid.cellHeight;
                slot.transform.localPosition = slot.transform.localPosition.Y(y);
                slot.GetChild("txt_name").SetText(off.conf.title);
                slot.GetChild("item_icon").GetComponent<UISprite>().spriteName = off.conf.icon_sprite;
                slot.GetChild("txt_date").SetText(TimeSpanToString(off));
                slot.GetChild("shine").SetActive(!selected && off.fresh);
                // The stored index tells OnSelectOffer which entry of offers was clicked.
                slot.SetIndex(i);
                MakeButton(slot, OnSelectOffer);
                slots.Add(slot);
                if (selected) {
                    string panel_name = off.conf.info_panel;
                    // Viewing an offer clears its fresh flag, so later auto-selecting refreshes
                    // neither highlight it as new nor jump to it.
                    SpecialOffers.SetFresh(off.conf.id, false);
                    var panel = panels_root.GetChild(panel_name);
                    panel.SetActive(true);
                    panel_funcs[panel_name](panel, off);
                }
            }
            active_tpl.SetActive(false);
            grid.Reposition();
            scroll_view.ResetPosition();
            EnableRefreshCallback(true);
        }

        /// <summary>
        /// Sorts by descending priority: for priorities 3 and 8 the result is 8 - 3 = 5, which
        /// places the priority 8 offer first.
        /// </summary>
        int CmpOffersByPriority(SpecialOffer so1, SpecialOffer so2) {
            return so2.conf.priority - so1.conf.priority;
        }

        /// <summary>
        /// Clicking the slot that is already selected does nothing; any other slot rebuilds the
        /// list without auto-selection, so the clicked slot stays selected.
        /// </summary>
        void OnSelectOffer(GameObject go) {
            int idx = go.GetIndex();
            if (selected_index == idx)
                return;
            selected_index = idx;
            Refresh(false);
        }

        /// <summary>
        /// The string is parsed as a number and converted by LocalOffsetToDate; text that is not
        /// numeric makes double.Parse throw FormatException.
        /// </summary>
        static DateTime Str2Date(string date_str) {
            return double.Parse(date_str).LocalOffsetToDate();
        }

        /// <summary>
        /// VAR_INTERVAL reads the end time from the player memory variable named by end_var and
        /// falls back to the current time stamp, which gives 0 seconds, when it is unset. TILL_DATE
        /// parses end_var as a date. Every other format returns 0.
        /// </summary>
        static UInt32 GetSecondsLeft(ConfOfferTimeSpan span) {
            if (span.format == EnumOfferTimeFormat.VAR_INTERVAL) { // expiration date from var
                var date_or_duration = (UnityEngine.Vector3)G.self.pmemory.GetOr(new VarName(span.end_var), G.time_stamp.ToTimeVector());
                var date = date_or_duration.ToStamp();
                return (UInt32)(date - G.time_stamp);
            }
            if (span.format == EnumOfferTimeFormat.TILL_DATE) { // server time
                var end_dt = Str2Date(span.end_var);
                return (UInt32)Math.Max(end_dt.ToStamp() - G.time_stamp, 0);
            }
            return 0;
        }

        /// <summary>
        /// Covers the whole current month, from day 1 to its last day, each end formatted with the
        /// current culture's short date pattern and joined by a hyphen.
        /// </summary>
        static string GetCurMonthString() {
            var month_info = MonthInfo.GetCurrent();
            var start_date = new DateTime(month_info.year, month_info.month, 1);
            var end_date = new DateTime(month_info.year, month_info.month, month_info.days_in_month);
            string format = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            return String.Format("{0}-{1}", start_date.ToString(format), end_date.ToString(format));
        }

        /// <summary>
        /// Shows whole hours once at least one hour remains, otherwise whole minutes, both rounded
        /// down. 7,250 seconds is 120 minutes or 2 hours, giving "2 hours left"; 3,599 gives "59
        /// minutes left"; anything under 60 gives "0 minutes left".
        /// </summary>
        static string FmtSecondsLeft(UInt32 seconds) {
            uint minutes = seconds / 60;
            uint hours = minutes / 60;
            if (hours > 0)
                return L.P("{0} hour left", "{0} hours left", hours);
            return L.P("{0} minute left", "{0} minutes left", minutes);
        }

        /// <summary>
        /// Timed formats become a countdown text, CUR_MONTH becomes the month range, and any other
        /// format shows the span's raw text unchanged.
        /// </summary>
        static string TimeSpanToString(SpecialOffer so) {
            ConfOfferTimeSpan span = so.conf.time_span;
            switch (span.format) {
                case EnumOfferTimeFormat.VAR_INTERVAL:
                case EnumOfferTimeFormat.TILL_DATE:
                    uint seconds = GetSecondsLeft(span);
                    return FmtSecondsLeft(seconds);
                case EnumOfferTimeFormat.CUR_MONTH:
                    return GetCurMonthString();
                default:
                    return span.raw;
            }
        }

        /// <summary>
        /// Shows three items of the first billing group, indices 0, 2 and 4, in the panel's
        /// children item1, item2 and item3.
        /// </summary>
        void FillFirstIAPPanel(GameObject panel, SpecialOffer so) {
            var conf_so = so.conf;
            panel.GetChild("txt_name").SetText(conf_so.title);
            panel.GetChild("txt_description").SetText(conf_so.description);
            FillFirstIAPSlot(panel, 1, 0);
            FillFirstIAPSlot(panel, 2, 2);
            FillFirstIAPSlot(panel, 3, 4);
            var btn_show = panel.GetChild("btn_show");
            btn_show.GetChild("txt_show").SetText(L.T("Show more /note first IAP offer"));
            MakeButton(btn_show, ShowBank);
        }

        /// <summary>
        /// Opener shared by all instances and created on first use; it makes the gems window show
        /// billing group 0.
        /// </summary>
        static UI.UIWindowInitializer<BillingGemsUI> init;

        void ShowBank(GameObject go) {
            if (init == null)
                init = new UI.UIWindowInitializer<BillingGemsUI>(delegate(BillingGemsUI wnd) {
                wnd.billing_group_idx = 0;
            });
            UI.Open(init);
        }

        /// <summary>
        /// item_idx indexes the items of billing group 0; it is stored on both the slot and its buy
        /// button, so a click on either starts the purchase through OnBuyGems.
        /// </summary>
        void FillFirstIAPSlot(GameObject panel, int slot_idx, int item_idx) {
            var group = conf_billing.groups[0];
            var item = group.items[item_idx];
            var item_root = panel.GetChild(String.Format("item{0}", slot_idx));
            item_root.GetChild("item_bgr").GetComponent<UISprite>().spriteName = item.icon.sprite;
            item_root.GetChild("txt_item_price").SetText(Billing.GetLocalPrice(item.id));
            item_root.GetChild("txt_item_name").SetText(BillingGemsUI.MakeItemTitle(item, 0f));
            var old_name_ob = item_root.GetChild("txt_old_name");
            old_name_ob.SetText(item.title);
            old_name_ob.SetActive(true);
            BillingGemsUI.FillOfferSlot(item_root, item);
            item_root.GetChild("item_label").SetActive(false);
            item_root.GetChild("txt_label_50").SetActive(false);
            var buy_ob = item_root.GetChild("item_buy_bgr");
            buy_ob.GetChild("txt_item_buy").SetText(L.T("Buy"));
            buy_ob.SetIndex(item_idx);
            MakeButton(buy_ob, OnBuyGems);
            item_root.SetIndex(item_idx);
            MakeButton(item_root, OnBuyGems);
        }

        /// <summary>
        /// Offers with related billing items become a purchasable pack with the Find button hidden;
        /// the rest become a reward chance panel with a Find button.
        /// </summary>
        void FillRewardPanel(GameObject panel, SpecialOffer so) {
            if (so.conf.related_billing_items.Count > 0) {
                panel.GetChild("txt_name").SetText(so.conf.title);
                panel.GetChild("btn_find").SetActive(false);
                FillStarterPackPanel(this, panel, so, starter_pack_slots);
            } else {
                FillRewardChancePanel(panel, so);
            }
        }

        /// <summary>
        /// Public and static so other windows can reuse it with their own root and slot list. Only
        /// the first related billing item is used; if it cannot be resolved, the root window closes
        /// before any button or slot is set up. Reward entries are rebuilt into the caller's list,
        /// which owns them between calls.
        /// </summary>
        public static void FillStarterPackPanel(UIWindowBase root, GameObject panel, SpecialOffer so, List<GameObject> starter_pack_slots) {
            var conf_so = so.conf;
            panel.GetChild("txt_description").SetText(conf_so.description);
            panel.GetChild("txt_time").SetText(L.T("Limited Time"));
            var item = Billing.ResolveItemRef(conf_so.related_billing_items[0]);
            if (item == null) {
                UI.Close(root);
                return;
            }
            string sku = item.id;
            var buy_ob = panel.GetChild("btn_buy");
            buy_ob.GetChild("txt_price").SetText(L.T("Buy") + " " + Billing.GetLocalPrice(sku));
            // The click handler is static and receives only the button, so the SKU travels on the
            // button itself.
            buy_ob.AddComponentOnce<StringDataComponent>().data = sku;
            buy_ob.SetActive(true);
            UIEventListener.Get(buy_ob).onClick = BuyStarterPack;

            for (int i = 0; i < starter_pack_slots.Count; ++i) {
                starter_pack_slots[i].SetActive(false);
                UnityEngine.Object.Destroy(starter_pack_slots[i]);
            }
            starter_pack_slots.Clear();
            var scroll_view = panel.GetChild("scroll_view").GetComponent<UIScrollView>();
            var grid = scroll_view.gameObject.GetChild("grid").GetComponent<UIGrid>();
            var item_slot_tpl = grid.gameObject.GetChild("item");
            item_slot_tpl.SetActive(true);
            // Every reward icon uses the atlas of the root window's background sprite.
            var atlas = root.GetChild("background").GetComponent<UISprite>().atlas;
            for (int i = 0; i < item.reward.Count; ++i) {
                var slot = UIWindowBase.CloneTpl(item_slot_tpl);
                var reward = item.reward[i];
                var ii = InventoryItem.Make(reward.proto_id, reward.amount);
                var slot_icon = slot.GetChild("item_icon");
                slot.GetChild("txt_item_name").SetText(Loot.FormatRewardFtext(ii));
                slot_icon.GetChild("icon/icon").GetComponent<UISprite>().atlas = atlas;
                root.SetItemIcon(slot_icon.GetChild("icon"), ii.stock);
                var frame_icon = slot_icon.FindChild("frame");
                UIWindowBase.HandleAbilityFrame(frame_icon, ii.proto);
                float x = item_slot_tpl.transform.localPosition.y + i * grid.cellWidth;
                slot.transform.localPosition = slot.transform.localPosition.X(x);
                starter_pack_slots.Add(slot);
                slot_icon.AddComponentOnce<InventoryItemRef>().item = ii;
                var ic = slot_icon.AddComponentOnce<ItemInfoComponent>();
                ic.onOpened = SetupStarterPackItemInfo;
            }
            item_slot_tpl.SetActive(false);
            grid.Reposition();
            // Four or fewer rewards are centred in the scroll view; more are pivoted to the left.
            scroll_view.contentPivot = item.reward.Count <= 4 ? UIWidget.Pivot.Center : UIWidget.Pivot.Left;
            scroll_view.ResetPosition();
            // The countdown asks the delegate for seconds left, computed anew from the offer's
            // time span on each call.
            panel.GetChild("txt_date").AddComponentOnce<TimerView>().Init(delegate(GameObject self){
                return GetSecondsLeft(so.conf.time_span);
            }, UInt32.MaxValue);
        }

        /// <summary>
        /// Item info opened from these reward slots presents the item as not owned.
        /// </summary>
        static void SetupStarterPackItemInfo(ItemInfoUI ui) {
            ui.item_owned = false;
        }

        static void BuyStarterPack(GameObject go) {
            // Started on G.self rather than on this window, so the purchase is not bound to this
            // window's lifetime.
            G.self.StartCoroutine(DoBuy(go.GetComponent<StringDataComponent>().data));
        }

        void OnBuyGems(GameObject go) {
            var group = conf_billing.groups[0];
            int idx = go.GetIndex();
            var item = group.items[idx];
            G.self.StartCoroutine(DoBuy(item.id));
        }

        /// <summary>
        /// The local save happens only after the Billing.Buy coroutine has finished.
        /// </summary>
        static IEnumerator DoBuy(string sku) {
            yield return G.self.StartCoroutine(Billing.Buy(sku));
            G.self.TrySaveLocal();
        }

        /// <summary>
        /// The reward list and Find action depend on the event config type: a chest reward lists
        /// its rewards and Find opens the map region, while an activity reward lists its rewards
        /// and Find points at an NPC.
        /// </summary>
        void FillRewardChancePanel(GameObject panel, SpecialOffer so) {
            var conf_so = so.conf;
            panel.GetChild("txt_name").SetText(conf_so.title);
            panel.GetChild("txt_description").SetText(conf_so.description);
            panel.GetChild("txt_time").SetText(L.T("Limited Time"));
            var btn = panel.GetChild("btn_find");
            btn.GetChild("txt_find").SetText(L.T("Find"));
            btn.GetChild("glow").SetActive(false);
            btn.SetActive(true);
            // The offer id stored on the button lets the Find handlers look the offer up again
            // when clicked.
            btn.AddComponentOnce<IdRef>().id = conf_so.id;
            panel.GetChild("btn_buy").SetActive(false);

            for (int i = 0; i < starter_pack_slots.Count; ++i) {
                starter_pack_slots[i].SetActive(false);
                UnityEngine.Object.Destroy(starter_pack_slots[i]);
            }
            starter_pack_slots.Clear();
            var scroll_view = panel.GetChild("scroll_view").GetComponent<UIScrollView>();
            var grid = scroll_view.gameObject.GetChild("grid").GetComponent<UIGrid>();
            var item_slot_tpl = grid.gameObject.GetChild("item");
            item_slot_tpl.SetActive(true);
            List<ConfReward> reward_list = null;
            var event_conf = so.FindEventConfig();
            var crc = event_conf as ConfPromoChestReward;
            if (crc != null) {
                reward_list = crc.reward;
                UIEventListener.Get(btn).onClick = FindRegionWithBonus;
            }
            var cpar = event_conf as ConfPromoActivityReward;
            if (cpar != null) {
                reward_list = cpar.reward;
                UIEventListener.Get(btn).onClick = FindNPCWithBonus;
            }
            // Only the first reward entry is examined: if it groups rewards under all, or else
            // under one_of, those children are listed instead of the top-level list.
            var first_reward_item_or_group = reward_list[0];
            if (first_reward_item_or_group.all.Count > 0) {
                reward_list = first_reward_item_or_group.all;
            } else if (first_reward_item_or_group.one_of.Count > 0) {
                reward_list = first_reward_item_or_group.one_of;
            }
            for (int i = 0; i < reward_list.Count; ++i) {
                var slot = UIWindowBase.CloneTpl(item_slot_tpl);
                var reward = reward_list[i];
                var ii = InventoryItem.Make(reward.proto_id, reward.amount);
                slot.GetChild("txt_item_name").SetText(Loot.FormatRewardFtext(ii));
                var slot_icon = slot.GetChild("item_icon");
                SetItemIcon(slot_icon.GetChild("icon"), ii.stock);
                var frame_icon = slot_icon.FindChild("frame");
                UIWindowBase.HandleAbilityFrame(frame_icon, ii.proto);
                float x = item_slot_tpl.transform.localPosition.y + i * grid.cellWidth;
                slot.transform.localPosition = slot.transform.localPosition.X(x);
                starter_pack_slots.Add(slot);
                slot_icon.AddComponentOnce<InventoryItemRef>().item = ii;
                var ic = slot_icon.AddComponentOnce<ItemInfoComponent>();
                ic.onOpened = SetupStarterPackItemInfo;
            }
            item_slot_tpl.SetActive(false);
            grid.Reposition();
            scroll_view.contentPivot = reward_list.Count <= 4 ? UIWidget.Pivot.Center : UIWidget.Pivot.Left;
            scroll_view.ResetPosition();
            SetEventDurationText(panel.GetChild("txt_date"), conf_so.time_span);
        }

        /// <summary>
        /// The configured description is used as a format string, with the current month's name at
        /// {0}; the claim button glows while any daily reward is unlocked.
        /// </summary>
        void FillDailyRewardPanel(GameObject panel, SpecialOffer so) {
            var conf_so = so.conf;
            panel.GetChild("txt_name").SetText(conf_so.title);
            string monthName = DailyRewardUI.GetMonthName(DailyRewards.current_day.month);
            panel.GetChild("txt_description").SetText(String.Format(conf_so.description, monthName));
            panel.GetChild("txt_date").SetText(GetCurMonthString());
            panel.GetChild("txt_time").SetText(L.T("Limited Time"));
            var btn = panel.GetChild("btn_claim");
            MakeButton(btn, ShowDailyRewards);
            btn.GetChild("txt_claim").SetText(L.T("Claim /note daily reward"));
            btn.GetChild("glow").SetActive(DailyRewards.CountUnlocked() > 0);
        }

        void ShowDailyRewards(GameObject go) {
            UI.Open<DailyRewardUI>();
        }

        /// <summary>
        /// Events lasting 3 or more whole days show a fixed range as day.month.year for both ends;
        /// shorter ones get a live countdown. A span of 4 days shows dates, while 2 days and 23
        /// hours has Days equal to 2 and shows a countdown.
        /// </summary>
        void SetEventDurationText(GameObject label, ConfOfferTimeSpan time_span) {
            var start_dt = Str2Date(time_span.start_var);
            var end_dt = Str2Date(time_span.end_var);
            var duration = end_dt.Subtract(start_dt);
            if (duration.Days >= 3) { // Showing xx.yy.zzzz - xx.yy.zzzz for long events
                // Removes any countdown left on this label by an earlier fill, since panels are
                // reused between refreshes.
                UnityEngine.Object.Destroy(label.GetComponent<TimerView>());
                label.SetText(String.Format("{0:00}.{1:00}.{2}-{3:00}.{4:00}.{5}",
                    start_dt.Day, start_dt.Month, start_dt.Year, end_dt.Day, end_dt.Month, end_dt.Year));
            }
            else // Showing the countdown for short events
                label.AddComponentOnce<TimerView>().Init(delegate (GameObject self){
                return GetSecondsLeft(time_span);
            }, UInt32.MaxValue);
        }

        void FillLocationRewardPanel(GameObject panel, SpecialOffer so) {
            var conf_so = so.conf;
            panel.GetChild("txt_name").SetText(conf_so.title);
            string monthName = DailyRewardUI.GetMonthName(DailyRewards.current_day.month);
            panel.GetChild("txt_description").SetText(String.Format(conf_so.description, monthName));
            SetEventDurationText(panel.GetChild("txt_date"), conf_so.time_span);
            // On the first fill the first child named txt_time is renamed txt_limited_time; later
            // fills find it by the new name, and the txt_time lookup below then reaches another
            // child of that name, which shows extra_info.
            var time_left_lbl = panel.FindChild("txt_limited_time");
            if (time_left_lbl == null) {
                time_left_lbl = panel.FindChild("txt_time");
                time_left_lbl.name = "txt_limited_time";
            }
            time_left_lbl.SetText(L.T("Limited Time"));
            var duration_lbl = panel.GetChild("txt_time");
            duration_lbl.SetText(conf_so.extra_info);
            var btn = panel.GetChild("btn_claim");
            btn.AddComponentOnce<IdRef>().id = conf_so.id;
            MakeButton(btn, FindRegionWithBonus);
            btn.GetChild("txt_claim").SetText(L.T("Find"));
            btn.GetChild("glow").SetActive(false);
        }

        /// <summary>
        /// Scores -1 for no dungeon, 2 for the most recently visited location, 1 for one that can
        /// be entered with its replay limit not reached, and 0 otherwise.
        /// </summary>
        static int RateDungeon(Dungeon d, uint loc_id, GameCompletionInfo completion) {
            if (d == null)
                return -1;
            if (loc_id == WorldNavigator.last_dungeon) // visited recently
                return 2;
            if (completion.CanEnter(d) && !Limits.Reached(d.GetReplayLimit())) // can enter, replay limit not reached
                return 1;
            return 0;
        }

        /// <summary>
        /// Keeps the highest rated dungeon among the region's locations; the strict comparison
        /// keeps the earliest on ties, so ratings 0, 1, 1 pick the second location. Returns null if
        /// no location has a dungeon.
        /// </summary>
        Dungeon SuggestDungeon(uint region_id) {
            var completion = WorldNavigator.CalculateCompletion();
            var conf_region = G.conf.Get<ProtoWorldRegion>(region_id);
            int best_rating = -1;
            Dungeon best_dungeon = null;
            for (int i = 0; i < conf_region.locations.Count; ++i) {
                uint loc_id = conf_region.locations[i];
                var d = WorldNavigator.FindDungeon(loc_id) as Dungeon;
                if (d == null)
                    continue;
                int curr_rating = RateDungeon(d, loc_id, completion);
                if (curr_rating > best_rating) {
                    best_rating = curr_rating;
                    best_dungeon = d;
                }
            }
            return best_dungeon;
        }

        /// <summary>
        /// The region comes from a chest reward or region modifier config, and region id 0 counts
        /// as none. The map opens focused on the suggested dungeon, which can be null, and this
        /// window closes.
        /// </summary>
        void FindRegionWithBonus(GameObject go) {
            uint reg_id = 0;
            var id_ref = go.GetComponent<IdRef>();
            if (id_ref == null)
                return;
            var so = SpecialOffers.Find(id_ref.id);
            if (so == null)
                return;
            var event_conf = so.FindEventConfig();
            if (event_conf == null)
                return;
            var daily_linear_event = event_conf as ConfPromoChestReward;
            var daily_location_event = event_conf as ConfPromoRegionModifier;
            if (daily_linear_event != null)
                reg_id = daily_linear_event.region;
            else if (daily_location_event != null)
                reg_id = daily_location_event.region;
            if (reg_id == 0)
                return;
            Dungeon focus = SuggestDungeon(reg_id);
            UI.Open<MapUI>(delegate(MapUI wnd) {
                wnd.focus_on_dungeon = focus;
            });
            CloseSelf();
        }

        /// <summary>
        /// Returns the first value in possible_activities whose bits overlap the activity mask, or
        /// 255 cast to the enum when none does; a member whose value is zero can never match.
        /// </summary>
        EnumTownActivity GetFirstRewardedActivity(ConfPromoActivityReward car) {
            for (int i = 0; i < possible_activities.Length; ++i) {
                var act = (EnumTownActivity)possible_activities.GetValue(i);
                if ((act & (EnumTownActivity)car.activity_mask) != 0)
                    return act;
            }
            return (EnumTownActivity)255;
        }
        /// <summary>
        /// Returns true once the camera has been moved, and FindNPCWithBonus closes the window only
        /// then. FRIEND_HIRE targets the tavern object of the current location with an arrow along
        /// the given diagonal. Other activities focus on their reward drop object and point at its
        /// NPC indicator icon, still returning true when no indicator is found.
        /// </summary>
        bool DoFindNPC(GameObject go) {
            var id_ref = go.GetComponent<IdRef>();
            if (id_ref == null)
                return false;
            var so = SpecialOffers.Find(id_ref.id);
            if (so == null)
                return false;
            ConfPromoActivityReward car = so.FindEventConfig() as ConfPromoActivityReward;
            if (car == null)
                return false;
            EnumTownActivity activity_id = GetFirstRewardedActivity(car);
            if (activity_id == EnumTownActivity.FRIEND_HIRE) {
                var tavern_tr = G.self.curr_loc.gameObject.transform.FindChild("objects/tavern");
                if (tavern_tr == null)
                    return false;
                G.self.wcamera.Focus(tavern_tr.position);
                var arrow_dir = new Vector3(-0.7f, 0.7f, 0.0f);
                UI.PointArrowToLocation(tavern_tr.gameObject, 5f, arrow_dir);
                return true;
            }

            var tr = PromoEvents.GetActivityRewardDropTransform(activity_id);
            G.self.wcamera.Focus(tr.position);
            var npc_indicators = UI.Find<NPCIndicators>();
            if (npc_indicators == null)
                return true;
            var npc_indicator = npc_indicators.GetIconForNPC(tr.gameObject);
            if (npc_indicator == null)
                return true;
            UI.PointArrowTo(npc_indicator, 5.0f);
            return true;
        }

        void FindNPCWithBonus(GameObject go) {
            if (DoFindNPC(go))
                CloseSelf();
        }

        /// <summary>
        /// Change events trigger a full rebuild that may move the selection to a fresh offer.
        /// </summary>
        void OnChange() {
            Refresh();
        }

        /// <summary>
        /// The same handler is added to or removed from both events; Refresh pairs each removal
        /// with a later add, so handlers do not pile up across refreshes.
        /// </summary>
        void EnableRefreshCallback(bool enable) {
            if (enable) {
                SpecialOffers.OnChange += OnChange;
                DailyRewards.OnChange += OnChange;
            } else {
                SpecialOffers.OnChange -= OnChange;
                DailyRewards.OnChange -= OnChange;
            }
        }

        /// <summary>
        /// Detaches the change handlers first, so events raised after release no longer reach
        /// Refresh on this window.
        /// </summary>
        public override void OnRelease() {
            EnableRefreshCallback(false);
            base.OnRelease();
        }
    }
}
