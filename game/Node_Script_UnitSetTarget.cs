/*
 * Sets the agent's combat target to the unit resolved from the configured target and clears the
 * agent's go-to position. It fails without any change when nothing resolves.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_UnitSetTarget : ScriptNode<Script_UnitSetTarget>
    {
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            var tgt = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (tgt == null)
            {
                return BHS.FAILURE;
            }

            u.combat.target = tgt.GetComponent<Unit>();
            u.UnsetGoPos();

            return BHS.SUCCESS;
        }
    }
}
