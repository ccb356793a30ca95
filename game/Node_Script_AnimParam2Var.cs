/*
 * Copies an Animator float parameter into a Memory variable on the agent every tick and keeps
 * running. In mode 1 the stored value can only rise, and in mode -1 it can only fall; any other
 * mode copies the raw value.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_AnimParam2Var : ScriptNode<Script_AnimParam2Var>
	{
		float	val;
		float prev_value;

		public Node_Script_AnimParam2Var() : base()
		{
		}

		public override void init(object agent) 
		{
			Animator anim = (agent as GameObject).AsComponent<Animator>();

			// Seeds prev_value from the value at start, so the first tick's clamp compares against
			// the real starting value rather than zero.
			float p = anim.GetFloat(conf.name);
			prev_value = p;
		}
		
		public override bhl.BHS execute(object agent)
		{
			Animator anim = (agent as GameObject).AsComponent<Animator>();

			float p = anim.GetFloat(conf.name);
			val = p;

			//allows to make transition from 1 to 0
			if (conf.mode == 1)
				val = val > prev_value ? val : prev_value;
			else if (conf.mode == -1)
				val = val < prev_value ? val : prev_value;

			Memory m = (agent as GameObject).AsComponent<Memory>();
			m.Set(conf.var, new DynVal (val));

			// The clamped value is the one carried forward, so in mode 1, starting at 0.3,
			// readings 0.3, 0.8 and 0.5 store 0.3, 0.8 and 0.8.
			prev_value = val;

			return bhl.BHS.RUNNING;
		}
		
		public override string inspect(object agent)
		{
			return "(" + val + ":" + val + ")";
		}
	}
}
