/*
 * Succeeds when the resolved target has the ability active or still has running scripts for it. It
 * fails when the target cannot be resolved or neither condition holds.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_IsAbilityRunning : ScriptNode<Script_IsAbilityRunning> 
	{
		public override bhl.BHS execute(object agent)
		{
			GameObject target = TargetUtils.Resolve (conf.target, agent as GameObject);

			if (target == null)
				return bhl.BHS.FAILURE;

			Abilities target_abilities = target.AsComponent<Abilities>();

			if (target_abilities.FindActive (conf.ability) != null)
				return bhl.BHS.SUCCESS;
			
			if (target_abilities.GetRunningScriptsCount(conf.ability) > 0)
				return bhl.BHS.SUCCESS;

			return bhl.BHS.FAILURE;
		}
	}
}
