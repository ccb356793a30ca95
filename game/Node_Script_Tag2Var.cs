/*
 * Stores the ntag of the resolved target's Unit in a Memory variable on the agent; it fails only
 * when the target cannot be resolved.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_Tag2Var : ScriptNode<Script_Tag2Var>
	{	

		public override bhl.BHS execute(object agent)
		{
			GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
			if (target == null)
				return bhl.BHS.FAILURE;
			
			Unit u = target.GetComponent<Unit> ();

			Memory m = (agent as GameObject).AsComponent<Memory>();

			m.Set(conf.var, new DynVal (u.ntag));

			return bhl.BHS.SUCCESS;
		}
	}
}
