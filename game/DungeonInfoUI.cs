/*
 * Drives the start window for the Dungeon held in the public field: title, difficulty stars, enemy
 * level, completion reward, ability gem slots and the play or cooldown button. Start fills the
 * static texts and wires the buttons, then refreshes stars, progress, selected difficulty, reward
 * and abilities in that order. A star click goes through AskSelectDifficulty, which switches at
 * once when curr_level is 0 and otherwise asks for confirmation through DoSelectDifficulty. Both
 * paths end in ChangeDifficulty. Star numbers are 1-based while dungeon.difficulty is 0-based,
 * which is why plus or minus one recurs throughout.
 */
using System;
using System.Linq;
using UnityEngine;

namespace game
{
public class DungeonInfoUI : UIWindow<DungeonInfoUI>
{
		public static readonly string[] PREFABS = new string[] { "dungeon_info_start_window", "location_banners" };
        
    public Dungeon dungeon;
    private ChangeLevelView lv;
    private GameObject btn_timer;
    private GameObject btn_play;
    public readonly int MAX_ABILITY_ITEM = 3;
    public readonly int MAX_ABILITY_ITEM_IN_TYPE = 2;

    void Start()
    {
        UI.MarkAsFloater(this);
        UI.MarkExclusive(this);

        GetChild("window/txt_title").GetComponent<UILabel>().text = dungeon.proto.name;
        GetChild("window/txt_master").SetText(L.T("Power Tier"));

        UIEventListener.Get(GetChild("window/btn_close")).onClick += OnClose;
        btn_play = GetChild("window/btn_play");
        btn_play.GetChild("txt_play_label").GetComponent<UILabel>().text = L.T("Play");
        MakeButton(btn_play, OnPlay);

        btn_timer = GetChild("window/btn_timer");
        MakeButton(btn_timer, OnTimer);
        // The timer label counts down the seconds left on the dungeon's replay limit; Update
        // decides when this button is visible.
        btn_timer.GetChild("txt_play_label").AddComponentOnce<TimerView>().Init(delegate(GameObject self) {
            return Limits.GetSecondsBeforeExpired(dungeon.GetReplayLimit());
        });

        GetChild("window/txt_chest").GetComponent<UILabel>().text = L.T("You get an ability gem each time you beat the boss");
        GetChild("window/txt_difficulty").GetComponent<UILabel>().text = L.T("Difficulty:");
        GetChild("window/txt_difficulty_level/very_easy").SetText(L.T("Very Easy"));
        GetChild("window/txt_difficulty_level/easy").SetText(L.T("Easy"));
        GetChild("window/txt_difficulty_level/normal").SetText(L.T("Normal"));
        GetChild("window/txt_difficulty_level/hard").SetText(L.T("Hard"));
        GetChild("window/txt_difficulty_level/very_hard").SetText(L.T("Extreme"));
        GetChild("window/txt_enemy_level").SetText(L.T("Enemies:"));


        SetDifficulty();
        SetProgress();
		// Converts the 0-based dungeon.difficulty to its 1-based star and caps it at
		// MAX_DIFFICULTIES; unless the cap applies, SelectDifficulty only highlights the star and
		// does not switch.
		ChangeDifficulty(Math.Min(dungeon.difficulty + 1, Dungeon.MAX_DIFFICULTIES));
        UpdateDifficultyValue();
        UpdateCollectionItem();
        UpdateAbilities();
		}

