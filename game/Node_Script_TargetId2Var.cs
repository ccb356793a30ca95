/*
 * Stores the instance ID of the resolved target's Unit in the agent's Memory. This is the same
 * kind of ID that WaitForUnitGone compares units against.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_TargetId2Var : ScriptNode<Script_TargetId2Var>
	{	

		public override bhl.BHS execute(object agent)
		{
			GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
			if (target == null)
				return bhl.BHS.FAILURE;
			
			Unit u = target.GetComponent<Unit> ();

			Memory m = (agent as GameObject).AsComponent<Memory>();

			m.Set(conf.var, new DynVal (u.GetInstanceID()));

			return bhl.BHS.SUCCESS;
		}
	}
}
