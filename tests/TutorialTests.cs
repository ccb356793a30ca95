using game;
using UnityEngine;
using Xunit;

// A new player's first session: the tutorial location, its script's requests and hints, the
// hero's name, then the map's way on to the farmlands, whose first level opens the way to the town.
public class TutorialTests
{
	// Inside the tutorial the way out is only the farmlands: other ways show an error.
	static void Refused(GameObject btn)
	{
		UI.Close<ErrorMessageUI>();
		ScreenTests.Click(btn);
		GameWorld.Wait<ErrorMessageUI>();
		UI.Close<ErrorMessageUI>();
		Assert.True(G.self.in_tutorial);
	}

	[Fact]
	public void ANewPlayerIsLedThroughTheTutorialToTheTown()
	{
		GameWorld.Ensure();
		try
		{
			// The game starts over as a new player (as the QA bot restarts it).
			G.BotStartsNewGame();
			GameWorld.Frames(900, () => G.self.in_tutorial && G.self.user_input_req.active);
			Assert.True(G.self.in_tutorial, "a new player does not start in the tutorial");
			Assert.Equal(G.TUTORIAL_ID, G.self.curr_loc_id);
			Assert.True(G.self.user_input_req.active, "the tutorial asks for no tap");
			// Not committed yet, he is not saved: leaving now starts the tutorial again.
			Assert.False(FS.FileExists(Settings.DATA_FILE));

			// A tap starts the fight; the goblin is pointed at until it falls, then the bag's
			// button is accented and the hero is named.
			G.self.GroundPosTap(G.self.player.transform.position + Vector3.right);
			GameWorld.Frames(900, () => UI.Find<HintAccent>() != null || UI.Find<NameUI>() != null);
			Assert.NotNull(UI.Find<HintAccent>());
			// The accent stays for its time (2 s) before the name is asked.
			GameWorld.Frames(45, () => UI.Find<HintAccent>() == null);
			Assert.NotNull(UI.Find<HintAccent>());
			NameUI name_ui = GameWorld.Wait<NameUI>();
			name_ui.GetChild("txt_name").GetComponent<UILabel>().text = "Ayla";
			uint saved = G.REMOTE_STATE_VERSION;
			ScreenTests.Click(name_ui.GetChild("ok_btn"));
			Assert.Equal("Ayla", G.self.player.name);

			// The new player is saved on the server with his name.
			GameWorld.Frames(300, () => G.REMOTE_STATE_VERSION != saved);
			Assert.True(FS.FileExists(Settings.DATA_FILE));
			var remote = new RPC_GET_WORLD();
			remote.req.ticket = G.RPC_TICKET;
			remote.req.player_id = G.PLAYER_ID;
			G.self.StartCoroutine(G.self.rpc.Call(remote));
			GameWorld.Frames(300, () => remote.isDone());
			Assert.True(remote.isSuccess());
			Assert.Equal("Ayla", remote.rsp.data.player.name);

			// Won (the goblin's gold picked up); the map (with its tutorial overlay) is the way on, and only to the farmlands.
			GameWorld.FramesUntil(600, () => G.self.player.inventory.GetTotalAmount((uint)EnumStock.GOLD) > 0);
			ScreenTests.Click(GameWorld.Wait<VictoryUI>().GetChild("end_level_btn"));
			VictorySummaryUI summary = GameWorld.Wait<VictorySummaryUI>();
			Refused(summary.GetChild("window/return_to_town_btn"));
			ScreenTests.Click(summary.GetChild("window/next_level_btn"));
			// The tutorial's loot is the player's now: no later victory lists it again.
			var loot = new System.Collections.Generic.List<InventoryItem>();
			G.self.player.inventory.GetNewItems(loot);
			Assert.Empty(loot);
			MapUI map = GameWorld.Wait<MapUI>();
			GameWorld.Wait<MapTutorialUI>();
			Refused(map.GetChild("gate_forest"));
			ScreenTests.Click(map.GetChild("farmlands"));
			ScreenTests.Click(GameWorld.Wait<DungeonInfoUI>().GetChild("window/btn_play"));
			GameWorld.Frames(900, () => !G.self.in_tutorial && G.self.units.Contains(G.self.player));
			Assert.Equal(Configs.ID("@location/fields/01_farmlands/a_level_01"), G.self.curr_loc_id);
			// The tutorial's end is counted once.
			Assert.Equal(1.0, (double)G.self.pmemory.Get(new VarName("TUTORIAL_END_LOGGED_TO_NSTATS")));

			// The hero is walked to the level's arena and wins it; the way to the town is open.
			for(int i = 0; i < 20 && !G.self.IsInBattleMode(); i++)
			{
				GameWorld.Frames(60, () => G.self.wcamera.Ready());
				G.self.GroundPosTap(G.self.wcamera.PercentToGround(1f));
				GameWorld.Frames(120, G.self.IsInBattleMode);
			}
			GameWorld.Frames(3000, () => UI.Find<VictoryUI>() != null || UI.Find<DefeatUI>() != null);
			Assert.True(UI.Find<DefeatUI>() == null, "the hero fell in the level");
			Assert.True(G.self.IsInBattleMode() || UI.Find<VictoryUI>() != null, "the hero never reached the level's arena");
			VictoryUI victory = GameWorld.Wait<VictoryUI>();
			GameWorld.Frames(600, () => victory.GetChild("end_level_btn").activeSelf);
			ScreenTests.Click(victory.GetChild("end_level_btn"));
			ScreenTests.Click(GameWorld.Wait<VictorySummaryUI>().GetChild("window/return_to_town_btn"));
			GameWorld.Frames(900, GameWorld.InTown);
			Assert.True(GameWorld.InTown());
			Assert.Equal("Ayla", G.self.player.name);
		}
		finally
		{
			// Stopped on the way: the windows left open close, and the world goes back to the town.
			if(!GameWorld.InTown())
				UI.CloseAll();
			GameWorld.Ensure();
		}
	}

