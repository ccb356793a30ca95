/*
 * Succeeds only when the agent has an active instance of the configured ability and that
 * instance's is_autopilot flag is set; otherwise it fails.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_ActiveAbilityIsAutopilot : ScriptNode<Script_ActiveAbilityIsAutopilot> 
	{
		public override bhl.BHS execute(object agent)
		{
			Abilities abilities = (agent as GameObject).AsComponent<Abilities>();

			if (abilities.FindActive(conf.ability) == null)
				return bhl.BHS.FAILURE;

			return abilities.FindActive(conf.ability).is_autopilot ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
		}
	}
}
