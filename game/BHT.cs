/*
 * Builds behavior tree nodes. PRIO and UNTIL_FAILURE add the given children to a new composite in
 * argument order. SUCCESS and FAILURE return a fresh constant-result leaf on each call.
 */
using bhl;

namespace game
{
	public static class BHT
	{
		public static BehaviorTreeNode UNTIL_FAILURE(params BehaviorTreeNode[] list)
		{
			// The composite is told to watch its children for BHS.FAILURE.
			var interNode = new MonitorFailureNode(BHS.FAILURE);
			for (int i = 0; i < list.Length; ++i)
				interNode.addChild(list[i]);
			return interNode;
		}

		public static BehaviorTreeNode PRIO(params BehaviorTreeNode[] list)
		{
			var interNode = new PriorityNode();
			for (int i = 0; i < list.Length; ++i)
				interNode.addChild(list[i]);
			return interNode;
		}

		public static BehaviorTreeNode SUCCESS()
		{
			var rNode = new AlwaysSuccess();
			return rNode;
		}

		public static BehaviorTreeNode FAILURE()
		{
			var rNode = new AlwaysFailure();
			return rNode;
		}
	}
}
