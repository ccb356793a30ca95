using System.Linq;
using game;
using UnityEngine;
using Xunit;

// Travel and play from the town through the windows' own buttons: the map, a dungeon's info
// window, its levels walked by tapping the ground along the camera path to their arenas, the
// chests left there, victory, the next level and the way home; defeat, revive and restart; leaving
// a level early.
public class WorldFlowTests
{
	static uint GOLD = (uint)EnumStock.GOLD;
	static uint KEYSTONE = Configs.ID("@stock/keystones/fields");
	static uint GEMS_CHEST = Configs.ID("@lockbox/ability");
	static uint JEWEL = Configs.ID("@item/mana_jewel/jewel_1");

	static uint Amount(uint stock)
	{
		return G.self.player.inventory.GetTotalAmount(stock);
	}

	static void Enter(string location)
	{
		uint id = Configs.ID(location);
		GameWorld.FramesUntil(600, () => G.self.curr_loc_id == id && G.self.units.Contains(G.self.player) && UI.Find<MainUI>() != null);
	}

	internal static Dungeon FreshFarmlands()
	{
		var farm = (Dungeon)WorldNavigator.FindDungeon(Configs.ID("@location/fields/01_farmlands"));
		farm.Load(new DataDungeon { id = farm.proto.id });
		for (LimitId l = farm.GetReplayLimit(); Limits.Reached(l); l = farm.GetReplayLimit())
			Limits.Reset(l);
		return farm;
	}

	internal static TreasureSearchDungeon FreshTreasureSearch()
	{
		var ts = (TreasureSearchDungeon)WorldNavigator.FindDungeon(Configs.ID("@dungeon/treasure_fields"));
		var data = new DataTreasureSearchDungeon();
		data.reset();
		data.id = ts.proto.id;
		ts.Load(data);
		// (what other tests' plays leave for the window to show)
		ts.ResetDifficultyUnlocked();
		ts.ResetCompletedDifficulty();
		return ts;
	}

	// The camera waits on its path while the hero is idle; the player taps the ground towards the
	// destination marker at the path's end (the screen's edge while it is out of sight) until the
	// hero reaches it and the arena's fight begins.
	// The level's music source, with clips for the tracks the farmlands' configs name.
	static AudioSource Tracks()
	{
		foreach (string track in new[] { "fields", "battle" })
			G.self.curr_loc.audio_clips.GetComponent<AudioClips>().clips.Add(new AudioClipItem { name = track, clip = new AudioClip { name = track } });
		return G.self.curr_loc.audio_source.GetComponent<AudioSource>();
	}

	static void WalkToTheArena()
	{
		GameWorld.FramesUntil(300, () => G.self.wcamera.Ready() && !G.self.IsInBattleMode());
		Vector3 start = G.self.player.transform.position;
		float percent = G.self.wcamera.curr_percent;
		for (int i = 0; i < 10 && !G.self.IsInBattleMode(); i++)
		{
			Vector3 s = G.self.wcamera.camera.WorldToScreenPoint(G.self.wcamera.PercentToGround(1f));
			EngineLoop.QueueTap(Mathf.Clamp(s.x, 40, Screen.width - 40), Mathf.Clamp(s.y, 40, Screen.height - 40));
			GameWorld.Frames(120, G.self.IsInBattleMode);
		}
		Assert.True(G.self.IsInBattleMode(), "the hero did not reach the arena");
		Assert.True((G.self.player.transform.position - start).magnitude > 8f);
		Assert.True(G.self.wcamera.curr_percent > percent, "the camera did not follow the hero along its path");
	}

	// The chest the level's script leaves, opened by a tap; what falls from it is tapped up.
	static void OpenTheChest(params uint[] drops)
	{
		GameWorld.FramesUntil(3000, () => G.self.chests.Count > 0);
		Chest chest = G.self.chests[0];
		GameWorld.TapAt(chest.transform.position);
		GameWorld.FramesUntil(60, () => !chest.is_interactive);
		foreach (uint id in drops)
		{
			uint had = Amount(id);
			System.Func<Loot> loot = () => G.self.loots.FirstOrDefault(l => l.is_interactive && l.item.proto_id == id && l.icon.activeInHierarchy);
			GameWorld.FramesUntil(120, () => loot() != null);
			GameWorld.Press(loot().icon);
			GameWorld.FramesUntil(120, () => Amount(id) == had + 1);
		}
	}

	// What a chest gave leaves the bag again (the other tests fill it).
	static void TakeBack(uint id)
	{
		Inventory bag = G.self.player.inventory;
		Inventory.Index i = bag.FindItemIdx(id);
		Assert.True(bag.ConsumeItem(i, bag.GetItem(i)));
	}

