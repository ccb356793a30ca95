/*
 * Condition node that returns SUCCESS when the agent Unit's IsTapped is true and FAILURE
 * otherwise, without changing any state.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_IsTapped : ScriptNode<Script_IsTapped>
    {
        public Node_Script_IsTapped() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (!u.IsTapped())
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
