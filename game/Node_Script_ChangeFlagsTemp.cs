/*
 * Applies the configured flags with +1 when the node starts and undoes them with -1 in defer, so
 * each init is paired with one reversal.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_ChangeFlagsTemp : ScriptNode<Script_ChangeFlagsTemp>
    {
        public Node_Script_ChangeFlagsTemp() {}
        public override void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.SetFlags(conf.flags, 1);
        }
        public override void defer(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.SetFlags(conf.flags, -1);
        }
    }
} // namespace
