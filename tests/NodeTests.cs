using game;
using UnityEngine;
using Xunit;

// Script steps whose rules other steps rest on: a limit counted by one step and checked by another,
// and a temporary tweak that holds only while its branch runs.
public class NodeTests
{
	static bhl.BHS Run(ScriptBase s)
	{
		return Script.Make(s).run(G.self.player.gameObject);
	}

	static bhl.BHS AddToLimit(uint arg, int val)
	{
		var s = new Script_LimitAdd();
		s.reset();
		s.limit = EnumLimit.shop_lockbox_reroll;
		s.arg = arg;
		s.val = val;
		return Run(s);
	}

	static bool Reached(uint arg)
	{
		var s = new Script_LimitIsReached();
		s.reset();
		s.limit = EnumLimit.shop_lockbox_reroll;
		s.arg = arg;
		return Run(s) == bhl.BHS.SUCCESS;
	}

	[Fact]
	public void LimitStepsCountUpToTheMaxPerArgument()
	{
		GameWorld.Ensure();
		// The limit allows 3 a day: 2 leave it open, 5 more stop at the max, taking 1 back opens it.
		AddToLimit(9001, 2);
		Assert.False(Reached(9001));
		AddToLimit(9001, 5);
		Assert.True(Reached(9001));
		Assert.False(Reached(9002));
		AddToLimit(9001, -1);
		Assert.False(Reached(9001));
	}

	[Fact]
	public void TemporaryVulnerabilityLastsWhileItsBranchRuns()
	{
		GameWorld.Ensure();
		Unit hero = G.self.player;
		var temp = new Script_SetAbilVulnerabilityTemp();
		temp.reset();
		temp.ability_group = 77;
		temp.tweak = 0.5f;
		var wait = new Script_Wait();
		wait.reset();
		wait.sec = 0.5f;
		var seq = new Script_SEQ();
		seq.reset();
		seq.children.Add(temp);
		seq.children.Add(wait);
		var script = new ConfScript();
		script.reset();
		script.nodes.Add(seq);

		hero.ai.Add(script);
		EngineLoop.Frame();
		Assert.Equal(1.5f, hero.combat.GetAbilGroupVulnerability(77));
		GameWorld.Frames(60, () => hero.combat.GetAbilGroupVulnerability(77) != 1.5f);
		Assert.Equal(1f, hero.combat.GetAbilGroupVulnerability(77));
	}
}
