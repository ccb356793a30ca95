/*
 * Writes the inventory value named by conf.value into the agent's Memory under conf.out_var and
 * always succeeds. The count comes from the agent's ItemsTracker, which is added once in init, so
 * repeated ticks reuse its cache.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_CountInventoryValue : ScriptNode<Script_CountInventoryValue>
	{
		ItemsTracker tracker;

		public override void init(object agent)
		{
			tracker = (agent as GameObject).AddComponentOnce<ItemsTracker>();
		}

		public override void deinit(object agent)
		{
			tracker = null;
		}

		public override BHS execute(object agent)
		{
			var val = tracker.GetInventoryValue(conf.value);

			Memory bb = agent.AsComponent<Memory>();
			bb.Set(conf.out_var, (DynVal)val);

			return BHS.SUCCESS;
		}
	}
}
