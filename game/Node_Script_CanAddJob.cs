/*
 * A behaviour-tree condition that succeeds when the production queue chosen by conf.type can
 * accept a new job. The potion and mana-drain queues must also not be upgrading, and any other
 * list type fails.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_CanAddJob : ScriptNode<Script_CanAddJob>
	{
		bool SlotExists()
		{
			if (conf.type == EnumItemList.POTION_CRAFT)
				return G.self.player.potion_prod.CanAddNewJob() && G.self.player.potion_prod.is_upgrading == false;

			if (conf.type == EnumItemList.CRAFTING)
				return G.self.player.craft_prod.CanAddNewJob();

			if (conf.type == EnumItemList.ABILITY_UPGRADE)
				return G.self.player.ability_upgrade_prod.CanAddNewJob();

			if (conf.type == EnumItemList.MANA_DRAIN)
				return G.self.player.mana_drain_prod.CanAddNewJob() && G.self.player.mana_drain_prod.is_upgrading == false;

			return false;
		}

		public override BHS execute(object agent)
		{
			if (SlotExists() == false)
				return BHS.FAILURE;

			return BHS.SUCCESS;
		}
	}
}
