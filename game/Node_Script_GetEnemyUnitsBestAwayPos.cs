/*
 * Picks a ground point in the camera view that lies as far as possible from the visible enemies,
 * and stores it in the agent's memory. It samples a 5x5 grid of viewport points and snaps each one
 * to navigable ground. Each point is scored by its summed distance to every targetable enemy that
 * is fully inside the camera bounds.
 */
namespace game {
    using System;
    using UnityEngine;
    
    public class Node_Script_GetEnemyUnitsBestAwayPos : ScriptNode<Script_GetEnemyUnitsBestAwayPos> {
        
        const float CAM_BORDER_THRESHOLD = 0.2f;
        const int GRID_X = 5;
        const int GRID_Y = 5;
        /// <summary>
        /// Must stay equal to GRID_X * GRID_Y.
        /// </summary>
        const int POINTS_COUNT = 25; // GRID_X * GRID_Y
        const float STEP_X = 0.25f;
        const float STEP_Y = 0.25f;

        public Vector3 CalcPoint(int i) {
            // Example: i = 7 gives xi 2 and yi 1, which is viewport point (0.5, 0.25).
            var xi = i % GRID_X;
            var yi = i / GRID_X;
            return CalcPoint(STEP_X * xi, STEP_Y * yi);
        }
        
        public Vector3 CalcPoint(float x, float y) 
        {
            // Keeps points 0.2 away from each screen edge, so grid steps of 0 and 1.0 land on 0.2
            // and 0.8.
            x = Mathf.Clamp(x, CAM_BORDER_THRESHOLD, 1f - CAM_BORDER_THRESHOLD);
            y = Mathf.Clamp(y, CAM_BORDER_THRESHOLD, 1f - CAM_BORDER_THRESHOLD);
            var point = new Vector3(x, y, 1f);
            return G.self.wcamera.ViewportPointToGround(point);
        }

        public float CalcEnemyUnitsDistance(Unit agent_unit, Vector3 point) 
        {
            float sum_distance = 0f;
            for (int i = 0; i < G.self.units.Count; i++) {
                var unit = G.self.units[i];
                if (IsUnitSuitable(agent_unit, unit))
                {
                    var dist = Vector3.Distance(point, unit.transform.position);
                    sum_distance += dist;
                }
            }
            return sum_distance;
        }

        bool IsUnitSuitable(Unit agent_unit, Unit unit)
        {
            if (unit.can_be_target && Combat.IsEnemy(agent_unit.party, unit.party) && G.self.wcamera.IsFullyInBounds(unit))
            {
                return true;
            }
            return false;
        }
        
        public override bhl.BHS execute(object agent) {
            var agent_unit = agent.AsComponent<Unit>();
            var max_dist_sum = 0f;
            // Starts from a random grid point. With no suitable enemies every sum is 0, which is
            // never above max_dist_sum, so this random point is the one stored.
            var farthest_pos = PosUtils.CapNavPosition(CalcPoint(UnityEngine.Random.Range(0, POINTS_COUNT)), agent_unit.nav_tags_bits);
            for (int i = 0; i < POINTS_COUNT; i++) {
                var pos = PosUtils.CapNavPosition(CalcPoint(i), agent_unit.nav_tags_bits);
                var dist_sum = CalcEnemyUnitsDistance(agent_unit, pos);
                // The comparison is strictly greater, so on a tie the earlier grid point wins.
                if (dist_sum > max_dist_sum) {
                    farthest_pos = pos;
                    max_dist_sum = dist_sum;
                }
            }
            agent_unit.memory.Set(conf.var, farthest_pos);
            return bhl.BHS.SUCCESS;
        }
    }
}
