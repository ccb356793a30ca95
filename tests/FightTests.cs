using System.Linq;
using game;
using UnityEngine;
using Xunit;

// A location entered from the start runs its fight by the game's own rules: the units' brains find
// targets, walk up and hit, the goblins die and leave gold and experience, the hero picks the gold up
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

		// Each goblin gave 30 experience: 60 takes the hero past level 1 (50).
		Assert.Equal(level + 1, hero.xp.level);
		Assert.Equal(xp + 60 - 50, hero.xp.current);

		// Their gold lies on the ground until the hero picks it up.
		GameWorld.Frames(120, () => G.self.loots.Count(l => l.is_interactive) >= 2);
		var drops = G.self.loots.Where(l => l.is_interactive).ToList();
		Assert.True(drops.Count >= 2, "the goblins dropped no loot");
		foreach(var l in drops)
			Assert.True(Loot.Collect(l));
		uint picked = hero.inventory.GetTotalAmount((uint)EnumStock.GOLD) - gold;
		Assert.InRange(picked, 20u, 40u);
	}
}
