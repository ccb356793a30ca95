/*
 * Presents the daily sign-in rewards as a scrolling grid and lets the player claim the ones that
 * are available. Start builds one slot per DailyRewards entry from a template, then paints each
 * slot's claimed or unlocked state. Later changes arrive through the DailyRewards.OnChange event,
 * which repaints the existing slots one frame later rather than rebuilding them. Each slot carries
 * its reward index, which ties a click or an item-info dialog back to DailyRewards.Get, and
 * OnRelease unsubscribes from the event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class DailyRewardUI : UIWindow<DailyRewardUI>
    {
        public new static readonly string[] PREFABS =
        {
            "reward_window",
        };

        UIGrid grid;
        UIScrollView scroll_view;
        GameObject tpl;
        List<GameObject> slots = new List<GameObject>();
        uint unlocked_rewards_count = 0;
        /// <summary>
        /// Set once the scroll view has been centred on a lower-row slot, so repeated refreshes do
        /// not centre it again.
        /// </summary>
        bool already_focused_on_lower_row = false;

        void Start()
        {
            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);

            MakeButton("close_btn", CloseSelf);
            scroll_view = GetChild("scroll_view").GetComponent<UIScrollView>();
            grid = GetChild("scroll_view/grid").GetComponent<UIGrid>();
            tpl = grid.gameObject.GetChild("item");
            FillItems();
            // Must run after FillItems, since it indexes slots by reward position, and before the
            // description text, which reads unlocked_rewards_count.
            RefreshSlotsState();
            GetChild("txt_title").SetText(string.Format(L.T("{0} Daily Rewards"), GetMonthName()));
            GetChild("txt_description").SetText(
                L.P("You have signed in {0} time", "You have signed in {0} times", unlocked_rewards_count)
            );
            DailyRewards.OnChange += OnChange;
        }

        void FillItems()
        {
            // clearing slots
            for (int i = 0; i < slots.Count; ++i)
            {
                GameObject slot = slots[i];
                slot.SetActive(false);
                Destroy(slot);
            }
            slots.Clear();

            // and repopulating them
            grid.Reposition();
            // The template is active only while cloning, so each clone starts active; it is hidden
            // again afterwards so the template itself never shows in the grid.
            tpl.SetActive(true);
            for (int i = 0; i < DailyRewards.Count; ++i)
            {
                GameObject go = CloneTpl(tpl);
                DailyReward reward = DailyRewards.Get(i);
                go.GetChild("value_bgr").SetActive(false);
                go.GetChild("selection").SetActive(false);
                go.SetIndex(i);
                MakeButton(go, OnSlotClick);
                {
                    InventoryItem actual_reward = reward.CalcActualReward();
                    // Rewards without a prototype are plain stock amounts, so level and frame are
                    // hidden and only the stock icon and count are shown.
                    if (actual_reward.proto == null) {
                        go.GetChild("txt_level").SetActive(false);
                        go.GetChild("frame").SetActive(false);
                        FillStockInfo(go, actual_reward.stock, (uint)actual_reward.amount);
                    }
                    else {
                        FillItemInfo(go, actual_reward, /*remote_items*/ true);
                    }
                }
                slots.Add(go);
            }
            tpl.SetActive(false);

            // hack to hide UIGrid elements into clipping area
            grid.Reposition();
            scroll_view.ResetPosition();
        }

        /// <summary>
        /// Recounts unlocked rewards from zero on every call; any state other than LOCKED counts,
        /// so claimed days are included.
        /// </summary>
        void RefreshSlotsState()
        {
            unlocked_rewards_count = 0;
            int first_option_idx = -1; // index of a reward for which selection border to be shown
            for (int i = 0; i < DailyRewards.Count; ++i)
            {
                GameObject go = slots[i];
                DailyReward reward = DailyRewards.Get(i);
                if (reward.state != DailyReward.State.LOCKED)
                    unlocked_rewards_count++;

                go.GetChild("label").SetActive(reward.IsClaimed());    //已领取
                bool unlocked = reward.IsUnlocked();                   //未领取
                go.GetChild("item_mask").SetActive(reward.IsClaimed());
                go.GetChild("shine").SetActive(unlocked);
                go.GetChild("selection_particles").SetActive(false);

                InventoryItem actual_reward = reward.CalcActualReward();                 //获取物品
                go.AddComponentOnce<InventoryItemRef>().item = actual_reward;
                var info = go.AddComponentOnce<ItemInfoComponent>();
                info.enabled = (actual_reward.proto is ProtoLockbox) || !unlocked;         //是箱子或者已领取则可点击打开info
                info.onOpened = SetupItemInfo;
                info.Refresh(); // to pick up enabled

                // find first selectable item
                if ((first_option_idx < 0) && unlocked)
                    first_option_idx = i;
                // True only for the first slot whose IsUnlocked() is true; e.g. if slots 0–4 are
                // not unlocked and slots 5 and 6 are, it is true only at i = 5.
                bool show_rotating_border = first_option_idx == i;
                if (show_rotating_border && (i >= 28) && !already_focused_on_lower_row)
                {
                    // HACK move scroll view so that rotating border for the mystical lockbox becomes visible.
                    // it's still present for the first item from 1st row, but since it's always visible - we focus scroll on the second row
                    var centerOnChild = go.AddComponentOnce<UICenterOnChild>();
                    centerOnChild.enabled = true;
                    StartCoroutine(centerOnChild.EnableBehaviorDelayed(false, 0.1f));
                    already_focused_on_lower_row = true;
                }
            }
        }

        static void SetupItemInfo(ItemInfoUI ui)
        {
            // The dialog treats the item as owned only for a lockbox whose day is currently
            // unlocked, which is what lets the lockbox be claimed from there; the index comes from
            // SetIndex in FillItems.
            ui.item_owned = (ui.item.proto is ProtoLockbox) && DailyRewards.Get(ui.source.GetIndex()).IsUnlocked();
            ui.can_drop = false;
            ui.src_wnd = ItemInfoUI.SrcWndKind.DAILY_REWARD;
        }

        IEnumerator RefreshSlotsStateDelayed()
        {
            yield return null; // just to make sure everything else already initialized
            RefreshSlotsState();
        }
        void OnChange()
        {
            // Repaints the existing slots without rebuilding them, so the slot list must still
            // match DailyRewards.Count.
            StartCoroutine(RefreshSlotsStateDelayed());
        }

        //领取
        void OnSlotClick(GameObject slot)
        {
            int slot_index = slot.GetIndex();
            DailyReward reward = DailyRewards.Get(slot_index);
            // Clicks on slots whose reward is not unlocked are ignored.
            if (!reward.IsUnlocked())
                return;
            if (reward.item.proto is ProtoLockbox)
                return; // claim logic through Item info dialog

            reward.Claim();
            Vector3 claim_pos = slot.transform.TestLocalTranslate(-40, 15, 0);

            // Analytics
            NStats.EventBegin("signin/day" + (slot_index + 1));
            Loot.DropCollectFromUI(UI.GetGroundPosition(claim_pos), reward.CalcActualReward(), G.self.player.inventory);
            NStats.EventCommit();
        }

        public override void OnRelease()
        {
            // Without this, the static event would keep calling OnChange on a released window.
            DailyRewards.OnChange -= OnChange;
            base.OnRelease();
        }

        



        /// <summary>
        /// Maps 1–12 to a localised month name; any other value yields an empty string, leaving
        /// only the rest of the title.
        /// </summary>
        public static string GetMonthName(int month)
        {
            switch (month)
            {
                case 1: return L.T("January");
                case 2: return L.T("February");
                case 3: return L.T("March");
                case 4: return L.T("April");
                case 5: return L.T("May");
                case 6: return L.T("June");
                case 7: return L.T("July");
                case 8: return L.T("August");
                case 9: return L.T("September");
                case 10: return L.T("October");
                case 11: return L.T("November");
                case 12: return L.T("December");
                default: return string.Empty;
            }
        }

        string GetMonthName()
        {
            return GetMonthName(DailyRewards.current_day.month);
        }
    }
}
