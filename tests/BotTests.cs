using System.IO;
using System.Linq;
using game;
using UnityEngine;
using Xunit;

// The QA bot (Settings.BOT_SCRIPT, run by the hero while G.BOT_RUNNING): it puts on what is better
// through the inventory window, goes on in each location entered (logged to Settings.BOT_LOG_DIR),
// walks a level to its arenas, and picks up the loot left there; from the town it goes through the
// map to what is open, answering the prompts on its way; its bag nearly full, it sells at the trader.
public class BotTests : KeepsTheBag
{
	[Fact]
	public void TheBotEquipsFromTheBagAndPicksUpTheLoot()
	{
		GameWorld.Ensure();
		Character hero = G.self.player;
		ProtoItem helmet = G.conf.Get<ProtoItem>("@item/armor/helmet_1");
		EquipmentSlot slot = hero.equipment.FindSlot(helmet.equipment_slot);
		if(slot.Empty())
			Assert.True(hero.inventory.AddItem(LootSpawn.CreateItem(helmet.id, 1, 1)).IsEmpty());
		else
			hero.equipment.UnequipToInventory(slot.item);
		uint sword = G.conf.ValidID("@item/weapon/sword_1");
		System.Func<uint> swords_owned = () => hero.inventory.GetTotalAmount(sword) + (hero.equipment.GetWeaponItem().proto_id == sword ? 1u : 0u);
		uint swords = swords_owned();
		string log = Path.Combine(Settings.BOT_LOG_DIR, "stat.log");
		long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
		try
		{
			Cheats.SetBotRunning(true);
			Assert.True(G.BOT_RUNNING && Cheats.IsBotRunning());
			// Started again while it runs, it goes on.
			Cheats.SetBotRunning(true);
			Assert.True(G.BOT_RUNNING && Cheats.IsBotRunning());
			GameWorld.Frames(300, () => !hero.equipment.FindSlot(helmet.equipment_slot).Empty());
			Assert.Equal(helmet.id, hero.equipment.FindSlot(helmet.equipment_slot).item.proto_id);

			// In the goblin camp the hero fights; the swords left after the victory are the bot's.
			uint camp = G.conf.ValidID("@location/arena/first");
			G.self.TryGoToLocation(camp);
			GameWorld.Frames(3600, () => UI.Find<VictoryUI>() != null && !G.self.loots.Any(l => l.is_interactive));
			Assert.NotNull(UI.Find<VictoryUI>());
			Assert.DoesNotContain(G.self.loots, l => l.is_interactive);
			Assert.True(swords_owned() >= swords + 2);
			Assert.Contains("start location " + G.self.curr_loc.short_name, File.ReadAllText(log).Substring((int)logged));

			// An error met while it plays goes to its error log, after what was logged before it.
			Log.Info("bot test: before");
			Log.Error("bot test: failure");
			string errors = File.ReadAllText(Path.Combine(Settings.BOT_LOG_DIR, "error.log"));
			Assert.Matches("bot test: before\nbot test: failure\n$", errors);

			// It goes on to the farmlands (the map), walks their first level to its arena, wins it
			// and goes on to the next.
			WorldFlowTests.FreshFarmlands();
			uint second = Configs.ID("@location/fields/level_2");
			GameWorld.FramesUntil(9000, () => G.self.curr_loc_id == second && G.self.units.Contains(G.self.player) && Cheats.IsBotRunning());
		}
		finally
		{
			Cheats.SetBotRunning(false);
			UI.CloseAll();
		}
		Assert.False(G.BOT_RUNNING || Cheats.IsBotRunning());
	}

	[Fact]
	public void TheBotGoesFromAWonLevelToTheTraderWithItsBagNearlyFullAndSells()
	{
		GameWorld.Ensure();
		// Its bag taken but for 2 slots (nearly full, a better sword put on or not): a gem (whose
		// info is a window of its own) first, then swords.
		Inventory bag = G.self.player.inventory;
		for(int i = 0; i < bag.TOTAL_SLOTS; i++)
			if(bag.GetSlot(i).IsValid())
				Assert.True(bag.ConsumeItem(i, bag.GetSlot(i)));
		Assert.True(bag.AddItem(LootSpawn.CreateItem(G.conf.ValidID("@item/gem/cleave_1"), 1, 1)).IsEmpty());
		uint sword = G.conf.ValidID("@item/weapon/sword_1");
		while(bag.CountBusySlots() < bag.TOTAL_SLOTS - 2)
			Assert.True(bag.AddItem(LootSpawn.CreateItem(sword, 1, 1)).IsEmpty());
		uint gold = bag.GetTotalAmount((uint)EnumStock.GOLD);
		uint camp = G.conf.ValidID("@location/arena/first");
		G.self.TryGoToLocation(camp);
		GameWorld.FramesUntil(600, () => G.self.curr_loc_id == camp && G.self.units.Contains(G.self.player));
		try
		{
			// The goblin camp won, it returns to the town and sells there till over half the bag is
			// free; then it closes the shop and goes on through the map.
			Cheats.SetBotRunning(true);
			GameWorld.FramesUntil(6000, () => GameWorld.InTown() && bag.CountBusySlots() * 2 < bag.TOTAL_SLOTS);
			Assert.True(bag.GetTotalAmount((uint)EnumStock.GOLD) > gold);
			GameWorld.FramesUntil(300, () => UI.Find<ShopUI>() == null && UI.Find<MapUI>() != null);
			GameWorld.FramesUntil(3000, () => G.self.curr_loc != null && !G.self.IsInTown() && G.self.units.Contains(G.self.player));
		}
		finally
		{
			Cheats.SetBotRunning(false);
			UI.CloseAll();
		}
	}

	[Fact]
	public void TheBotLeavesTheTownForWhatIsOpenWhileTheFarmlandsCoolDownAndAnswersTheRatingPrompt()
	{
		// A saved player in the town: the farmlands' first star won, their replay cooling down, a
		// keystone in the bag; the rating prompt open (a script asking for it).
		var farm = WorldFlowTests.FreshFarmlands();
		farm.Load(new DataDungeon { id = farm.proto.id, difficulty = 1, difficults_done = 1 });
		farm.SetReplayLimit();
		var ts = WorldFlowTests.FreshTreasureSearch();
		Economics.Reward(EnumEventContext.DUNGEON_PLAY, Configs.ID("@stock/keystones/fields"), 1);
		LimitId asked = LimitId.Make((uint)EnumLimit.invite_rate_game, 0);
		Limits.Reset(asked);
		var script = new ConfScript();
		script.reset();
		var rate = new Script_OpenRateGameUI();
		rate.reset();
		script.nodes.Add(rate);
		G.self.ai.Add(script);
		try
		{
			Cheats.SetBotRunning(true);
			// "Later" closes the prompt for good; the map's farmlands wait, a treasure room is played.
			GameWorld.FramesUntil(1800, () => ts.IsContainsLocation(G.self.curr_loc_id) && G.self.units.Contains(G.self.player));
			Assert.True(Limits.Reached(asked));
			Assert.Null(UI.Find<RateGameUI>());
		}
		finally
		{
			Cheats.SetBotRunning(false);
			UI.CloseAll();
		}
	}
}