	static void Win()
	{
		GameWorld.FramesUntil(3000, () => UI.Find<VictoryUI>() != null || UI.Find<DefeatUI>() != null);
		Assert.Null(UI.Find<DefeatUI>());
		GameWorld.Wait<VictoryUI>();
		// The gold and the dungeon's reward fall at the hero's feet and are picked up by themselves.
		GameWorld.FramesUntil(600, () => !G.self.loots.Any(l => l.is_interactive && (l.item.proto_id == GOLD || l.item.proto_id == KEYSTONE)));
		GameWorld.FramesUntil(300, () => UI.Find<VictoryUI>().GetChild("end_level_btn").activeSelf);
		GameWorld.Press(UI.Find<VictoryUI>().GetChild("end_level_btn"));
		GameWorld.Wait<VictorySummaryUI>();
	}

	// The index, easiest first, of the rating the dungeon's window shows once the star is chosen.
	static int Rating(DungeonInfoUI info, int star)
	{
		GameWorld.Press(info.GetChild("window/star" + star));
		Transform labels = info.GetChild("window/txt_difficulty_level").transform;
		for (int i = 0; i < labels.childCount; i++)
			if (labels.GetChild(i).gameObject.activeSelf)
				return System.Array.IndexOf(new[] { "very_easy", "easy", "normal", "hard", "very_hard" }, labels.GetChild(i).name);
		return -1;
	}

	[Fact]
	public void TheMapLeadsThroughTheFarmlandsLevelsToTheirRewardAndBackToTown()
	{
		GameWorld.Ensure();
		Dungeon farm = FreshFarmlands();
		LimitId asked = LimitId.Make((uint)EnumLimit.invite_rate_game, 0);
		Limits.Reset(asked);
		uint gold = Amount(GOLD), keys = Amount(KEYSTONE);

		GameWorld.Press(GameWorld.Wait<MainUI>().GetChild("btn_map"));
		GameWorld.Press(GameWorld.Wait<MapUI>().GetChild("farmlands"));
		DungeonInfoUI info = GameWorld.Wait<DungeonInfoUI>();
		// The third star's enemies (level 5) are rated harder for the hero than the first's (level 1).
		Assert.True(Rating(info, 3) > Rating(info, 1));
		GameWorld.Press(info.GetChild("window/btn_play"));
		Enter("@location/fields/01_farmlands/a_level_01");
		Assert.Equal(0, farm.curr_level);
		// The level's tracks, as its config names them: its battle's in the fight, its own after the victory.
		AudioSource music = Tracks();
		WalkToTheArena();
		Assert.Equal("battle", music.clip?.name);
		GameWorld.Wait<VictoryUI>(3000);
		Assert.Equal("fields", music.clip?.name);
		Win();
		GameObject next = UI.Find<VictorySummaryUI>().GetChild("window/next_level_btn");
		Assert.Equal("Next level", next.GetChild("txt_next_level").GetComponent<UILabel>().text);
		GameWorld.Press(next);

		// The second level: two arenas, the chief of the goblins in the last one.
		Enter("@location/fields/level_2");
		Assert.Equal(1, farm.curr_level);
		WalkToTheArena();
		GameWorld.FramesUntil(3000, () => !G.self.IsInBattleMode());
		WalkToTheArena();
		Assert.Equal("2/2", GameWorld.Wait<ArenasCounterUI>().GetChild("container/txt_counter").GetComponent<UILabel>().text);
		GameWorld.Wait<BossHealthUI>();
		// The first win over the chief asks for a rating, once.
		GameWorld.Press(GameWorld.Wait<RateGameUI>(3000).GetChild("rate/later_btn"));
		GameWorld.FramesUntil(3, () => Limits.Reached(asked));
		// Fallen, he leaves his chest: the dungeon's chest of gems and a mana crystal.
		OpenTheChest(GEMS_CHEST, JEWEL);
		Win();
		GameWorld.Press(UI.Find<VictorySummaryUI>().GetChild("window/return_to_town_btn"));
		GameWorld.FramesUntil(600, GameWorld.InTown);

		// The chest of gems opens from the bag: of its gems, face down, the one tapped is the hero's.
		uint[] gems = new[] { 1, 2, 3 }.Select(n => Configs.ID("@item/gem/cleave_" + n)).ToArray();
		uint[] had = gems.Select(Amount).ToArray();
		uint boxes = Amount(GEMS_CHEST);
		GameWorld.Press(GameWorld.Wait<MainUI>().GetChild("btn_bag"));
		EquipmentUI bag = GameWorld.Wait<EquipmentUI>();
		GameWorld.Press(bag.ev.inv_view.slots[bag.ev.inv_view.inv.FindItemIdx(GEMS_CHEST).i]);
		GameWorld.FramesUntil(30, () => UI.FindItemInfo() != null);
		GameWorld.Frames(3, () => false);
		GameWorld.Press(UI.FindItemInfo().GetChildRecursive("btn_equip"));
		GameWorld.Press(GameWorld.Wait<MisteryUI>().GetChild("items/item1"));
		// The pick saves at once: the bag's copy is already the hero's.
		Assert.Equal(boxes - 1, Amount(GEMS_CHEST));
		UI.Close<MisteryUI>();
		UI.Close<EquipmentUI>();
		GameWorld.FramesUntil(60, () => gems.Where((g, i) => Amount(g) > had[i]).Any());
		Assert.Equal(boxes - 1, Amount(GEMS_CHEST));
		TakeBack(gems.Where((g, i) => Amount(g) > had[i]).Single());
		TakeBack(JEWEL);

		// The first star: the reward collected, the replay waits for its cooldown.
		Assert.Equal(1, farm.difficults_done);
		Assert.Equal(keys + 1, Amount(KEYSTONE));
		Assert.True(Amount(GOLD) >= gold + 100);
		GameWorld.Press(GameWorld.Wait<MainUI>().GetChild("btn_map"));
		GameWorld.Press(GameWorld.Wait<MapUI>().GetChild("farmlands"));
		info = GameWorld.Wait<DungeonInfoUI>();
		Assert.False(info.GetChild("window/btn_play").activeSelf);
		GameWorld.Press(info.GetChild("window/btn_timer"));
		GameWorld.Wait<DungeonCooldownUI>();
		UI.Close<DungeonCooldownUI>();
		UI.Close<DungeonInfoUI>();
		UI.Close<MapUI>();
	}

