/*
 * Gives the 'to' unit a combat target copied from the 'from' unit, falling back to the 'to' unit's
 * own FindTarget when 'from' has none. Both units are resolved relative to the agent, and any
 * missing object, Unit component or final target yields FAILURE.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_CopyUnitTarget : ScriptNode<Script_CopyUnitTarget>
    {
        public Node_Script_CopyUnitTarget() {}
        public override BHS execute(object agent)
        {
            var to_go = TargetUtils.Resolve(conf.to, agent as GameObject);
            if (to_go == null)
            {
                return BHS.FAILURE;
            }
            var to = to_go.AsComponent<Unit>();
            if (to == null)
            {
                return BHS.FAILURE;
            }
            var cur_target = to.combat.target;
            var from_go = TargetUtils.Resolve(conf.from, agent as GameObject);
            if (from_go == null)
            {
                return BHS.FAILURE;
            }
            var from = from_go.AsComponent<Unit>();
            if (from == null)
            {
                return BHS.FAILURE;
            }
            var target = from.combat.target;
            if (target == null)
            {
                target = to.combat.FindTarget();
            }
            if (target == null)
            {
                return BHS.FAILURE;
            }
            // Choosing the target the unit already has counts as SUCCESS and skips both the screen
            // check and UnsetGoPos.
            if (target == cur_target)
            {
                return BHS.SUCCESS;
            }
            // With screen_check set, both the 'to' unit and the new target must be at least partly
            // inside the world camera's bounds, or the target is left unchanged.
            if (to.combat.screen_check)
            {
                if (!G.self.wcamera.IsPartiallyInBounds(to) || !G.self.wcamera.IsPartiallyInBounds(target))
                {
                    return BHS.FAILURE;
                }
            }
            to.combat.target = target;
            to.UnsetGoPos();
            return BHS.SUCCESS;
        }
    }
} // namespace
