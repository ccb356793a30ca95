/*
 * Loop node where child 0 is the condition and child 1 the body. Each tick reruns the condition.
 * On failure, both children are stopped and the node succeeds; otherwise the body runs and the
 * node reports RUNNING.
 */
using bhl;

namespace game
{
    public class WhileNode : BehaviorTreeInternalNode
    {
        public override void init(object agent)
        {
        }

        public override BHS execute(object agent)
        {
            var cond_res = children[0].run(agent);
            if (cond_res == BHS.FAILURE)
            {
                children[0].stop(agent);
                children[1].stop(agent);
                return BHS.SUCCESS;
            }
            // Children that finished are stopped so the next tick starts them afresh.
            if (cond_res != BHS.RUNNING) children[0].stop(agent);

            var loop_res = children[1].run(agent);
            if (loop_res != BHS.RUNNING) children[1].stop(agent);
            return BHS.RUNNING;
        }
    }
}
