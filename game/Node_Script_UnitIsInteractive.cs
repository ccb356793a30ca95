using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Condition node that returns SUCCESS when the agent Unit's is_interactive is set and FAILURE
    /// otherwise, changing no state.
    /// </summary>
    public class Node_Script_UnitIsInteractive : ScriptNode<Script_UnitIsInteractive>
    {
        public Node_Script_UnitIsInteractive() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (!u.is_interactive)
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