	// In the arena, one goblin felled and its sword picked up.
	static void TakeASword(uint sword)
	{
		WalkToTheArena();
		GameWorld.FramesUntil(60, () => G.self.units.Count(u => u.ntag == 1) == 2);
		uint swords = Amount(sword);
		G.self.units.First(u => u.ntag == 1).Kill();
		GameWorld.FramesUntil(120, () => G.self.loots.Any(l => l.is_interactive && l.item.proto_id == sword));
		Assert.True(Loot.Collect(G.self.loots.First(l => l.is_interactive && l.item.proto_id == sword)));
		Assert.Equal(swords + 1, Amount(sword));
	}

	[Fact]
	public void AFallenHeroIsRevivedWithHisLootOrRestartsWithoutAndLeavingEarlyWarnsOfTheLoss()
	{
		GameWorld.Ensure();
		Character hero = G.self.player;
		string level = "@location/fields/01_farmlands/a_level_01";
		uint sword = Configs.ID("@item/weapon/sword_1");
		uint swords = Amount(sword);
		G.self.TryGoToLocation(Configs.ID(level));
		Enter(level);
		AudioSource music = Tracks();
		TakeASword(sword);

		// Badly hurt: the pain screen; fallen: the sword drops, and the revive brings him back to
		// fight on with it.
		hero.combat.SetHP(hero.combat.HP_MAX / 4);
		GameWorld.FramesUntil(60, () => UI.Find<LowHealthUI>() != null);
		hero.Kill();
		GameWorld.Press(GameWorld.Wait<DefeatUI>().GetChild("window/revive_btn"));
		Assert.Equal(swords, Amount(sword));
		GameWorld.FramesUntil(60, () => hero.ai.state == EnumScriptState.ACTIVE && hero.combat.HP > hero.combat.HP_MAX / 2);
		Assert.Equal(swords + 1, Amount(sword));
		Assert.Null(UI.Find<DefeatUI>());
		GameWorld.FramesUntil(60, () => UI.Find<LowHealthUI>() == null);
		// The defeat stopped the fight's track; it plays again after the revive's sound.
		GameWorld.FramesUntil(300, () => music.clip?.name == "battle");

		// Fallen again: the restart plays the level from its start, without the sword.
		hero.Kill();
		GameWorld.Press(GameWorld.Wait<DefeatUI>().GetChild("window/restart_btn"));
		GameWorld.FramesUntil(600, () => UI.Find<DefeatUI>() == null && G.self.curr_loc != null && hero.combat.HP == hero.combat.HP_MAX);
		Enter(level);
		Assert.DoesNotContain(G.self.units, u => u.ntag == 1);
		Assert.Equal(swords, Amount(sword));

		// The way home from the pause window warns that the loot of the level stays behind.
		TakeASword(sword);
		GameWorld.Press(UI.Find<MainUI>().GetChild("btn_pause"));
		GameWorld.Press(GameWorld.Wait<PauseUI>().GetChild("window/town_btn"));
		GameWorld.Press(GameWorld.Wait<ReturnToTownUI>().GetChild("return_btn"));
		GameWorld.FramesUntil(600, GameWorld.InTown);
		Assert.Equal(swords, Amount(sword));
	}