	    /// <summary>
	    /// Fills up to six slots, ability1 to ability6: the outer loop picks the ability index
	    /// within a class and the inner loop picks the class. i 0 is archer, i 1 is warrior and i 2
	    /// is wizard. Example: abilityTypeIndex 1 and i 2 give slot 2*... no, slot (2+1) + 1*3 =
	    /// ability6, filled from the wizard lists at index 1. abilities[0], [1] and [2] supply the
	    /// common, uncommon and rare gem ids.
	    /// </summary>
	    private void UpdateAbilities(){
			Location2Ability abilities = new Location2Ability();
			
			ConfAbilities2LocationsItem location = abilities.FindLocationConfig(dungeon.proto.id);
		
		    for (int abilityTypeIndex = 0; abilityTypeIndex < MAX_ABILITY_ITEM_IN_TYPE; abilityTypeIndex++)
			{
				for (int i = 0; i < MAX_ABILITY_ITEM; i++) {

					    // These three variables are declared inside the loop, so each button's
					    // click delegate below keeps its own slot's gems rather than the last ones
					    // assigned.
					    var gem_common = (ProtoGem)null;
					    var gem_uncommon = (ProtoGem)null;
         					    var gem_rare = (ProtoGem)null;
		// Only the common list's Count is checked; the same index is then read from the uncommon
		// and rare lists.
		if (i == 1 && abilityTypeIndex < location.abilities[0].warrior.Count)
					    {
						GetChild("window/weapon_type").GetComponent<UISprite>().spriteName = "meele";
		                gem_common = G.conf.Get<ProtoGem>(location.abilities[0].warrior[abilityTypeIndex]);
		                gem_uncommon = G.conf.Get<ProtoGem>(location.abilities[1].warrior[abilityTypeIndex]);
		                gem_rare = G.conf.Get<ProtoGem>(location.abilities[2].warrior[abilityTypeIndex]);
		            } else if (i == 0 && abilityTypeIndex < location.abilities[0].archer.Count)
					{
						GetChild("window/weapon_type").GetComponent<UISprite>().spriteName = "bows";
		                gem_common = G.conf.Get<ProtoGem>(location.abilities[0].archer[abilityTypeIndex]);
         		                gem_uncommon = G.conf.Get<ProtoGem>(location.abilities[1].archer[abilityTypeIndex]);
		                gem_rare = G.conf.Get<ProtoGem>(location.abilities[2].archer[abilityTypeIndex]);
		            }	else if (i == 2 && abilityTypeIndex < location.abilities[0].wizard.Count)
					{
						GetChild("window/weapon_type").GetComponent<UISprite>().spriteName = "staffs";
		                gem_common = G.conf.Get<ProtoGem>(location.abilities[0].wizard[abilityTypeIndex]);
		                gem_uncommon = G.conf.Get<ProtoGem>(location.abilities[1].wizard[abilityTypeIndex]);
		                gem_rare = G.conf.Get<ProtoGem>(location.abilities[2].wizard[abilityTypeIndex]);
		            }
		
		            var wnd = FindChild("window/ability" + ((i + 1) + abilityTypeIndex * MAX_ABILITY_ITEM));
		            if (wnd == null)
		                continue;
		
		            // When a class has fewer abilities than the index, no gem is set and the slot
		            // shows a lock icon with its frame hidden.
		            if (gem_common == null)
		            {
		                var icon = wnd.GetChild("icon/icon");
		                icon.GetComponent<UISprite>().spriteName = "job_lock_icon";
		                wnd.GetChild("frame").SetActive(false);
		                continue;
		            }
		
		            MakeAbilityFrame(wnd.GetChild("frame"), gem_common);
		
		            // The slot shows the highest rarity the player has dropped: rare first, then
		            // uncommon, otherwise common. In the first two branches the mask is always
		            // switched off because that gem was just found dropped.
		            if (Loot.IsGemDropped(gem_rare.id))
		            {
		                var abl_cfg = gem_rare.levels[0].ability.AsConf<ProtoAbility>();
		                SetAtlasIcon(wnd.GetChild("icon/icon"), abl_cfg.icon);
		                MakeAbilityFrame(wnd.GetChild("frame"), gem_rare);
		                wnd.GetChild("mask").SetActive(!Loot.IsGemDropped(gem_rare.id));
		            }
		            else if (Loot.IsGemDropped(gem_uncommon.id))
		            {
		                var abl_cfg = gem_uncommon.levels[0].ability.AsConf<ProtoAbility>();
		                SetAtlasIcon(wnd.GetChild("icon/icon"), abl_cfg.icon);
		                MakeAbilityFrame(wnd.GetChild("frame"), gem_uncommon);
		                wnd.GetChild("mask").SetActive(!Loot.IsGemDropped(gem_uncommon.id));
		            }
		            else
		            {
		                var abl_cfg = gem_common.levels[0].ability.AsConf<ProtoAbility>();
		                SetAtlasIcon(wnd.GetChild("icon/icon"), abl_cfg.icon);
		                MakeAbilityFrame(wnd.GetChild("frame"), gem_common);
		                wnd.GetChild("mask").SetActive(!Loot.IsGemDropped(gem_common.id));
		            }
		
		            wnd.GetChild("selection").SetActive(false);
		            // Clicking a slot opens the tier popup and hands it all three gems of this
		            // slot, whichever rarity the slot itself displays.
		            MakeButton(wnd, delegate (GameObject _ )
		            {
		                UI.Open<AbilityStagesUI>(delegate (AbilityStagesUI ui)
		                {
		                    ui.gem_common = gem_common;
		                    ui.gem_uncommon = gem_uncommon;
		                    ui.gem_rare = gem_rare;
		                });
		            });
			}
		}
	}
	
