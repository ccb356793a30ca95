/*
 * Stops the configured active ability on the agent; config flags equal to 1 turn on the cooldown
 * reset and the modifier reset.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_StopAbility : ScriptNode<Script_StopAbility> 
	{
		public override bhl.BHS execute(object agent)
		{
			Abilities abilities = (agent as GameObject).AsComponent<Abilities>();
			abilities.StopActive(conf.ability, conf.force_reset_cooldown == 1, conf.force_reset_mods == 1);
			return bhl.BHS.SUCCESS;
		}
	}
}
