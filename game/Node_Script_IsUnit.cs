/*
 * Returns SUCCESS only when the agent is a GameObject carrying a Unit component; any other agent,
 * including one that is not a GameObject, gets FAILURE.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_IsUnit : ScriptNode<Script_IsUnit>
    {
        public Node_Script_IsUnit() {}
        public override BHS execute(object agent)
        {
            var obj = (agent as GameObject);
            if (obj != null && obj.GetComponent<Unit>() != null)
            {
                return BHS.SUCCESS;
            }
            return BHS.FAILURE;
        }
    }
} // namespace