    /// <summary>
    /// Passed as the onOpened callback of reward info popups so that they present the reward as an
    /// item the player does not own.
    /// </summary>
    void SetupItemInfo(ItemInfoUI wnd)
    {
        wnd.item_owned = false;
    }

    /// <summary>
    /// For auto-balanced difficulties the enemy level comes from the player's power for the
    /// configured level; otherwise it comes from the dungeon's current difficulty level.
    /// </summary>
    uint GetDungeonActualDifficulty()
    {
        var difficulty = dungeon.GetDifficultyConf();
        if (difficulty.auto_balanced > 0)
        {
            return (uint)PlayerPowerCalculator.CalcPlayerLevelForAutobalancedLocation((int)difficulty.level);
        } else
        {
            return dungeon.GetCurrentDifficultyLevel();
        }
    }
				        
    /// <summary>
    /// Writes the nominal enemy level, hides every child of the difficulty label group and shows
    /// only the one named by GetSelectedDifficultyGameObjectString.
    /// </summary>
    void UpdateDifficultyValue()
    {		
		uint dungeonActualDifficulty = GetDungeonActualDifficulty();
        GetChild("window/txt_enemy_level_value").SetText(L.T("Lv. {0}", LocationComplexityAnalizer.GetLocationNominalLevel(dungeonActualDifficulty)));

        var difficultyChild = GetChild("window/txt_difficulty_level");

        for (var t = 0; t < difficultyChild.transform.childCount; t++)
        {
            difficultyChild.transform.GetChild(t).gameObject.SetActive(false);
        }
        difficultyChild.GetChild(GetSelectedDifficultyGameObjectString()).SetActive(true);
    }

    /// <summary>
    /// Maps the analyzed relative difficulty to a child name of window/txt_difficulty_level.
    /// NIGHTMARE maps to very_hard, which Start labels Extreme, and any other value maps to
    /// undefined.
    /// </summary>
    string GetSelectedDifficultyGameObjectString()
    {
        uint dungeonActualDifficulty = GetDungeonActualDifficulty();
        LocationComplexityAnalizer analizer = new LocationComplexityAnalizer();
        EnumLevelRelativeDifficulty selectedDifficulty = analizer.GetDifficulty(dungeonActualDifficulty);

        if (selectedDifficulty == EnumLevelRelativeDifficulty.VERY_EASY)
        {           
            return "very_easy";
        } else if (selectedDifficulty == EnumLevelRelativeDifficulty.EASY)
        {
            return "easy";
        }
        else if (selectedDifficulty == EnumLevelRelativeDifficulty.NORMAL)
        {
            return "normal";
        }
        else if (selectedDifficulty == EnumLevelRelativeDifficulty.HARD)
        {
            return "hard";
        }
        else if (selectedDifficulty == EnumLevelRelativeDifficulty.NIGHTMARE)
        {
            return "very_hard";
        } else
        {
            return "undefined";
        }
    }

    void Update()
    {

        // This check runs every frame, so the play button comes back as soon as the replay limit
        // is no longer reached.
        var on_timer = Limits.Reached(dungeon.GetReplayLimit());
        btn_timer.SetActive(on_timer);
        btn_play.SetActive(!on_timer);
    }

    /// <summary>
    /// dif is a 1-based star number. Only that star's stroke is shown. The dungeon switches to dif
    /// - 1 and the stars and progress are redrawn only when dif differs from the current star.
    /// </summary>
    void SelectDifficulty(int dif)
    {
        for (int i = 1; i <= Dungeon.MAX_STARS; ++i)
        {
            var star = GetChild("window/star" + i + "_stroke");
            star.SetActive(i == dif);
        }

        if (dungeon.difficulty + 1 != dif)
        {
            dungeon.SwitchDifficulty(dif - 1);
            SetDifficulty();
            SetProgress();
        }
    }

