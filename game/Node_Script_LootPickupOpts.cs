/*
 * Overwrites the global Loot.pickup_opts with the configured value and succeeds.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_LootPickupOpts : ScriptNode<Script_LootPickupOpts>
	{

		public override bhl.BHS execute(object agent)
		{
			Loot.pickup_opts = conf.opts;
			return bhl.BHS.SUCCESS;
		}
	}
}
