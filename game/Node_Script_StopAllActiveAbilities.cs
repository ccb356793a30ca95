/*
 * Calls StopAllActive on the agent's Abilities and always succeeds.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_StopAllActiveAbilities : ScriptNode<Script_StopAllActiveAbilities> 
	{
		public override bhl.BHS execute(object agent)
		{
			Abilities abilities = (agent as GameObject).AsComponent<Abilities>();
			abilities.StopAllActive();
			return bhl.BHS.SUCCESS;
		}
	}
}
