/*
 * Condition node that returns SUCCESS when the agent Unit's CheckFlags accepts the configured
 * flags and FAILURE otherwise; it changes no state.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_CheckFlags : ScriptNode<Script_CheckFlags>
    {
        public Node_Script_CheckFlags() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (!u.CheckFlags(conf.flags))
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