	// The bag's hint (script/hint/equip): the sword the tutorial's goblin leaves, once in the bag, is
	// shown dragged to the empty hand, until it is put on.
	[Fact]
	public void TheBagShowsTheSwordToPutOnUntilItIsOn()
	{
		GameWorld.Ensure();
		try
		{
			G.BotStartsNewGame();
			GameWorld.Frames(900, () => G.self.in_tutorial && G.self.user_input_req.active);
			G.self.GroundPosTap(G.self.player.transform.position + Vector3.right);
			ScreenTests.Click(GameWorld.Wait<NameUI>(900).GetChild("ok_btn"));
			GameWorld.Wait<VictoryUI>();
			uint sword = Configs.ID("@item/weapon/sword_1");
			System.Predicate<Loot> dropped = l => l.is_interactive && l.item.proto_id == sword;
			GameWorld.FramesUntil(300, () => G.self.loots.Exists(dropped));
			Assert.True(Loot.Collect(G.self.loots.Find(dropped)));

			GameWorld.Press(GameWorld.Wait<MainUI>().GetChild("btn_bag"));
			EquipmentUI ui = GameWorld.Wait<EquipmentUI>();
			GameWorld.FramesUntil(60, () => DragDropHint.exists);
			// The hand fades in, moves, fades out and starts again (its tweens, begun by the hint).
			System.Func<float> hand = () => UI.top_layer.transform.Find("tutorial_dnd(Clone)").GetComponent<SpriteRenderer>().material.color.a;
			GameWorld.FramesUntil(60, () => hand() > 0f);
			GameWorld.FramesUntil(150, () => hand() == 0f);
			ScreenTests.DoubleClick(ui.ev.inv_view.slots[ui.ev.inv_view.inv.FindItemIdx(sword).i]);
			GameWorld.FramesUntil(60, () => !DragDropHint.exists);
			Assert.Equal(sword, G.self.player.equipment.FindSlot(EnumEquipmentSlot.right_hand).item.proto_id);
		}
		finally
		{
			UI.Close<EquipmentUI>();
			if(!GameWorld.InTown())
				UI.CloseAll();
			GameWorld.Ensure();
		}
	}
}