    void SetDifficulty()
    {
        GetChild("window/txt_level").GetComponent<UILabel>().text = L.T("Completion Reward");

        UpdateDifficultyValue();

        // Stars above the number of difficulties defined for this dungeon stay hidden. Each
        // visible star stores its 1-based number in IdRef for AskSelectDifficulty. Stars up to
        // difficults_done are filled: with difficults_done 2, stars 1 and 2 are filled and the
        // rest are empty.
        for (int i = 1; i <= Dungeon.MAX_STARS; ++i)
        {
            var star = GetChild("window/star" + i);
            if (i > dungeon.proto.difficulty.Count)
            {
                star.SetActive(false);
                continue;
            }

            var id = star.AddComponentOnce<IdRef>();
            id.id = (uint)i;
            MakeButton(star, AskSelectDifficulty);

            if (dungeon.difficults_done >= i)
            {
                star.GetComponent<UISprite>().spriteName = "star_filled";
            }
            else
            {
                star.GetComponent<UISprite>().spriteName = "star_empty";
            }
        }
    }

    /// <summary>
    /// This method only disables the buttons; re-enabling them is done in AskSelectDifficulty.
    /// Example: with difficults_done 1, star 3 gives 2 &gt; 1 and locks play, while star 2 gives 1
    /// &gt; 1 and leaves the buttons as they are.
    /// </summary>
    void ChangeDifficulty(int difficulty)
    {
        if (difficulty - 1 > dungeon.difficults_done)
        {
            btn_timer.Enable(false);
            btn_play.Enable(false);
        }

        SelectDifficulty(difficulty);
        // Resets WorldNavigator.last_dungeon and refreshes the map window if one is open, then
        // rebuilds the reward for the newly selected difficulty.
        WorldNavigator.last_dungeon = 0;
        var m = UI.Find<MapUI>();
        if (m != null)
        {
            m.RefreshHighlight();
            m.Refresh();
        }
        UpdateCollectionItem();
    }

    /// <summary>
    /// Holds the 1-based star the player clicked; -1 means no star has been clicked yet.
    /// </summary>
    int pending_diff = -1;

    /// <summary>
    /// Runs when the player confirms the progress-loss dialog. It repeats the lock check, sets the
    /// dungeon's replay limit and then applies the pending star.
    /// </summary>
    void DoSelectDifficulty(GameObject go)
    {
        if (pending_diff - 1 > dungeon.difficults_done)
        {
            btn_timer.Enable(false);
            btn_play.Enable(false);
        }

        if (pending_diff >= 0)
        {
            dungeon.SetReplayLimit();

            ChangeDifficulty(pending_diff);
        }
    }

    void AskSelectDifficulty(GameObject go)
    {
        var id = go.GetComponent<IdRef>();

        pending_diff = (int)id.id;
        // Clicking the star that is already selected does nothing.
        if (pending_diff - 1 == dungeon.difficulty)
            return;


        // The buttons stay locked only when the star is beyond the next undone difficulty and no
        // level is in progress. The dialog path enables them here and lets DoSelectDifficulty lock
        // them again if needed.
        if (pending_diff - 1 > dungeon.difficults_done && dungeon.curr_level == 0)
        {
            btn_timer.Enable(false);
            btn_play.Enable(false);
        }
        else
        {
            btn_timer.Enable(true);
            btn_play.Enable(true);
        }


        if (dungeon.curr_level == 0)
        {
            ChangeDifficulty(pending_diff);
        }
        else
        {
            UI.ShowChoice(L.T("Are you sure you want to change difficulty? Current progress in this level will be lost."), L.T("OK"), DoSelectDifficulty, L.T("Cancel"));

        }
    }

    /// <summary>
    /// If no child of root has clone_name, the template is cloned under the template's own parent
    /// and placed at x = offset_x. Otherwise the existing clone is reactivated. The lookup only
    /// finds the clone if it carries the searched name, such as item(Clone).
    /// </summary>
    void CloneOrActivate(GameObject root, GameObject tmpl, string clone_name, float offset_x = 45)
    {
        var item = root.FindChild(clone_name);
        if (item == null)
        {
            item = CloneTpl(tmpl);
            item.transform.parent = tmpl.transform.parent;
            item.transform.localPosition = item.transform.localPosition.X(offset_x);
        }
        else
        {
            root.GetChild(clone_name).SetActive(true);
        }
    }

    void HideIfExists(GameObject root, string name)
    {
        var res = root.FindChild(name);
        if (res != null)
            root.GetChild(name).SetActive(false);
    }

