/*
 * Resolves the configured target relative to the agent's unit game object and clears that object's
 * combat target. It fails only when no object resolves, and otherwise succeeds.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_ClearTarget : ScriptNode<Script_ClearTarget>
    {
        public Node_Script_ClearTarget() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            var go = TargetUtils.Resolve(conf.target, u.gameObject);
            if(go == null)
              return BHS.FAILURE;
            var combat_unit = go.GetComponent<CombatUnit>();
            combat_unit.target = null;
            return BHS.SUCCESS;
        }
    }
} // namespace
