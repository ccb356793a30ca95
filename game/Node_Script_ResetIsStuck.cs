/*
 * Calls ResetIsStuck on the agent Unit once, when the node is initialised.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_ResetIsStuck : ScriptNode<Script_ResetIsStuck>
    {
        public Node_Script_ResetIsStuck() {}
        public override void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.ResetIsStuck();
        }
    }
} // namespace
