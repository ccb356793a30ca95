/*
 * Sets the kills counter of the unit resolved from conf.unit back to zero, so later kill
 * comparisons count from this point.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_ResetKillsAmount : ScriptNode<Script_ResetKillsAmount>
	{
		public Node_Script_ResetKillsAmount() : base()
		{
		}
		
		public override bhl.BHS execute(object agent)
		{
			GameObject target = TargetUtils.Resolve(conf.unit, agent as GameObject);
			Unit ntarget = target.GetComponent<Unit>();

			ntarget.combat.kills = 0;
			
			return bhl.BHS.SUCCESS;
		}
	}
}
