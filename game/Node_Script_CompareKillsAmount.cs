/*
 * Resolves the configured unit from the agent and compares its combat kill count with conf.count,
 * using conf.op through ScriptUtils.Compare. It succeeds when the comparison holds and fails when
 * it does not or when no target resolves.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_CompareKillsAmount : ScriptNode<Script_CompareKillsAmount>
	{
		public Node_Script_CompareKillsAmount() : base()
		{
		}
		
		public override bhl.BHS execute(object agent)
		{
			// The resolved target is null-checked here.
			GameObject target = TargetUtils.Resolve (conf.unit, agent as GameObject);
			if (target == null)
				return bhl.BHS.FAILURE;

			Unit ntarget = target.GetComponent<Unit> ();
		
			bool result = ScriptUtils.Compare (ntarget.combat.kills, conf.count, conf.op);

			if (!result)
				return bhl.BHS.FAILURE;
			
			return bhl.BHS.SUCCESS;
		}
	}
}
