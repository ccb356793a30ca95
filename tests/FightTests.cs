using System.Linq;
using game;
using UnityEngine;
using Xunit;

// A location entered from the start runs its fight by the game's own rules: the units' brains find
// targets, walk up and hit, the goblins die and leave gold, swords and experience, the location is
// won and the hero picks the loot up.
public class FightTests
{
	static bool Over()
	{
		return UI.Find<VictoryUI>() != null || UI.Find<DefeatUI>() != null;
	}

	// The experience gathered since level 1.
	static long TotalXp(XP xp)
	{
		long total = xp.current;
		for(uint l = 1; l < xp.level; l++)
			total += (long)XP.FindLevelConfig(l).xp_delta;
		return total;
	}

	[Fact]
	public void TheGoblinCampIsFoughtToVictoryAndItsLootPickedUp()
	{
		GameWorld.Ensure();
		Assert.True(GameWorld.InTown(), "the start did not reach the town");
		Character hero = G.self.player;
		uint gold = hero.inventory.GetTotalAmount((uint)EnumStock.GOLD);
		long xp = TotalXp(hero.xp);
		uint kills = hero.combat.kills;

		uint camp = G.conf.ValidID("@location/arena/first");
		G.self.TryGoToLocation(camp);
		GameWorld.Frames(600, () => G.self.curr_loc_id == camp && G.self.units.Count(u => u.ntag == 1) == 2);
		Assert.Equal(camp, G.self.curr_loc_id);
		var goblins = G.self.units.Where(u => u.ntag == 1).ToList();
		Assert.Equal(2, goblins.Count);
		Vector3 start = goblins[0].transform.position;

		// Both sides close in and trade blows until one side is gone.
		bool walked = false, hurt = false;
		// Each pile of gold that falls, counted once.
		var gold_drops = new System.Collections.Generic.Dictionary<Loot, uint>();
		System.Func<bool> count_gold = () => {
			foreach(var l in G.self.loots)
				if(l.is_interactive && l.item.proto_id == (uint)EnumStock.GOLD && !gold_drops.ContainsKey(l))
					gold_drops[l] = (uint)l.item.amount;
			return false;
		};
		GameWorld.Frames(3000, () => {
			walked |= (goblins[0].transform.position - start).sqrMagnitude > 0.25f;
			hurt |= hero.combat.HP < hero.combat.HP_MAX;
			count_gold();
			return Over();
		});
		Assert.True(walked, "the goblins did not walk up to the hero");
		Assert.True(hurt, "the goblins did not hit the hero");
		Assert.True(UI.Find<VictoryUI>() != null, "no victory: defeat " + (UI.Find<DefeatUI>() != null) + ", hero's hit points " + hero.combat.HP);
		// The last one fades away (UnitDie) and leaves the world.
		GameWorld.Frames(60, () => count_gold() || !G.self.units.Any(u => u.ntag == 1));
		Assert.DoesNotContain(G.self.units, u => u.ntag == 1);
		Assert.Equal(kills + 2, hero.combat.kills);

		// Each goblin gave 30 experience (other tests' fights may have raised the hero's level).
		Assert.Equal(xp + 60, TotalXp(hero.xp));

		// Their gold is picked up by itself once the location is won; their swords lie on the ground
		// until the hero picks them up.
		uint sword = G.conf.ValidID("@item/weapon/sword_1");
		uint swords = hero.inventory.GetTotalAmount(sword);
		GameWorld.Frames(30, count_gold);
		uint dropped_gold = (uint)gold_drops.Values.Sum(a => (long)a);
		GameWorld.Frames(300, () => !G.self.loots.Any(l => l.is_interactive && l.item.proto_id == (uint)EnumStock.GOLD)
			&& G.self.loots.Count(l => l.is_interactive && l.item.proto_id == sword) == 2);
		uint got_gold = hero.inventory.GetTotalAmount((uint)EnumStock.GOLD) - gold;
		Assert.Equal(dropped_gold, got_gold);
		Assert.True(got_gold >= 20, "the goblins dropped too little gold: " + got_gold);
		var drops = G.self.loots.Where(l => l.is_interactive).ToList();
		Assert.Equal(2, drops.Count);
		foreach(var l in drops)
		{
			Assert.Equal(sword, l.item.proto_id);
			Assert.True(Loot.Collect(l));
		}
		Assert.Equal(swords + 2, hero.inventory.GetTotalAmount(sword));
	}

