/*
 * Condition that resolves the configured target and succeeds only when that unit's combat target
 * is the agent itself. An unresolved target fails.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_TargetIsMe : ScriptNode<Script_TargetIsMe>
    {
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            var target = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (target == null)
            {
                return BHS.FAILURE;
            }

            if (target.GetComponent<Unit>().combat.target != unit)
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
}
