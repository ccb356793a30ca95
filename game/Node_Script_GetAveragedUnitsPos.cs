/*
 * Computes the mean world position of units chosen by a matcher around a configured centre,
 * optionally limited to a radius and to units fully on screen. The mean is then pushed away from
 * overlapping targetable units by MakePosReachable and stored in the agent's memory under
 * conf.var. The node fails when no centre position is configured or when no unit passes the
 * filters.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_GetAveragedUnitsPos : ScriptNode<Script_GetAveragedUnitsPos>
    {
        public override BHS execute(object agent)
        {
            var self = agent.AsComponent<Unit>();
            var center_pos = Vector3.zero;

            if (conf.pos.type != EnumPositionType.NONE)
            {
                PosUtils.Apply(conf.pos, self.transform, ref center_pos);
            }
            else
            {
                return BHS.FAILURE;
            }

            var pos_sum = Vector3.zero;
            int unit_count = 0;
            var cam = G.self.wcamera;

            var units_list = ScriptUtils.GetUnitsByMatcher(self, conf.matcher);

            for (int i = 0; i < units_list.Count; i++)
            {
                var unit_to_cast = units_list[i];
                // A radius of zero or less turns the distance filter off.
                if (conf.radius > 0 && !Combat.IsAttackDistanceOk(center_pos, conf.radius, 0, unit_to_cast.combat))
                {
                    continue;
                }

                if (conf.only_in_screen_targets == 1 && !cam.IsFullyInBounds(unit_to_cast))
                {
                    continue;
                }

                pos_sum += unit_to_cast.transform.position;
                unit_count++;
            }

            if (unit_count == 0)
            {
                return BHS.FAILURE;
            }

            // Example: units at x=2 and x=6 give a sum of 8 over a count of 2, so the average is
            // x=4.
            var average_pos = pos_sum / unit_count;

            self.memory.Set(conf.var, MakePosReachable(self, average_pos));

            return BHS.SUCCESS;
        }

        /// <summary>
        /// For each targetable unit whose sphere overlaps a sphere of the agent's radius at the
        /// original pos, moves the result one unit-radius further along the agent-to-pos direction.
        /// Overlaps add up: two overlapping units of radius 1 push it 2 along that line.
        /// </summary>
        private Vector3 MakePosReachable(Unit self, Vector3 pos)
        {
            var result = pos;
            var from_me_dir = (pos - self.transform.position).normalized;
            for (int i = 0; i < G.self.units.Count; i++)
            {
                var unit = G.self.units[i];
                if (!unit.can_be_target)
                {
                    continue;
                }
                if (!Collision.TestSpheres(pos, self.combat.radius, unit.transform.position, unit.combat.radius))
                {
                    continue;
                }

                result += from_me_dir.normalized * unit.combat.radius;
            }

            return result;
        }
    }
}
