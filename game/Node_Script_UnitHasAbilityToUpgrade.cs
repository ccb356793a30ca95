/*
 * Succeeds when the unit resolved from conf.target has a gem at or above conf.min_level that can
 * be upgraded or evolved, found by a live search through its ItemsTracker. It fails when the
 * target, its components or such a gem is missing.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_UnitHasAbilityToUpgrade : ScriptNode<Script_UnitHasAbilityToUpgrade>
	{
		public override BHS execute(object agent)
		{
			GameObject entity = TargetUtils.Resolve(conf.target, agent as GameObject);
			if (entity == null)
				return BHS.FAILURE;

			ItemsTracker tracker = entity.AddComponentOnce<ItemsTracker>();
			if (tracker.IsValid() == false)
				return BHS.FAILURE;

			var item = tracker.FindUpgradableItem(conf.min_level, true);
			if (item.IsValid() == false)
				return BHS.FAILURE;

			return BHS.SUCCESS;
		}
	}
}
