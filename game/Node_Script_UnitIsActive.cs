using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Condition node that returns SUCCESS when the agent Unit's is_active is set and FAILURE
    /// otherwise, changing no state.
    /// </summary>
    public class Node_Script_UnitIsActive : ScriptNode<Script_UnitIsActive>
    {
        public Node_Script_UnitIsActive() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (!u.is_active)
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
