using System.Linq;
using game;
using UnityEngine;
using Xunit;

// A location entered from the start runs its fight by the game's own rules: the units' brains find
// targets, walk up and hit, the goblins die and leave gold, swords and experience, the hero picks the loot up
// and the location is won.
public class FightTests
{
	static bool Over()
	{
		return UI.Find<VictoryUI>() != null || UI.Find<DefeatUI>() != null;
	}

	[Fact]
	public void TheGoblinCampIsFoughtToVictoryAndItsLootPickedUp()
	{
		GameWorld.Ensure();
		Assert.True(GameWorld.InTown(), "the start did not reach the town");
		Character hero = G.self.player;
		uint gold = hero.inventory.GetTotalAmount((uint)EnumStock.GOLD);
		int level = hero.xp.level;
		uint xp = hero.xp.current;

		uint camp = G.conf.ValidID("@location/arena/first");
		G.self.TryGoToLocation(camp);
		GameWorld.Frames(600, () => G.self.curr_loc_id == camp && G.self.units.Count(u => u.ntag == 1) == 2);
		Assert.Equal(camp, G.self.curr_loc_id);
		var goblins = G.self.units.Where(u => u.ntag == 1).ToList();
		Assert.Equal(2, goblins.Count);
		Vector3 start = goblins[0].transform.position;

		// Both sides close in and trade blows until one side is gone.
		bool walked = false, hurt = false;
		GameWorld.Frames(3000, () => {
			walked |= (goblins[0].transform.position - start).sqrMagnitude > 0.25f;
			hurt |= hero.combat.HP < hero.combat.HP_MAX;
			return Over();
		});
		Assert.True(walked, "the goblins did not walk up to the hero");
		Assert.True(hurt, "the goblins did not hit the hero");
		Assert.NotNull(UI.Find<VictoryUI>());
		Assert.DoesNotContain(G.self.units, u => u.ntag == 1);
		Assert.Equal(2u, hero.combat.kills);

		// Each goblin gave 30 experience (a new hero needs 100 to leave level 1).
		Assert.Equal(level, hero.xp.level);
		Assert.Equal(xp + 60, hero.xp.current);

		// Their gold and swords lie on the ground until the hero picks them up.
		uint swords = hero.inventory.GetTotalAmount(G.conf.ValidID("@item/weapon/sword_1"));
		GameWorld.Frames(120, () => G.self.loots.Count(l => l.is_interactive) >= 4);
		var drops = G.self.loots.Where(l => l.is_interactive).ToList();
		uint dropped_gold = 0;
		foreach(var l in drops)
			if(l.item.proto_id == (uint)EnumStock.GOLD)
				dropped_gold += (uint)l.item.amount;
		Assert.True(dropped_gold >= 20, "the goblins dropped too little gold: " + dropped_gold);
		foreach(var l in drops)
			Assert.True(Loot.Collect(l));
		Assert.Equal(gold + dropped_gold, hero.inventory.GetTotalAmount((uint)EnumStock.GOLD));
		Assert.Equal(swords + 2, hero.inventory.GetTotalAmount(G.conf.ValidID("@item/weapon/sword_1")));
	}
}
