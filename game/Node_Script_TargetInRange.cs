/*
 * Condition that succeeds when the agent's combat search finds a target, the agent's own screen
 * rect scaled by unit_bounds_scale is at least partly visible, and the target is within attack
 * distance.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_TargetInRange : ScriptNode<Script_TargetInRange>
    {
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            var target = unit.combat.FindTarget(null);

            var unit_rect = G.self.wcamera.GetScreenRect(unit.GetBounds());
            var rect_size = unit_rect.size * conf.unit_bounds_scale;
            if (target == null || !G.self.wcamera.IsPartiallyInBounds(unit_rect.center, rect_size))
            {
                return BHS.FAILURE;
            }
            
            // A positive conf.range checks range and range_min from the agent's position.
            // Otherwise the two combat units' own attack distance decides.
            if (conf.range > 0)
            {
                if (!Combat.IsAttackDistanceOk(unit.transform.position, conf.range, conf.range_min, target.combat))
                {
                    return BHS.FAILURE;
                }
            }
            else
            {
                if (!Combat.IsAttackDistanceOk(unit.combat, target.combat))
                {
                    return BHS.FAILURE;
                }
            }

            return BHS.SUCCESS;
        }
    }
}
