/*
 * A condition that searches the crafting, ability-upgrade or mana-drain queue selected by
 * conf.type for the first job whose product matches conf.spec. On a match it stores the job's
 * 1-based position in Memory and succeeds, so a match at jobs[0] stores 1. It fails and writes
 * nothing when the type has no queue, the queue is upgrading or no job matches.
 */
using bhl;
using UnityEngine;
using System;

namespace game
{
	public class Node_Script_FindJob : ScriptNode<Script_FindJob>
	{
		CraftProduction prod;

		CraftProduction GetProd()
		{
			if (conf.type == EnumItemList.CRAFTING)
				return G.self.player.craft_prod;

			if (conf.type == EnumItemList.ABILITY_UPGRADE)
				return G.self.player.ability_upgrade_prod;

			if (conf.type == EnumItemList.MANA_DRAIN)
				return G.self.player.mana_drain_prod;

			return null;
		}

		bool FindJob(object agent)
		{
			if (prod == null || prod.is_upgrading)
				return false;

			Memory bb = agent.AsComponent<Memory>();
			for (int i = 0; i < prod.jobs.Count; ++i)
			{
				CraftJob job = prod.jobs[i];
				if (CraftIngredient.ItemMatchSpec(job.product, conf.spec))
				{
					bb.Set(conf.out_var, (DynVal)(i + 1)); //0 is used as 'not found'
					return true;
				}
			}

			return false;
		}

		public override void init(object agent)
		{
			// The queue is chosen once per run, in init, rather than on every tick.
			prod = GetProd();
		}

		public override BHS execute(object agent)
		{
			if (FindJob(agent) == false)
				return BHS.FAILURE;

			return BHS.SUCCESS;
		}
	}
}
