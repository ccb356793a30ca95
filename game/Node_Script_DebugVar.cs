/*
 * Looks up the agent's Memory component, then returns SUCCESS on every execution without changing
 * anything.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_DebugVar : ScriptNode<Script_DebugVar>
    {
        public Node_Script_DebugVar() {}
        public override BHS execute(object agent)
        {
            var mem = agent.AsComponent<Memory>();
            return BHS.SUCCESS;
        }
    }
} // namespace
