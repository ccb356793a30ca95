/*
 * Condition node that returns SUCCESS when the agent Unit's IsStuck is true and FAILURE otherwise,
 * without changing any state.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_IsStuck : ScriptNode<Script_IsStuck>
    {
        public Node_Script_IsStuck() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (!u.IsStuck())
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
