/*
 * Calls SetFlags with +1 on init and reverses it with -1 on deinit. execute stays RUNNING in
 * between, so the flags last exactly as long as the node is active.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_ChangeFlagsGuard : ScriptNode<Script_ChangeFlagsGuard>
    {
        public Node_Script_ChangeFlagsGuard() {}
        public override void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.SetFlags(conf.flags, 1);
        }
        public override void deinit(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.SetFlags(conf.flags, -1);
        }
        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
} // namespace
