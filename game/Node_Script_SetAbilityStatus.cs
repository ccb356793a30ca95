/*
 * Passes the configured ability and status to the agent's Abilities.SetAbilityStatus and always
 * succeeds.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_SetAbilityStatus : ScriptNode<Script_SetAbilityStatus> 
	{
		public override bhl.BHS execute(object agent)
		{
			Abilities abilities = (agent as GameObject).AsComponent<Abilities>();
			abilities.SetAbilityStatus(conf.ability, conf.status);
			return bhl.BHS.SUCCESS;
		}
	}
}