	[Fact]
	public void TheTreasureSearchsOwnDrawsLeaveTheGameRandomGoingOn()
	{
		GameWorld.Ensure();
		var ts = FreshTreasureSearch();
		UnityEngine.Random.seed = 1;
		var drawn = new float[3];
		for (int i = 0; i < drawn.Length; i++)
		{
			ts.RandomRange(0, 10);
			drawn[i] = UnityEngine.Random.value;
		}
		Assert.Equal(drawn.Length, drawn.Distinct().Count());
	}

	[Fact]
	public void TheTreasureSearchWindowSpendsAKeystoneOnARoomWhoseLevelIsThenWon()
	{
		GameWorld.Ensure();
		var farm = (Dungeon)WorldNavigator.FindDungeon(Configs.ID("@location/fields/01_farmlands"));
		farm.Load(new DataDungeon { id = farm.proto.id, difficulty = 1, difficults_done = 1 });
		var ts = FreshTreasureSearch();
		// A new searcher's first paid room is the one with the treasure.
		G.self.pmemory.Set(new VarName("TUTORIAL_TREASURE_SEARCH_WINDOW_COMPLETED"), 0);

		GameWorld.Press(GameWorld.Wait<MainUI>().GetChild("btn_map"));
		GameWorld.Press(GameWorld.Wait<MapUI>().GetChild("treasure_fields"));
		TreasureSearchInfoUI info = GameWorld.Wait<TreasureSearchInfoUI>();
		GameWorld.Press(info.GetChild("level_info/btn_play"));
		// Without a keystone, nor the diamonds to buy one: the shortfall is shown.
		TownJobsTests.SetStock(EnumStock.GEMS, 0);
		G.self.player.inventory.ConsumeItem(KEYSTONE, Amount(KEYSTONE));
		GameWorld.Press(info.GetChild("select_room/rooms0").GetChild(1));
		GameWorld.Press(GameWorld.Wait<KeystonesNeedUI>().GetChild("buy_btn"));
		Assert.Equal(5, GameWorld.Wait<NoMoneyUI>().lack);
		UI.Close<NoMoneyUI>();
		UI.Close<KeystonesNeedUI>();
		Economics.Reward(EnumEventContext.DUNGEON_PLAY, KEYSTONE, 1);
		uint keys = Amount(KEYSTONE);
		GameWorld.Press(info.GetChild("select_room/rooms0").GetChild(1));
		Assert.Equal(keys - 1, Amount(KEYSTONE));
		Assert.True(ts.IsInPlay());
		uint room = ts.GetCurrentRoomIndex();
		Enter(G.conf.Get<ProtoLocation>(ts.GetLevels()[0]).strid);

		for (int level = 0; ; level++)
		{
			// each arena of the level in turn
			do
			{
				WalkToTheArena();
				GameWorld.FramesUntil(3000, () => !G.self.IsInBattleMode() || UI.Find<VictoryUI>() != null || UI.Find<DefeatUI>() != null);
			}
			while (UI.Find<VictoryUI>() == null && UI.Find<DefeatUI>() == null);
			// The reward room's chest holds the difficulty's treasure chest.
			OpenTheChest(Configs.ID("@lockbox/treasure_fields"));
			Win();
			if (ts.IsLastLevel())
				break;
			GameWorld.Press(UI.Find<VictorySummaryUI>().GetChild("window/next_level_btn"));
			Enter(G.conf.Get<ProtoLocation>(ts.GetLevels()[level + 1]).strid);
		}
		GameWorld.Press(UI.Find<VictorySummaryUI>().GetChild("window/return_to_town_btn"));
		GameWorld.FramesUntil(600, GameWorld.InTown);
		TakeBack(Configs.ID("@lockbox/treasure_fields"));
		Assert.True(ts.IsLastRoomCompleted());
		Assert.Equal(room, ts.GetLastCompletedRoomIndex());
	}
}
