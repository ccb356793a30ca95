/*
 * Runs a treasure-search dungeon window with three views: a scrolling list of difficulty levels,
 * an info panel for the selected level with its rewards and a pooled 3D lockbox, and a room picker
 * of up to three rows of three rooms. Start builds the list, picks the initial selection from the
 * dungeon's state, and may instead run a key animation for a just-completed or just-unlocked
 * level. The Play button opens the room picker, and clicking a room continues it, pays keystones
 * to start it, or points at the room already in progress. GetSelectedIndex reads selected_item, so
 * UpdateSelection must run before any method that depends on the selected level. The in_animation
 * flag blocks clicks while a coroutine runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
    /// <summary>
    /// Most lookups go through named child paths, and list and room entries are matched by the id
    /// in their IdRef component rather than by their position in the grid.
    /// </summary>
    public class TreasureSearchInfoUI : UIWindow <TreasureSearchInfoUI>
    {
        
        /// <summary>
        /// Start reads dungeon.proto straight away, so the opener must assign this before Start
        /// runs.
        /// </summary>
        public TreasureSearchDungeon dungeon;
        
        /// <summary>
        /// KeystonesNeedUI passes a region here, and this window forwards it to
        /// onHighlightKeystonesEarn before closing.
        /// </summary>
        public delegate void HighlightKeystonesEarnCb(ProtoWorldRegion region);

        /// <summary>
        /// The second entry is the key effect that both animation coroutines load through Assets.R.
        /// </summary>
        public readonly static string[] PREFABS = {"dungeon_play_window", "effects/dungeon_key"};

        /// <summary>
        /// Pooled key effect, created on first use and kept for later animations; OnRelease hands
        /// it back to the pool.
        /// </summary>
        GameObject key;
        
        /// <summary>
        /// The list entry currently highlighted; every selected-difficulty lookup reads its IdRef
        /// id.
        /// </summary>
        GameObject selected_item;
        /// <summary>
        /// The list entry the player clicked while a run was in progress, held until the
        /// confirmation dialog answers.
        /// </summary>
        GameObject switch_item;
        public HighlightKeystonesEarnCb onHighlightKeystonesEarn;
        
        /// <summary>
        /// Remembers the room that failed to be paid for, so it can be retried once keystones are
        /// exchanged.
        /// </summary>
        uint selected_room_index;
        
        /// <summary>
        /// 3D lockbox for the selected level, taken from the pool and rebuilt on each UpdateInfo;
        /// it is hidden whenever the room picker or another window is on top.
        /// </summary>
        GameObject lockbox_obj;
        
        /// <summary>
        /// Stays null unless some level's lockbox has set items; GetLeftPanel uses it to choose
        /// between the with_set and without_set list panels.
        /// </summary>
        List<ConfDungeonLockboxSuperset> superset;

        /// <summary>
        /// True while a coroutine animates; OnPlay, OnRoomItemClick and OnLevelItemClick return
        /// early while it is set.
        /// </summary>
        bool in_animation;
        
        /// <summary>
        /// CheckHasSuperset must run before UpdateDifficultiesList, because the list is built
        /// inside whichever left panel the superset field selects.
        /// </summary>
        void Start() {
		    UI.MarkAsFloater(this);
		    UI.MarkExclusive(this);
            MakeButton("btn_close", CloseSelf);
            GetChild("txt_title").SetText(dungeon.proto.name);
        
            GetChild("select_room").SetActive(false);
            GetChild("select_room/txt_select_room").SetText(L.T("Choose a room to explore"));
        
            GetChild("level_info").SetActive(true);
            GetChild("level_info/txt_reward").SetText(L.T("Reward"));
            GetChild("level_info/txt_difficulty").SetText(L.T("Difficulty") + ": ");
            GetChild("level_info/txt_difficulty_value/very_easy").SetText(L.T("Very Easy"));
            GetChild("level_info/txt_difficulty_value/easy").SetText(L.T("Easy"));
            GetChild("level_info/txt_difficulty_value/normal").SetText(L.T("Normal"));
            GetChild("level_info/txt_difficulty_value/hard").SetText(L.T("Hard"));
            GetChild("level_info/txt_difficulty_value/very_hard").SetText(L.T("Extreme"));
            GetChild("level_info/txt_enemy_level").SetText(L.T("Enemies:"));
            MakeButton("level_info/btn_play", OnPlay);
            
            CheckHasSuperset();

            UpdateDifficultiesList();

            // With a run in progress, the current difficulty is selected. With no unlock pending,
            // a pending completion plays its animation; otherwise the next level to play is
            // selected. For example, with 3 levels done, index 3 is selected, or index 2 when
            // IsLastDifficultyUnlocked is true.
            if (dungeon.IsInPlay()) {
                UpdateSelection(GetDifficultyItem(dungeon.GetCurrentDifficultyIndex()));
            } else if (!dungeon.IsDifficultyUnlocked()) {
                if (dungeon.IsDifficultyCompleted()) {
                    StartCoroutine(AnimateDifficultyComplete());
                } else {
                    UpdateSelection(
                        dungeon.IsLastDifficultyUnlocked() 
                        ? GetDifficultyItem(dungeon.GetDifficultiesDone() - 1)
                        : GetDifficultyItem(dungeon.GetDifficultiesDone())
                    );
                }
            } else {
                // The unlock coroutine does its own focusing and selection, so Start returns here
                // and skips FocusOnSelection.
                StartCoroutine(AnimateDifficultyUnlock());
                return;
            }
            
            FocusOnSelection();
        }

        /// <summary>
        /// Gives the pooled lockbox and key back to the pool before the base window is released.
        /// </summary>
        public override void OnRelease() {
            if (lockbox_obj) {
                Entity.ReleaseGameObject(lockbox_obj);
            }
            if (key) {
                Entity.ReleaseGameObject(key);
            }
            base.OnRelease();
        }

        /// <summary>
        /// Shows the room grid in last mode, so it displays completion state. The key is placed
        /// over the reward room and faded in and out. The view then fades back to the level info,
        /// and the dungeon's completed flag is cleared.
        /// </summary>
        IEnumerator AnimateDifficultyComplete() {
            in_animation = true;
            UpdateSelection(GetDifficultyItem(dungeon.GetCompletedDifficultyIndex()));
            FocusOnSelection();
            
            // The short wait lets the room grid lay out, so the reward room has its final position
            // before the key is placed over it.
            ShowRoomSelect(true);
            yield return new WaitForSeconds(0.1f);
            
            GameObject room = GetRoomGameObject((uint)dungeon.last_reward_room_index).GetChild("opened");
            
            if (key == null) {
                key = Entity.ReuseGameObject(Assets.R("effects/dungeon_key"));
            }
            // The key is parented to anim_panel and then moved in world space onto the reward
            // room's opened icon. Its local scale is reset because the pooled object may carry a
            // scale from earlier use.
            key.transform.parent = GetChild("anim_panel").transform;
            key.transform.localPosition = new Vector3();
            key.transform.position = room.transform.position;
            key.transform.localScale = new Vector3(1, 1, 1);
            // Turning the key off and on again re-runs its enable handlers, so a reused key starts
            // its effect fresh.
            key.SetActive(false);
            key.SetActive(true);
            
            // Raising the widget depth keeps the key drawn above the room grid it sits on.
            key.GetComponent<UIWidget>().depth += 200;

            Animation.AnimateAlpha(key, 0f, 1f, 0.3f);
            Animation.AnimateAlpha(key, 1f, 0f, 0.3f, null, 0.7f);
            
            yield return new WaitForSeconds(1);
            
            Animation.AnimateAlpha(GetChild("select_room"), 1, 0, 0.5f);
            // The window may be destroyed before this callback fires; Unity's null comparison
            // catches that, and the flag is still cleared.
            Animation.AnimateAlpha(GetChild("level_info"), 0f, 1f, 0.5f, delegate {
                if (this == null) {
                    in_animation = false;
                    return;
                }
                UpdateSelection(GetDifficultyItem(dungeon.GetCompletedDifficultyIndex()));
                dungeon.ResetCompletedDifficulty();
                // The select_room alpha is reset to 1 so the panel is fully visible the next time
                // ShowRoomSelect turns it on.
                GetChild("select_room").GetComponent<UIWidget>().alpha = 1;
                in_animation = false;
            });
        }

        /// <summary>
        /// Selects the level just finished (difficulty_unlocked - 1) and shows its rooms. The key
        /// then appears over the reward room and flies to the title of the newly unlocked level.
        /// When it lands, the list entry is unlocked in place and the dungeon's unlock and
        /// completion flags are cleared.
        /// </summary>
        IEnumerator AnimateDifficultyUnlock() {
            in_animation = true;
            UpdateSelection(GetDifficultyItem(dungeon.difficulty_unlocked - 1));
            FocusOnSelection();
            
            ShowRoomSelect(true);
            yield return new WaitForSeconds(0.1f);
            
            GameObject room = GetRoomGameObject((uint)dungeon.last_reward_room_index).GetChild("opened");
            
            if (key == null) {
                key = Entity.ReuseGameObject(Assets.R("effects/dungeon_key"));
            }
            key.transform.parent = GetChild("anim_panel").transform;
            key.transform.localPosition = new Vector3();
            key.transform.position = room.transform.position;
            key.transform.localScale = new Vector3(1, 1, 1);
            // The key stays hidden for 0.4 s after being placed, then is raised above the grid and
            // faded in.
            key.SetActive(false);
            yield return new WaitForSeconds(0.4f);
            key.GetComponent<UIWidget>().depth += 200;
            key.SetActive(true);

            Animation.AnimateAlpha(key, 0f, 1f, 0.4f);
            
            yield return new WaitForSeconds(0.4f);
            
            // LootTween.Pickup moves the key onto the unlocked level's title in 0.6 s and then
            // calls back with the key's transform.
            LootTween.Pickup(key.transform, GetDifficultyItem(dungeon.difficulty_unlocked).GetChild("txt_title").transform, 
                0.6f, delegate (Transform tfm) {
                    if (this == null) {
                        in_animation = false;
                        return;
                    }
                    
                    // Scales the list entry up to 1.2 and back down over 0.4 s in total, as a
                    // pulse.
                    Animation.AnimateScale(GetDifficultyItem(dungeon.difficulty_unlocked), 1, 1.2f, 0.2f);
                    Animation.AnimateScale(GetDifficultyItem(dungeon.difficulty_unlocked), 1.2f, 1, 0.2f, null, 0.2f);
                    
                    // The index is copied before ResetDifficultyUnlocked, because the inner fade
                    // callback runs later and still needs it after the dungeon's unlock state is
                    // cleared.
                    uint unlocked_index = dungeon.difficulty_unlocked;
                    UnlockDifficulty(unlocked_index);
                    dungeon.ResetDifficultyUnlocked();
                    dungeon.ResetCompletedDifficulty();
                    
                    Animation.AnimateAlpha(key, 1f, 0f, 0.3f);
                    Animation.AnimateAlpha(GetChild("select_room"), 1, 0, 0.5f);
                    Animation.AnimateAlpha(GetChild("level_info"), 0f, 1f, 0.5f, delegate {
                        if (this == null) {
                            in_animation = false;
                            return;
                        }
                        
                        UpdateSelection(GetDifficultyItem(unlocked_index));
                        GetChild("select_room").GetComponent<UIWidget>().alpha = 1;
                        in_animation = false;
                    });
                }
            );
        }

        /// <summary>
        /// Scans every difficulty's lockbox and stops at the first one with a non-empty superset.
        /// It keeps that list, shows the with_set panel and wires its preview button to OnShowSet.
        /// If none has one, the without_set panel is shown and superset stays null.
        /// </summary>
        void CheckHasSuperset()
        {
            for (uint i = 0; i < dungeon.proto.difficulty.Count; ++i)
            {
                ProtoDungeonLockbox pdl = dungeon.GetLockboxProto(i);
                if (pdl.superset.Count > 0)
                {
                    superset = pdl.superset;
                    GetChild("left_panel/with_set").SetActive(true);
                    GetChild("left_panel/without_set").SetActive(false);
                    
                    GetChild("left_panel/with_set/txt_set").SetText(L.T("Legendary Set Preview"));
                    UIEventListener.Get(GetChild("left_panel/with_set/set_item")).onClick += OnShowSet;
                    return;
                }
            }
            
            GetChild("left_panel/with_set").SetActive(false);
            GetChild("left_panel/without_set").SetActive(true);
        }
        
        /// <summary>
        /// Opens the set preview for the first superset entry whose weapon type matches the
        /// player's current weapon attack type. If no entry matches, nothing happens.
        /// </summary>
        void OnShowSet(GameObject btn)
        {
            EnumWeaponType wpn_type = G.self.player.combat.weapon.GetAttackType();
            int i;
            for (i = 0; i<superset.Count; ++i)
            {
                ConfDungeonLockboxSuperset cds = superset[i];
                if (wpn_type != cds.type)
                {
                    continue;
                }

                // The lockbox is hidden while the set window is open; OnSetClosed brings it back.
                if (lockbox_obj)
                {
                    lockbox_obj.SetActive(false);
                }

                UI.Open<EquipSetInfoUI>(wnd => {
                    wnd.set_id = cds.set;
                    wnd.eq_source = G.self.player;
                    wnd.OnClosed += OnSetClosed;
                });
                break;
            }
        }

        /// <summary>
        /// The lockbox is shown again only if the level info view is showing, because the room
        /// picker keeps it hidden.
        /// </summary>
        void OnSetClosed()
        {
            if (!GetChild("select_room").activeSelf && lockbox_obj)
            {
                lockbox_obj.SetActive(true);
            }
        }
        
        GameObject GetLeftPanel()
        {
            return GetChild("left_panel/" + (superset == null ? "without_set" : "with_set"));
        }
        
        /// <summary>
        /// Searches the list grid for the entry whose IdRef id equals index. Children without an
        /// IdRef are skipped, and null is returned if nothing matches.
        /// </summary>
        GameObject GetDifficultyItem(uint index)
        {
            var list_transform = GetLeftPanel().GetChild("scroll_view/grid").transform;

            for (int i = 0; i < list_transform.childCount; ++i)
            {
                GameObject item = list_transform.GetChild(i).gameObject;

                IdRef idRef = item.GetComponent<IdRef>();
                if ((idRef != null) && (idRef.id == index))
                {
                    return item;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Scrolls the list so the selected entry is in view. The vertical drag amount is index /
        /// count; for example, index 3 of 8 levels gives 0.375.
        /// </summary>
        void FocusOnSelection()
        {
            var scrollview = GetLeftPanel().GetChild("scroll_view").GetComponent<UIScrollView>();
            scrollview.UpdateScrollbars(true);
            scrollview.SetDragAmount(0f, (float)GetSelectedIndex() / dungeon.proto.difficulty.Count, false);
        }
        
        /// <summary>
        /// Throws if no entry has been selected yet, which is why UpdateSelection must come first.
        /// </summary>
        uint GetSelectedIndex() {
            return selected_item.GetComponent<IdRef>().id;
        }

        ConfTreasureSearchDungeonDifficulty GetSelectedDifficulty() {
            return dungeon.proto.difficulty[(int)GetSelectedIndex()];
        }

        /// <summary>
        /// Ignored during animations; otherwise it opens the room picker in normal (not last) mode.
        /// </summary>
        void OnPlay(GameObject btn) 
        {
            if (in_animation)
            {
                return;
            }
            
            ShowRoomSelect(false);
        }

        /// <summary>
        /// A room already completed in the current difficulty does nothing. A room in progress is
        /// resumed for free. A room on a different difficulty, or one the dungeon allows, is paid
        /// for and started. Anything else points the arrow at the room that is currently in
        /// progress.
        /// </summary>
        void OnRoomItemClick(GameObject item)
        {
            if (in_animation)
            {
                return;
            }
            
            uint id = item.GetComponent<IdRef>().id;
            if ((GetSelectedIndex() == dungeon.GetCurrentDifficultyIndex()) && (dungeon.IsRoomCompleted(id, false)))
            {
                return;
            }
            if (dungeon.IsRoomInProgress(id))
            {
                ContinueRoom(id);
            }
            else if ((GetSelectedIndex() != dungeon.GetCurrentDifficultyIndex()) || dungeon.CanPlayRoom(id))
            {
                PlayRoom(id);
            }
            else
            {
                PointToRoom(dungeon.GetCurrentRoomIndex());
            }
        }

        /// <summary>
        /// Searches the rows rooms0 to rooms2 for an active room whose IdRef id equals index,
        /// skipping inactive or untagged children. Returns null if none matches.
        /// </summary>
        GameObject GetRoomGameObject(uint index)
        {
            for (int i = 0; i < 3; ++i)
            {
                UIGrid grid = GetChild("select_room/rooms" + i).GetComponent<UIGrid>();
                
                for (int j = 0; j < grid.transform.childCount; ++j) 
                {
                    GameObject room = grid.transform.GetChild(j).gameObject;
                    if (!room.activeSelf)
                    {
                        continue;
                    }
                    if (room.GetComponent<IdRef>() == null)
                    {
                        continue;
                    }
                    uint room_index = room.GetComponent<IdRef>().id;
                    if (room_index == index)
                    {
                        return room;
                    }
                }
            }
            return null;
        }

        void PointToRoom(uint index)
        {
            UI.PointArrowTo(GetRoomGameObject(index).GetChild("in_progress"));
        }
        
        /// <summary>
        /// The last flag is true only during the animations. In that mode, rooms show completion
        /// from IsRoomCompleted(..., true) and no in-progress markers.
        /// </summary>
        void ShowRoomSelect(bool last) {
            dungeon.CheckForRoomsDeadLock();
            
            lockbox_obj.SetActive(false);

            GetChild("select_room").SetActive(true);
            GetChild("level_info").SetActive(false);

            GetChild("select_room/keystones/txt_keystones").SetText(L.T("Keystones") + ": " + GetTicketsCount());
            SetAtlasIcon(GetChild("select_room/keystones/keystone_icon"), GetSelectedKeystone().small_icon);
            ConfTreasureSearchDungeonDifficulty difficulty = GetSelectedDifficulty();
            // The number of rows is rooms_count divided by 3, rounded up: 7 rooms give 3 rows (2
            // full rows and 1 partial), and 6 rooms give 2. Rows beyond that are hidden below.
            uint roomGridCount = (difficulty.rooms_count % 3 > 0) ? (difficulty.rooms_count / 3 + 1) : (difficulty.rooms_count / 3);
            
            for (uint i = 0; i < roomGridCount; ++i)
            {
                UpdateRoomString(i, last);
            }
            
            for (uint i = roomGridCount; i < 3; ++i)
            {
                GetChild("select_room/rooms" + i).SetActive(false);
            }
        }

        /// <summary>
        /// Fills row index with its rooms: the first room is index * 3, and the row holds up to 3
        /// rooms. For example, row 2 of a 7-room difficulty starts at room 6 and holds 7 - 6 = 1
        /// room.
        /// </summary>
        void UpdateRoomString(uint index, bool last) {
            UIGrid grid = GetChild("select_room/rooms" + index).GetComponent<UIGrid>();
            grid.gameObject.SetActive(true);
            uint rooms_count = index * 3;
            uint grid_rooms_count = (uint)System.Math.Min(GetSelectedDifficulty().rooms_count - rooms_count, 3);
            
            GameObject tpl = grid.gameObject.GetChild("room_template");

            // Every child, the template included, is hidden first, so leftover rooms from a larger
            // difficulty do not stay visible.
            for (int j = 0; j < grid.transform.childCount; ++j)
            {
                grid.transform.GetChild(j).gameObject.SetActive(false);
            }
            
            for (uint i = 1; i <= grid_rooms_count; ++i)
            {	
                GameObject clone = null;
                uint room_index = rooms_count + i - 1;
                
                // Children at positions 1 and up are reused as they are, keeping the IdRef and
                // click handler they got when first cloned. Only missing positions are cloned, so
                // the click handler is attached once per clone.
                if (i < grid.transform.childCount)
                {
                    clone = grid.transform.GetChild((int)i).gameObject;
                }
                else
                {
                    tpl.SetActive(true);
                    clone = CloneTpl(tpl);
                    tpl.SetActive(false);
                    
                    clone.AddComponentOnce<IdRef>().id = room_index;
                    UIEventListener.Get(clone).onClick += OnRoomItemClick;
                }
                clone.SetActive(true);

                // Outside last mode, a room counts as done only while the selected difficulty is
                // the one being played, because completion data belongs to the current run.
                bool done = last 
                    ? dungeon.IsRoomCompleted(room_index, true)
                    : GetSelectedIndex() == dungeon.GetCurrentDifficultyIndex()
                        && dungeon.IsRoomCompleted(room_index, false);
                if (done)
                {
                    if (dungeon.IsLastRoomCompleted() && dungeon.GetLastCompletedRoomIndex() == room_index) {
                        // При анимации дропа
                        dungeon.ResetRoomCompleted();
                        clone.GetChild("open").SetActive(true);
                        clone.GetChild("opened").SetActive(false);
                        clone.GetChild("closed").SetActive(false);
                        clone.GetChild("in_progress").SetActive(false);
                    } else { 
                        clone.GetChild("open").SetActive(false);
                        clone.GetChild("opened").SetActive(true);
                        clone.GetChild("closed").SetActive(false);
                        clone.GetChild("in_progress").SetActive(false);
                    }
                }
                else
                {
                    clone.GetChild("opened").SetActive(false);
                    clone.GetChild("open").SetActive(false);
                    if (!last && dungeon.IsRoomInProgress(room_index))
                    {
                        clone.GetChild("in_progress").SetActive(true);
                        clone.GetChild("closed").SetActive(false);
                    }
                    else
                    {
                        clone.GetChild("in_progress").SetActive(false);
                        clone.GetChild("closed").SetActive(true);
                        clone.GetChild("closed/keystone_icon").SetActive(true);
                        clone.GetChild("closed/txt_room_price").SetActive(true);
                        SetAtlasIcon(clone.GetChild("closed/keystone_icon"), GetSelectedKeystone().small_icon);
                        clone.GetChild("closed/txt_room_price").SetText(GetSelectedPlayCost().amount.ToString());
                    }
                }
            }

            grid.Reposition();
        }

        /// <summary>
        /// Resumes a room without charging, then travels to the dungeon's current level.
        /// </summary>
        void ContinueRoom(uint index)
        {
            dungeon.PlayRoom(index);
            G.self.TryGoToLocation(dungeon.GetCurrentLevel().id, dungeon.GetCurrentDifficultyLevel());
        }
        
        /// <summary>
        /// Spends the selected difficulty's keystone cost. On success, the dungeon switches to the
        /// selected difficulty, the room starts and the window closes. On failure, KeystonesNeedUI
        /// opens for the shortfall, for example a cost of 5 with 2 owned asks for 3.
        /// </summary>
        void PlayRoom(uint index) {
            ConfStockPrice cost = GetSelectedPlayCost();
            
            bool payRes = Economics.Spend(
                EnumEventContext.DUNGEON_PLAY,
                cost.stock,
                cost.amount
            );
            if (payRes)
            {
                dungeon.SwitchDifficulty(GetSelectedIndex());
                var tag = new VarName("TUTORIAL_TREASURE_SEARCH_WINDOW_COMPLETED");
                // While the tutorial flag is unset (0), the reward room is played instead of the
                // room clicked; the flag is then set to 1, so this happens only on the first paid
                // play.
                if (G.self.pmemory.GetOr(tag, 0) == 0)
                {
                    dungeon.PlayRewardRoom();
                }
                else
                {
                    dungeon.PlayRoom(index);
                }

                G.self.pmemory.Set(tag, 1);
                
                G.self.TryGoToLocation(dungeon.GetCurrentLevel().id, dungeon.GetCurrentDifficultyLevel());
                
                UI.Close(this);
            }
            else
            {
                // Stored so OnPlayAfterKeystonesExchanged can retry the same room once the
                // exchange finishes.
                selected_room_index = index;
                UI.Open<KeystonesNeedUI>(ui => {
                    ui.keystone = GetSelectedKeystone();
                    ui.amount = cost.amount - GetTicketsCount();
                    ui.onHighlightKeystonesEarn += OnHighlightKeystonesEarn;
                    ui.onPlayAfterKeystonesExchanged += OnPlayAfterKeystonesExchanged;
                });
            }
        }

        void OnHighlightKeystonesEarn(ProtoWorldRegion region)
        {
            onHighlightKeystonesEarn(region);
            CloseSelf(null);
        }
        
        void OnPlayAfterKeystonesExchanged()
        {
            PlayRoom(selected_room_index);
        }

        /// <summary>
        /// Counts how many of the selected difficulty's cost item the player holds in their
        /// inventory.
        /// </summary>
        uint GetTicketsCount() {
            return G.self.player.inventory.GetTotalAmount(GetSelectedPlayCost().stock);
        }

        ConfStockPrice GetSelectedPlayCost()
        {
            return GetSelectedDifficulty().play_cost;
        }

        /// <summary>
        /// The cost's stock id is also the config id of the keystone whose icon is shown.
        /// </summary>
        ProtoKeystone GetSelectedKeystone()
        {
            return G.conf.Get<ProtoKeystone>(GetSelectedPlayCost().stock);
        }

        /// <summary>
        /// Changing away from the difficulty being played needs confirmation, because its progress
        /// is lost. Clicking the current difficulty, or any difficulty when no run is active, just
        /// selects it.
        /// </summary>
        void OnLevelItemClick(GameObject item) 
        {
            if (in_animation)
            {
                return;
            }
            
            if (dungeon.IsInPlay() && dungeon.GetCurrentDifficultyIndex() != item.GetComponent<IdRef>().id)
            {
                switch_item = item;
                if (lockbox_obj)
                {
                    lockbox_obj.SetActive(false);
                }
                UI.ShowChoice(
                    L.T("Are you sure you want to change difficulty? Current progress in this level will be lost."),
                    L.T("OK"), OnSwitchDifficulty,
                    L.T("Cancel"), OnSwitchDifficultyCancel);
            }
            else
            {
                UpdateSelection(item);
            }
        }

        /// <summary>
        /// ResetDifficulty runs before UpdateSelection, so the info panel is rebuilt from the
        /// cleared run state.
        /// </summary>
        void OnSwitchDifficulty(GameObject go)
        {
            dungeon.ResetDifficulty();
            UpdateSelection(switch_item);
            if (lockbox_obj)
            {
                lockbox_obj.SetActive(true);
            }
        }

        /// <summary>
        /// As in OnSetClosed, the lockbox comes back only when the level info view is showing.
        /// </summary>
        void OnSwitchDifficultyCancel(GameObject go)
        {
            if (!GetChild("select_room").activeSelf && lockbox_obj)
            {
                lockbox_obj.SetActive(true);
            }
        }

        /// <summary>
        /// Always returns to the level info view, moves the highlight from the old entry to the new
        /// one, and refreshes the panel.
        /// </summary>
        void UpdateSelection(GameObject item)
        {
            GetChild("select_room").SetActive(false);
            GetChild("level_info").SetActive(true);

            if (selected_item != null)
            {
                SetSelection(selected_item, false);
            }
            SetSelection(item, true);
            selected_item = item;
            UpdateInfo();
        }

        uint GetDungeonActualDifficulty()
        {
            return dungeon.GetCurrentDifficultyLevel();
        }
        
        /// <summary>
        /// Rebuilds the info panel for the selected difficulty: the 1-based level label, enemy
        /// level, difficulty label and keystone count. A locked difficulty gets the lock view.
        /// Otherwise the reward slots are filled and the lockbox model is rebuilt. The play button
        /// says Continue while a run is active.
        /// </summary>
        void UpdateInfo() {
            GameObject item = GetChild("level_info");

            item.GetChild("btn_play/txt_play").SetText(L.T("Play"));
            item.GetChild("txt_level").SetText(L.T("Level") + " " + (GetSelectedIndex() + 1));

            uint lvl = dungeon.GetDifficultyLevelByIndex((int)GetSelectedIndex());
            item.GetChild("txt_enemy_level_value").SetText(L.T("Lv. {0}", LocationComplexityAnalizer.GetLocationNominalLevel(lvl)));

            GameObject item_diff = item.GetChild("txt_difficulty_value");
            // All difficulty labels are hidden first, then the one named by
            // GetSelectedDifficultyGameObjectString is shown, which is the undefined child when
            // the level is locked.
            for (int i = 0; i < item_diff.transform.childCount; ++i)
            {
                item_diff.transform.GetChild(i).gameObject.SetActive(false);
            }
            item_diff.GetChild(GetSelectedDifficultyGameObjectString()).SetActive(true);

            item.GetChild("txt_tickets").SetText(L.T("Keystones") + ": " + GetTicketsCount());

            ProtoKeystone ticket = GetSelectedKeystone();
            SetAtlasIcon(item.GetChild("ticket"), ticket.small_icon);

            if (IsLocked(GetSelectedIndex()))
            {
                item.GetChild("lock").SetActive(true);
                item.GetChild("left_col").SetActive(false);
                item.GetChild("right_col").SetActive(false);
                item.GetChild("btn_play").Enable(false);
                if (lockbox_obj)
                {
                    lockbox_obj.SetActive(false);
                }
            }
            else
            {
                item.GetChild("lock").SetActive(false);
                item.GetChild("left_col").SetActive(true);
                item.GetChild("right_col").SetActive(true);
                item.GetChild("btn_play").Enable(true);

                List<InventoryItem> chest_items = dungeon.GetLockBoxItems(GetSelectedIndex());
                // Items 0 to 2 fill left_col/item1 to item3, and later items go to right_col; for
                // example, i = 4 fills right_col/item5.
                for (int i = 0; i < chest_items.Count; ++i)
                {
                    ProtoItem proto = G.conf.Get<ProtoItem>(chest_items[i].proto_id);
                    int idx = i + 1;
                    string col = i < 3 ? "left_col" : "right_col";
                    GameObject item_go = item.GetChild(col + "/item" + idx);
                    
                    // Legendary and set items show their own icon on an orange background. Every
                    // other item shows the generic icon for its quality.
                    bool legendary_or_stellar = 
                        (proto.quality == EnumItemQuality.LEGENDARY)
                        || (proto.quality == EnumItemQuality.SET);
                    SetAtlasIcon(item_go.GetChild("icon/icon"), ((!legendary_or_stellar) ? UI.GetItemIconAtlas(proto.quality, true) : proto.icon));

                    if (legendary_or_stellar)
                    {
                        ConfAtlasItem bgr = new ConfAtlasItem();
                        bgr.atlas = Assets.R("item_icons_Atlas");
                        bgr.sprite = "item_icon_bgr_orange";
                        SetAtlasIcon(item_go.GetChild("icon/background"), bgr);
                    }

                    item_go.GetChild("txt_amount").SetActive(false);
                    item_go.GetChild("txt_upgrade_level").SetActive(false);
                    item_go.GetChild("upgrade_level_badge").SetActive(false);
                }

                // The placeholder's z is moved to the UI mesh depth before its transform is
                // copied, so the lockbox sits at that depth.
                GameObject holder = GetChild("lockbox_placeholder");
                var curPos = holder.transform.localPosition;
                curPos.z = UI.GetMeshRendererZ();
                holder.transform.localPosition = curPos;
                
                // The previous lockbox goes back to the pool before the new one is taken, so only
                // one exists at a time.
                if (lockbox_obj)
                {
                    Entity.ReleaseGameObject(lockbox_obj);
                }
                lockbox_obj = Entity.ReuseGameObject(dungeon.GetLockBox(GetSelectedIndex()).proto.equipment_prefab);
                lockbox_obj.SetActive(true);

                lockbox_obj.transform.parent = holder.transform.parent;
                lockbox_obj.transform.localPosition = holder.transform.localPosition;
                lockbox_obj.transform.localRotation = holder.transform.localRotation;
                lockbox_obj.transform.localScale = holder.transform.localScale;

                // WidgetRenderQueue ties the mesh's render order to the lockbox_bgr widget with an
                // offset of 1, and the UIGame layer puts the model on the UI camera's layer.
                WidgetRenderQueue rq = lockbox_obj.GetChild("lockbox_mesh").AddComponentOnce<WidgetRenderQueue>();
                rq.target = item.GetChild("lockbox_bgr").AsComponent<UIWidget>();
                rq.offset = 1;
                lockbox_obj.SetLayerRecursively(LayerMask.NameToLayer("UIGame"));
            }

            if (dungeon.IsInPlay())
            {
                item.GetChild("btn_play/txt_play").SetText(L.T("Continue"));
                item.GetChild("btn_play/glow").SetActive(true);
            }
            else
            {
                item.GetChild("btn_play/glow").SetActive(false);
            }
        }

        /// <summary>
        /// Maps the analyzer's relative difficulty to a label child name; NIGHTMARE maps to
        /// very_hard, which shows the Extreme text.
        /// </summary>
        string GetSelectedDifficultyGameObjectString()
        {
            if (IsLocked(GetSelectedIndex()))
            {
                return "undefined";
            }

            LocationComplexityAnalizer lca = new LocationComplexityAnalizer();
            uint lvl = dungeon.GetDifficultyLevelByIndex((int)GetSelectedIndex());
            EnumLevelRelativeDifficulty diff = lca.GetDifficulty(lvl);

            switch (diff)
            {
                case EnumLevelRelativeDifficulty.VERY_EASY:
                    return "very_easy";
                case EnumLevelRelativeDifficulty.EASY:
                    return "easy";
                case EnumLevelRelativeDifficulty.NORMAL:
                    return "normal";
                case EnumLevelRelativeDifficulty.HARD:
                    return "hard";
                case EnumLevelRelativeDifficulty.NIGHTMARE:
                    return "very_hard";
                default:
                    return "undefined";
            }
        }
        
        /// <summary>
        /// Entries without a highlight child are left unchanged.
        /// </summary>
        void SetSelection(GameObject item, bool value) 
        {
            var highlight = item.FindChild("highlight");
            if (highlight != null)
            {
                item.GetChild("highlight").SetActive(value);
            }
        }

        /// <summary>
        /// A level that is pending an unlock animation still counts as locked, so it stays greyed
        /// out until AnimateDifficultyUnlock calls UnlockDifficulty.
        /// </summary>
        bool IsLocked(uint index) 
        {
            return dungeon.IsDifficultyLocked(index)
                || ((dungeon.difficulty_unlocked == index) && (dungeon.IsDifficultyUnlocked()));
        }

        /// <summary>
        /// Clones the level_item template, tags the clone with index and shows a 1-based title and
        /// the lockbox icon. Locked entries get no click handler and a locked background;
        /// UnlockDifficulty can add both later.
        /// </summary>
        void AddDungeonDifficulty(uint index) {
            UIGrid grid = GetLeftPanel().GetChild("scroll_view/grid").GetComponent<UIGrid>();
            GameObject tpl = GetLeftPanel().GetChild("scroll_view/grid/level_item");
            tpl.SetActive(true);
            GameObject clone = CloneTpl(tpl);
            tpl.SetActive(false);
            clone.AddComponentOnce<IdRef>().id = index;

            clone.SetActive(true);
            
            clone.GetChild("txt_title").SetText(L.T("Level") + " " + (index + 1));

            SetSelection(clone, false);

            ProtoDungeonLockbox pdl = dungeon.GetLockboxProto(index);
            SetAtlasIcon(clone.GetChild("icon/icon"), pdl.icon);
            SetAtlasIcon(clone.GetChild("icon/background"), UI.GetItemIconAtlas(pdl.quality));

            clone.GetChild("icon").SetActive(!IsLocked(index));
            if (!IsLocked(index)) {
                UIEventListener.Get(clone).onClick += OnLevelItemClick;
                clone.GetChild("background").GetComponent<UISprite>().spriteName = "list_level_bgr";
            }
            else {
                clone.GetChild("txt_title").GetComponent<UILabel>().color = new Color(197, 200, 207, 255);
                clone.GetChild("background").GetComponent<UISprite>().spriteName = "list_locked_level_bgr";
            }
            grid.Reposition();
        }
        
        /// <summary>
        /// Destroy is deferred until the end of the frame, so childCount does not shrink inside
        /// this loop. Child 0 is kept, and every other child is removed before one entry is added
        /// per difficulty.
        /// </summary>
        void UpdateDifficultiesList()
        {
            GameObject grid = GetLeftPanel().GetChild("scroll_view/grid");

            if (grid.transform.childCount > 1)
            {
                for (int i = 1; i < grid.transform.childCount; ++i)
                {
                    Destroy(grid.transform.GetChild(i).gameObject);
                }
            }
            
            for (uint i = 0; i < dungeon.proto.difficulty.Count; ++i) 
            {
                AddDungeonDifficulty(i);
            }
        }
        
        /// <summary>
        /// Makes an existing locked entry clickable in place: it shows the icon, swaps the
        /// background and adds the click handler that AddDungeonDifficulty left off.
        /// </summary>
        void UnlockDifficulty(uint index) {
            GameObject clone = GetDifficultyItem(index);

            clone.GetChild("icon").SetActive(true);
            clone.GetChild("background").GetComponent<UISprite>().spriteName = "list_level_bgr";
            UIEventListener.Get(clone).onClick += OnLevelItemClick;
        }
    }
}
