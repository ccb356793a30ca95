using System.Collections;
using System.Collections.Generic;
using game;
using UnityEngine;
using Xunit;

// The world and social jobs (map, dungeons, treasure search, daily rewards, mailbox, arena) in the
// booted game (GameWorld), with the shipped configs and the game server's stand-in.
public class WorldJobsTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so each test makes sure the game is booted.
	/// </summary>
	public WorldJobsTests()
	{
		GameWorld.Ensure();
	}

	static void Run(IEnumerator co)
	{
		bool finished = false;
		// Completion is flagged only once the wrapper ends, which is after the inner coroutine has
		// finished.
		G.self.StartCoroutine(Wrap(co, () => finished = true));
		GameWorld.FramesUntil(600, () => finished);
	}

	static IEnumerator Wrap(IEnumerator co, System.Action then)
	{
		// Yielding the nested coroutine waits for it to run to its end.
		yield return G.self.StartCoroutine(co);
		then();
	}

	// The window open, past its Start.
	static void Open<T>() where T : UIWindowBase
	{
		// Closed first, so a window left open by an earlier test does not count as opened.
		UI.Close<T>();
		UI.Open<T>();
		GameWorld.FramesUntil(120, () => UI.Find<T>() != null);
		for(int i = 0; i < 3; i++)
			EngineLoop.Frame();
	}

	static uint Amount(uint stock)
	{
		return G.self.player.inventory.GetTotalAmount(stock);
	}

	static uint KEYSTONE = Configs.ID("@stock/keystones/fields");

	// The farmlands dungeon with no progress.
	static Dungeon Fresh()
	{
		var farm = (Dungeon)WorldNavigator.FindDungeon(Configs.ID("@location/fields/01_farmlands"));
		// Loading an empty record for the same id clears all progress.
		farm.Load(new DataDungeon { id = farm.proto.id });
		return farm;
	}

	// Wins every level of the dungeon's current difficulty, taking the last level's reward.
	static void PlayDifficulty(Dungeon d)
	{
		d.StartLevel();
		// The loop ends only at the last level, so CompleteLevel must move the dungeon toward it.
		while(true)
		{
			bool last = d.IsLastLevel();
			// The reward is rolled and paid before the last level is completed.
			if(last)
				foreach(ItemAmount r in d.RollReward())
					Economics.Reward(EnumEventContext.DUNGEON_PLAY, r.proto_id, r.amount);
			d.CompleteLevel();
			if(last)
				return;
		}
	}

	[Fact]
	public void DungeonDifficultiesGiveStarsAndRewardsAndTheStarsOpenTheGate()
	{
		var farm = Fresh();
		var woods = WorldNavigator.FindDungeon(Configs.ID("@dungeon/woods"));
		RegionGate gate = WorldNavigator.FindGate(Configs.ID("@gate/forest"));
		gate.Load(new DataGate { id = gate.proto.id });
		Assert.True(WorldNavigator.CalculateCompletion().CanEnter(farm));
		Assert.False(gate.IsAvailable());
		uint gold = Amount((uint)EnumStock.GOLD);
		uint keys = Amount(KEYSTONE);

		PlayDifficulty(farm);
		Assert.Equal(1, farm.difficults_done);
		Assert.Equal(1, farm.difficulty);
		Assert.True(Limits.Reached(farm.GetReplayLimit()));
		Assert.True(gate.IsAvailable());
		// One difficulty opens the gate, but not yet for free.
		Assert.False(WorldNavigator.CalculateCompletion().CanOpenForFree(gate));

		PlayDifficulty(farm);
		PlayDifficulty(farm);
		GameCompletionInfo done = WorldNavigator.CalculateCompletion();
		Assert.Equal(3, done.stars_collected);
		// Over the three difficulties the shipped rewards add 600 gold and 3 keystones.
		Assert.Equal(gold + 600, Amount((uint)EnumStock.GOLD));
		Assert.Equal(keys + 3, Amount(KEYSTONE));
		Assert.False(done.CanEnter(woods));

		Assert.True(done.CanOpenForFree(gate));
		Assert.True(gate.Unlock(false));
		Assert.True(WorldNavigator.CalculateCompletion().CanEnter(woods));

		// The woods, cleared once, show their next tier's enemies and reward on the map.
		var dark = (Dungeon)woods;
		dark.Load(new DataDungeon { id = dark.proto.id });
		PlayDifficulty(dark);
		GameWorld.Press(GameWorld.Wait<MainUI>().GetChild("btn_map"));
		GameWorld.Press(GameWorld.Wait<MapUI>().GetChild("woods"));
		DungeonInfoUI info = GameWorld.Wait<DungeonInfoUI>();
		Assert.Equal("Lv. 8", info.GetChild("window/txt_enemy_level_value").GetComponent<UILabel>().text);
		Assert.Equal("800", info.GetChild("window/item/item/txt_amount").GetComponent<UILabel>().text);
		UI.Close<DungeonInfoUI>();
		UI.Close<MapUI>();
	}

	[Fact]
	public void TreasureSearchRoomIsPlayedForKeystonesAndItsRewardRoomCompletesTheDifficulty()
	{
		var farm = Fresh();
		var ts = (TreasureSearchDungeon)WorldNavigator.FindDungeon(Configs.ID("@dungeon/treasure_fields"));
		var data = new DataTreasureSearchDungeon();
		data.reset();
		data.id = ts.proto.id;
		ts.Load(data);
		Assert.False(WorldNavigator.CalculateCompletion().CanEnter(ts));
		PlayDifficulty(farm);
		Assert.True(WorldNavigator.CalculateCompletion().CanEnter(ts));

		ConfStockPrice cost = ts.GetDifficultyConf().play_cost;
		uint keys = Amount(KEYSTONE);
		Assert.True(Economics.Spend(EnumEventContext.DUNGEON_PLAY, cost.stock, cost.amount));
		Assert.Equal(keys - cost.amount, Amount(KEYSTONE));

		ts.PlayRewardRoom();
		Assert.True(ts.IsInPlay() && ts.IsPlayingRewardRoom());
		// The room's random stream replays from its seed.
		float first = ts.Random();
		ts.ResetRandomSeed();
		Assert.Equal(first, ts.Random());

		// Completes as many levels as the room has.
		for(int i = ts.GetLevels().Count; i > 0; i--)
			ts.CompleteLevel();
		Assert.True(ts.IsDifficultyCompleted());
		Assert.Equal(1u, ts.GetDifficultiesDone());
		Assert.False(ts.IsDifficultyLocked(1));
		Assert.True(ts.IsDifficultyUnlocked());
	}

	[Fact]
	public void DailyRewardUnlocksADayAndItsSlotClaimsTheReward()
	{
		DailyRewards.Refresh();
		DailyReward today = DailyRewards.Get(0);
		Assert.True(today.IsUnlocked());
		InventoryItem reward = today.CalcActualReward();
		uint before = Amount(reward.proto_id);

		// Opened from the events window's daily reward offer.
		Open<SpecialOffersUI>();
		SpecialOffersUI offers = UI.Find<SpecialOffersUI>();
		foreach(UILabel l in offers.GetChild("scroll_view/grid").GetComponentsInChildren<UILabel>())
			if(l.text == "Daily reward")
				l.transform.parent.gameObject.SendMessage("OnClick");
		offers.GetChild("panels/daily_reward_panel/btn_claim").SendMessage("OnClick");
		GameWorld.FramesUntil(120, () => UI.Find<DailyRewardUI>() != null);
		UI.Close<SpecialOffersUI>();
		for(int i = 0; i < 3; i++)
			EngineLoop.Frame();
		GameObject slot = null;
		foreach(IdRef r in UI.Find<DailyRewardUI>().GetComponentsInChildren<IdRef>())
			if(r.id == 0 && r.gameObject.activeInHierarchy)
				slot = r.gameObject;
		slot.SendMessage("OnClick");
		GameWorld.FramesUntil(300, () => Amount(reward.proto_id) > before);

		Assert.True(today.IsClaimed());
		Assert.Equal(before + (uint)reward.amount, Amount(reward.proto_id));
	}

	[Fact]
	public void MailboxNewsLetterGivesItsReward()
	{
		// Synced with no posts from the server, exactly one new, valid letter is counted at the
		// current time.
		Wall.OnSynced(new List<DataWall>());
		Assert.Equal(1, WallHelper.CountNewAndValid((uint)G.time_stamp));
		uint gold = Amount((uint)EnumStock.GOLD);

		Open<MailboxUI>();
		MailRef row = null;
		// The last row found is the one opened.
		foreach(MailRef r in UI.Find<MailboxUI>().GetComponentsInChildren<MailRef>())
			row = r;
		row.gameObject.SendMessage("OnClick");
		UI.Find<MailboxUI>().GetChild("letter_container/claim_btn").SendMessage("OnClick");
		// The letter pays 500 gold.
		GameWorld.FramesUntil(300, () => Amount((uint)EnumStock.GOLD) == gold + 500);

		Assert.Equal(0, WallHelper.CountNewAndValid((uint)G.time_stamp));
		// Read once: the news is not posted again.
		Wall.OnSynced(new List<DataWall>());
		Assert.Equal(0, WallHelper.CountNewAndValid((uint)G.time_stamp));
	}
}