    void ShowLockboxInRewardsIfNeed()
    {
        var win = GetChild("window/item");
        var tmpl = win.GetChild("item");
        var unk = win.GetChild("unknown_item");

        var diff = dungeon.GetDifficultyConf();

        // A lockbox is offered on the last difficulty, or on any difficulty not yet done, unless
        // the difficulty config sets skip_lockbox.
        var need_item = (dungeon.IsLastDifficulty() || !dungeon.IsCurrentDifficultyDone()) && diff.skip_lockbox == 0;

        if (need_item)
        {
            // With a lockbox, the base slots move to x -35 and the clone sits at x 45 so the two
            // show side by side; without one, both move back to x 0 and the clones are hidden.
            tmpl.transform.localPosition = tmpl.transform.localPosition.X(-35);
            unk.transform.localPosition = unk.transform.localPosition.X(-35);
            // On an unlocked difficulty the clone shows a real ability lockbox spawned from its
            // config; otherwise it shows the unknown-item placeholder.
            if (dungeon.GetCurrentDifficultyIndex() <= dungeon.difficults_done)
            {
                CloneOrActivate(win, tmpl, "item(Clone)", 45);
                HideIfExists(win, "unknown_item(Clone)");

                var item = win.GetChild("item(Clone)");

                var proto = G.conf.Get<ProtoAbilityLockbox>("@lockbox/ability");
                var loot = LootSpawn.Spawn(proto.id, 1, 1, 0);

                FillItemInfo(item, loot);

                item.AddComponentOnce<InventoryItemRef>().item = loot;
                var info = item.AddComponentOnce<ItemInfoComponent>();
                info.onOpened = SetupItemInfo;
                info.Refresh();
            }
            else
            {
                CloneOrActivate(win, unk, "unknown_item(Clone)", 45);
                HideIfExists(win, "item(Clone)");
            }
        }
        else
        {
            tmpl.transform.localPosition = tmpl.transform.localPosition.X(0);
            unk.transform.localPosition = unk.transform.localPosition.X(0);
            HideIfExists(win, "item(Clone)");
            HideIfExists(win, "unknown_item(Clone)");
        }
    }

    /// <summary>
    /// Only the first generated reward is displayed. It is shown only when its proto exists and the
    /// current difficulty index is at most difficults_done; otherwise the unknown placeholder
    /// appears. Item protos use item info and other stock uses the amount. The info component is
    /// attached even when item is the default value. The lockbox slot is then updated.
    /// </summary>
    void UpdateCollectionItem()
    {
        var win = GetChild("window/item");
        var clone = win.GetChild("item");

        var reward_conf = dungeon.GetReward((int)dungeon.GetCurrentDifficultyIndex());
        var items_list = RewardGenerator.Generate(reward_conf);
        var proto = items_list.Count <= 0 ? null : G.conf.Get<ProtoStock>(items_list[0].proto_id);

        // Uses the same Count check as the line above.
        var item = items_list.Count <= 0 ? default(InventoryItem) : InventoryItem.Make(items_list[0].proto_id, items_list[0].amount);
        if (proto != null && dungeon.GetCurrentDifficultyIndex() <= dungeon.difficults_done)
        {
            if (proto is ProtoItem)
                FillItemInfo(clone, item);
            else
                FillStockInfo(clone, proto, items_list[0].amount);

            win.GetChild("item").SetActive(true);
            win.GetChild("unknown_item").SetActive(false);
        }
        else
        {       
            win.GetChild("item").SetActive(false);
            win.GetChild("unknown_item").SetActive(true);
        }

        clone.AddComponentOnce<InventoryItemRef>().item = item;
        var info = clone.AddComponentOnce<ItemInfoComponent>();
        info.onOpened = SetupItemInfo;
        info.Refresh();

        ShowLockboxInRewardsIfNeed();
    }

    void SetProgress()
    {
        var count = dungeon.levels.Count;
        var progress = dungeon.curr_level;

        // The level view is created once and reused; every call re-inits it from the level count
        // and curr_level, so a difficulty switch updates it.
        if (lv == null)
            lv = new ChangeLevelView(GetChild("window"));
        lv.Init(count, progress + 1, progress, null, dungeon.proto.banner_sprite);
    }

    void OnClose(GameObject wnd)
    {
        UI.Close(this);
    }

    /// <summary>
    /// The dungeon level is started before travelling to the id of its current level, and the
    /// window closes afterwards.
    /// </summary>
    void OnPlay(GameObject wnd)
    {
        dungeon.StartLevel();
		G.self.TryGoToLocation(dungeon.GetCurrentLevel().id);
        UI.Close(this);
    }

    void OnTimer(GameObject go)
    {
        DungeonCooldownUI.Show(dungeon);
    }
}
}
