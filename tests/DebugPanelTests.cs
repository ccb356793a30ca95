using System.Collections.Generic;
using System.Linq;
using game;
using UnityEngine;
using Xunit;

// The developer panel, opened from the HUD: the game runs slowed down while it is open, and its
// buttons do their cheats through their own handlers.
public class DebugPanelTests
{
	static void Press(DebugUI panel, string label)
	{
		UILabel caption = panel.GetComponentsInChildren<UILabel>(true).First(l => l.text == label);
		GameObject btn = caption.transform.parent.gameObject;
		UIEventListener.Get(btn).onClick(btn);
	}

	static uint Gold()
	{
		return G.self.player.inventory.GetTotalAmount((uint)EnumStock.GOLD);
	}

	[Fact]
	public void TheDebugPanelAddsGoldDropsItemsAndClonesThePlayerAsAFriend()
	{
		GameWorld.Ensure();
		UI.Close<DebugUI>();
		// A release build's HUD has no Debug button; a development build's opens the panel.
		Assert.False(GameWorld.Hud(false).GetChild("btn_debug").activeSelf);
		MainUI hud = GameWorld.Hud(true);
		GameObject debug_btn = hud.GetChild("btn_debug");
		try
		{
			GameWorld.Press(debug_btn);
			GameWorld.Frames(60, () => UI.Find<DebugUI>() != null);
			DebugUI panel = UI.Find<DebugUI>();
			Assert.NotNull(panel);
			GameWorld.Frames(2, () => false);
			Assert.Equal(0.05f, G.time_scale);

			// The AI dumps log the hero's brain, the second only down its running nodes.
			var logged = new List<string>();
			Application.LogCallback keep = (msg, trace, type) => logged.Add(msg);
			Application.logMessageReceived += keep;
			Press(panel, "AI DUMP");
			Press(panel, "AI DUMP2");
			Application.logMessageReceived -= keep;
			List<string> dumps = logged.FindAll(m => m.StartsWith("`-Brain"));
			Assert.Equal(2, dumps.Count);
			Assert.True(dumps[1].Length < dumps[0].Length);

			uint gold = Gold();
			Press(panel, "+10000 Gold");
			Assert.Equal(gold + 10000, Gold());
			// Taking gold away takes no more than there is.
			G.self.player.inventory.ConsumeItem((uint)EnumStock.GOLD, Gold() - 350);
			Press(panel, "-1000 Gold");
			Assert.Equal(0u, Gold());

			// The NPCs' icons; a chest of gems from a dark forest dungeon falls by the hero, with gems
			// to choose from.
			Press(panel, "All features");
			Press(panel, "Ability lockbox");
			uint chest_of_gems = Configs.ID("@lockbox/ability");
			GameWorld.FramesUntil(600, () => G.self.loots.Exists(l => l.item.proto_id == chest_of_gems));
			InventoryItem gems = G.self.loots.Last(l => l.item.proto_id == chest_of_gems).item;
			Assert.NotEmpty(LockboxRewards.GenerateRewards(ref gems));

			// The items of @config/debug fall around the hero.
			// (Those the hero walks over go into his bag.)
			List<uint> items = G.conf.Get<ConfDebug>("@config/debug").give_items;
			System.Func<uint, uint> owned = id => G.self.player.inventory.GetTotalAmount(id) + (uint)G.self.loots.Count(l => l.item.proto_id == id);
			var before = items.Select(owned).ToList();
			Press(panel, "Drop dbg stuff");
			GameWorld.Frames(1200, () => items.Select(owned).Zip(before, (n, b) => n - b).All(d => d >= 1));
			Assert.Equal(before.Select(b => b + 1), items.Select(owned));
			GameWorld.ClearLoot();

			// The player is copied to a new player on the server, who becomes his friend.
			int friends = FriendsList.Count;
			Press(panel, "Make friend like me");
			GameWorld.Frames(300, () => FriendsList.Count > friends);
			Assert.Equal(friends + 1, FriendsList.Count);
			uint clone = FriendsList.All.Last();
			Assert.NotEqual(G.PLAYER_ID, clone);
			var remote = new RPC_GET_WORLD();
			remote.req.ticket = G.RPC_TICKET;
			remote.req.player_id = clone;
			G.self.StartCoroutine(G.self.rpc.Call(remote));
			GameWorld.Frames(300, () => remote.isDone());
			Assert.True(remote.isSuccess());
			Assert.Equal(G.self.player.xp.level, (int)remote.rsp.data.player.level);

			// A new hero's gear averages level 0: the stranger who joins him is of level 1.
			uint avg = G.self.player.combat.avg_level;
			G.self.player.combat.avg_level = 0;
			Press(panel, "Spawn Stranger");
			G.self.player.combat.avg_level = avg;
			Character morgan = G.self.units.OfType<Character>().Single(c => c.name == "Morgan");
			Assert.Equal(1, morgan.xp.level);
			Stranger.Remove(morgan);

			// Each set button dresses the hero in its set (@equip_set/debug/<label>).
			var worn = new List<DataItem>();
			G.self.player.equipment.Save(ref worn);
			foreach(string set in Enumerable.Range(1, 9).Select(n => "Set" + n).Append("battlemage_tactics"))
			{
				Press(panel, set);
				Assert.All(G.conf.Get<ProtoEquipSet>("@equip_set/debug/" + set.ToLower()).items, id => Assert.Equal(id, G.self.player.equipment.FindSlot(G.conf.Get<ProtoItem>(id).equipment_slot).item.proto_id));
			}
			G.self.player.equipment.Load(worn);

			// The hero stuns himself for a while.
			Press(panel, "Stun self");
			GameWorld.Frames(30, () => G.self.player.stat_effects.IsActive(EnumStatusEffect.STUN));
			Assert.True(G.self.player.stat_effects.IsActive(EnumStatusEffect.STUN));

			// The toggle closes it, and the game runs at full speed again.
			UIEventListener.Get(debug_btn).onClick(debug_btn);
			GameWorld.Frames(30, () => UI.Find<DebugUI>() == null);
			Assert.Null(UI.Find<DebugUI>());
			Assert.Equal(1f, G.time_scale);
			GameWorld.Frames(600, () => !G.self.player.stat_effects.IsActive(EnumStatusEffect.STUN));

			// Its restart button enters the town anew, with the HUD.
			UIEventListener.Get(debug_btn).onClick(debug_btn);
			GameWorld.Frames(60, () => UI.Find<DebugUI>() != null);
			GameWorld.Frames(2, () => false);
			Location town = G.self.curr_loc;
			Press(UI.Find<DebugUI>(), "RESTART");
			GameWorld.FramesUntil(900, () => G.self.curr_loc != town && GameWorld.InTown() && UI.Find<MainUI>() != null);
			// (its music played again on the new town's own source)
			Assert.EndsWith(Sound.MUSIC_TAG, G.self.curr_loc.audio_source.name);
			debug_btn = UI.Find<MainUI>().GetChild("btn_debug");

			// Its travel button takes the hero to the guild boss.
			UIEventListener.Get(debug_btn).onClick(debug_btn);
			GameWorld.Frames(60, () => UI.Find<DebugUI>() != null);
			GameWorld.Frames(2, () => false);
			Press(UI.Find<DebugUI>(), "Goto Guild Boss");
			GameWorld.FramesUntil(600, () => G.self.curr_loc_id == 245752417 && G.self.units.Any(u => u.is_boss));
		}
		finally
		{
			UI.Close<DebugUI>();
		}
	}
}