	// A unit's tweak that only eases a status effect (its immunity time left unset, -1) leaves him
	// open to it; only a tweak marked immune shuts it out.
	[Fact]
	public void ATweakThatOnlyEasesAStunLeavesTheUnitOpenToIt()
	{
		GameWorld.Ensure();
		Character hero = G.self.player;
		StatusEffects effects = hero.stat_effects;
		try
		{
			effects.SetTweaks(new[] { new ConfStatusEffectTweak { effect = EnumStatusEffect.STUN, reduction = 0.5f } });
			Assert.Equal(StatusEffectResult.OK, effects.Apply(EnumStatusEffect.STUN, 1f));
			effects.Stop(EnumStatusEffect.STUN);
			effects.ResetImmunity(EnumStatusEffect.STUN);
			effects.SetTweaks(new[] { new ConfStatusEffectTweak { effect = EnumStatusEffect.STUN, immune = 1 } });
			Assert.Equal(StatusEffectResult.IMMUNE, effects.Apply(EnumStatusEffect.STUN, 1f));
		}
		finally
		{
			effects.Stop(EnumStatusEffect.STUN);
			effects.ResetImmunity(EnumStatusEffect.STUN);
			effects.SetTweaks(hero.proto.status_effect_tweaks);
		}
	}

	// A unit's script step that lacks what it needs fails and writes nothing: a push along a pusher
	// with no pusher set, the position of a unit by id or by tag that no unit has, the screen's edge
	// with no walkable ground near.
	[Fact]
	public void AScriptStepWithoutItsUnitOrGroundFailsAndWritesNothing()
	{
		GameWorld.Ensure();
		GameObject hero = G.self.player.gameObject;
		var push = new Node_Script_CalcPushPos();
		push.SetConfig(new Script_CalcPushPos());
		push.conf.reset();
		push.conf.var.s = "t_push";
		Assert.Equal(bhl.BHS.FAILURE, push.execute(hero));
		Assert.False(G.self.player.memory.TryGet("t_push", out _));

		G.self.player.memory.Set("t_unit", -1f);
		var pos = new Node_Script_Pos2Var();
		pos.SetConfig(new Script_Pos2Var());
		pos.conf.reset();
		pos.conf.var.s = "t_pos";
		pos.conf.pos.type = EnumPositionType.UNIT_ID;
		pos.conf.pos.var.s = "t_unit";
		Assert.Equal(bhl.BHS.FAILURE, pos.execute(hero));
		pos.conf.pos.type = EnumPositionType.UNIT_TAG;
		pos.conf.pos.val = 999;
		Assert.Equal(bhl.BHS.FAILURE, pos.execute(hero));
		Assert.False(G.self.player.memory.TryGet("t_pos", out _));

		var edge = new Node_Script_GetNearestOffscreenPos();
		edge.SetConfig(new Script_GetNearestOffscreenPos());
		edge.conf.reset();
		edge.conf.var.s = "t_edge";
		var walkable = G.self.grid_graph.nodes.Where(n => n.Walkable).ToList();
		walkable.ForEach(n => n.Walkable = false);
		try
		{
			Assert.Equal(bhl.BHS.FAILURE, edge.execute(hero));
		}
		finally
		{
			walkable.ForEach(n => n.Walkable = true);
		}
		Assert.Equal(bhl.BHS.SUCCESS, edge.execute(hero));
	}

	static SkinnedMeshRenderer Part(GameObject character, string name, string texture)
	{
		var smr = new GameObject(name).AddComponent<SkinnedMeshRenderer>();
		smr.transform.parent = character.transform;
		smr.sharedMesh = new Mesh { vertices = new Vector3[3], boneWeights = new BoneWeight[3] };
		smr.bones = new Transform[] { character.transform.Find("bone") };
		smr.material = new Material(Shader.Find("Diffuse"));
		smr.material.mainTexture = new Texture2D(2, 2) { name = texture };
		return smr;
	}

	// A character's parts are drawn as one mesh a texture (CharacterCombiner): armour of another
	// texture put on takes the combined child the old armour's texture left.
	[Fact]
	public void ACharactersPartsStayCombinedWhenArmourOfAnotherTextureIsPutOn()
	{
		var character = new GameObject("character");
		new GameObject("bone").transform.parent = character.transform;
		foreach(string name in new[] { "combined0", "combined1" })
			new GameObject(name).transform.parent = character.transform;
		Part(character, "main_body", "body");
		SkinnedMeshRenderer armour = Part(character, "armour", "armour_1");
		var combiner = character.AddComponent<CharacterCombiner>();
		combiner.Rebuild();
		armour.enabled = false;
		Part(character, "armour_2", "armour_2");
		combiner.Rebuild();
		var drawn = character.GetComponentsInChildren<SkinnedMeshRenderer>().Where(r => r.gameObject.activeInHierarchy);
		Assert.Equal(new[] { "armour_2", "body" }, drawn.Select(r => r.material.mainTexture.name).OrderBy(n => n));
		Object.Destroy(character);
	}
}
