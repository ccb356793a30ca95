/*
 * Succeeds when the agent's ItemsTracker cache holds a non-gem upgrade candidate at
 * conf.min_level. The first tick for a level registers it and fails, and the answer appears after
 * the tracker's next LateUpdate.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_UnitHasEnoughItemsToUpgradeSomething : ScriptNode<Script_UnitHasEnoughItemsToUpgradeSomething>
	{
		ItemsTracker tracker;

		public override void init(object agent)
		{
			GameObject entity = agent as GameObject;
			tracker = entity.AddComponentOnce<ItemsTracker>();
		}

		public override BHS execute(object agent)
		{
			if (tracker.GetItem(conf.min_level).IsEmpty() == false)
				return BHS.SUCCESS;

			return BHS.FAILURE;
		}
	}
}
