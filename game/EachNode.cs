/*
 * Behavior tree node that runs its children one after another, ignoring whether each succeeds or
 * fails, and succeeds after the last one finishes.
 */
using bhl;

namespace game
{
    public class EachNode : BehaviorTreeInternalNode
    {
        /// <summary>
        /// -1 means not started. Otherwise this is the index of the current child, kept across
        /// ticks.
        /// </summary>
        private int curr_pos = -1;

        public override void init(object agent)
        {
            curr_pos = -1;
        }

        public override BHS execute(object agent)
        {
            if (children.Count == 0) return BHS.SUCCESS;
            if (curr_pos == -1) curr_pos = 0;

            while (true)
            {
                BHS child_res = children[curr_pos].run(agent);
                // A running child ends this tick, and the next tick resumes at the same child.
                if (child_res == BHS.RUNNING)
                {
                    return BHS.RUNNING;
                }
                ++curr_pos;
                if (curr_pos == children.Count)
                {
                    return BHS.SUCCESS;
                }
                continue;
            }
        }
    }
}
