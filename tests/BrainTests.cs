using game;
using UnityEngine;
using Xunit;

// A unit's brain runs a tree of the game's script steps frame by frame: a sequence that stops at
// a failing condition, a parallel branch that ends with its first finished child, and conditions
// over the unit's memory.
public class BrainTests
{
	static ScriptBase SetVar(string name, float value)
	{
		var s = new Script_SetVar();
		s.reset();
		s.target.type = EnumTargetType.SELF;
		s.name.s = name;
		s.value = value;
		return s;
	}

	static ScriptBase CheckVar(string name, EnumCompareOp op, float value)
	{
		var s = new Script_CheckVar();
		s.reset();
		s.name.s = name;
		s.op = op;
		s.value = value;
		return s;
	}

	static ScriptBase Wait(float sec)
	{
		var s = new Script_Wait();
		s.reset();
		s.sec = sec;
		return s;
	}

	static T Composite<T>(params ScriptBase[] children) where T : ScriptComposite, new()
	{
		var s = new T();
		s.reset();
		s.children.AddRange(children);
		return s;
	}

	static float Var(Unit u, string name)
	{
		return (float)u.memory.GetOr(new VarName(name), new DynVal(-1f));
	}

	[Fact]
	public void SequenceParallelAndConditionStepsRunOverFrames()
	{
		GameWorld.Ensure();
		Unit hero = G.self.player;

		// seq: a=1; paral_any(wait 0.5 s, wait 2 s then b=1); a>0 ? c=1 ; not(a==1) ? d=1
		var script = new ConfScript();
		script.reset();
		script.nodes.Add(Composite<Script_SEQ>(
			SetVar("t_a", 1),
			Composite<Script_PARAL_ANY>(
				Wait(0.5f),
				Composite<Script_SEQ>(Wait(2f), SetVar("t_b", 1))),
			Composite<Script_PRIO>(
				Composite<Script_SEQ>(CheckVar("t_a", EnumCompareOp.GT, 0), SetVar("t_c", 1)),
				SetVar("t_c", 2)),
			Composite<Script_NOT>(CheckVar("t_a", EnumCompareOp.EQ, 1)),
			SetVar("t_d", 1)));

		var node = hero.ai.Add(script);
		EngineLoop.Frame();
		Assert.Equal(1f, Var(hero, "t_a"));
		Assert.Equal(-1f, Var(hero, "t_c"));

		// The parallel branch holds the sequence for half a second, then the short wait wins and the
		// long branch is stopped before it sets b.
		GameWorld.Frames(90, () => Var(hero, "t_c") != -1f);
		Assert.Equal(1f, Var(hero, "t_c"));
		Assert.Equal(-1f, Var(hero, "t_b"));
		// The inverted condition fails, so the sequence ends there and the brain lets it go.
		Assert.Equal(-1f, Var(hero, "t_d"));
		Assert.DoesNotContain(node, hero.ai.brain.children);
		GameWorld.Frames(90, () => false);
		Assert.Equal(-1f, Var(hero, "t_b"));
	}
}
