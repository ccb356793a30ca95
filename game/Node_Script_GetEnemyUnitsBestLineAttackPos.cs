/*
 * Chooses a point at which to aim a line attack and stores it in the agent's memory. For each
 * targetable enemy fully in camera bounds, it builds a line from the agent toward that enemy,
 * capped by the camera and the navmesh. It then counts how many such enemies
 * Combat.IsAttackRectangleOk accepts for that line with conf.radius, and keeps the line that hits
 * the most.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_GetEnemyUnitsBestLineAttackPos : ScriptNode<Script_GetEnemyUnitsBestLineAttackPos> {
        override public bhl.BHS execute(object agent) {
            var agent_unit = agent.AsComponent<Unit>();
        
            var agent_pos = agent_unit.transform.position;
            uint max_damaged = 0;
            // Stays at the agent's own position when no unit is suitable.
            var max_damaged_pos = agent_pos;
            for (int i = 0; i < G.self.units.Count; i++) {
                var unit = G.self.units[i];
                if (!IsUnitSuitable(agent_unit, unit)) {
                    continue;
                }

                var calc_pos = Vector3.zero;
                uint calc_damaged = 0;
                CalcAttack(agent_unit, unit, ref calc_pos, ref calc_damaged);
                // While the best count is 0, any candidate replaces it; after that, only a
                // strictly higher count wins, so ties keep the earlier enemy.
                if (calc_damaged > max_damaged || max_damaged == 0) {
                    max_damaged = calc_damaged;
                    max_damaged_pos = calc_pos;
                }
            }
            
            agent_unit.memory.Set(conf.var, max_damaged_pos);
            return bhl.BHS.SUCCESS;
        }

		bool IsUnitSuitable(Unit agent_unit, Unit unit)
        {
            if (unit.can_be_target && Combat.IsEnemy(agent_unit.party, unit.party) && G.self.wcamera.IsFullyInBounds(unit))
            {
                return true;
            }
            return false;
        }

        void CalcAttack(Unit agent_unit, Unit unit, ref Vector3 res, ref uint units_damaged) {
            units_damaged = 0;
            Vector3 from = agent_unit.transform.position;
            Vector3 to = unit.transform.position;
            // Uses a 30 unit probe toward the target, pulled 2 units back if the camera caps it,
            // then snapped to the navmesh.
            Vector3 result_target_pos = CapPosition(from, to, agent_unit.nav_tags_bits);

            for (int i = 0; i < G.self.units.Count; i++) {
                var unit_tmp = G.self.units[i];
                if (!IsUnitSuitable(agent_unit, unit_tmp)) {
                    continue;
                }
                if (Combat.IsAttackRectangleOk(from, result_target_pos - from, conf.radius, Vector3.Distance(from, result_target_pos), unit_tmp.combat)) {
                    units_damaged++;
                }
            }

            // With no hits, the raw target position is used instead of the capped one.
            if (units_damaged == 0) {
                res = to;
            }
            else {
                res = result_target_pos;
            }
        }
        
        private Vector3 CapPosition(Vector3 from, Vector3 to, int nav_tags) {
            const float CAM_CAP = 30f;
            const float CAM_SHIM = 2f;
            Vector3 px = from + (to - from).normalized * CAM_CAP;
            Vector3 to_1 = to;
            if (G.self.wcamera.TryCapBounds(from, px, ref to_1))
            {
                to_1 += (from - to_1).normalized * CAM_SHIM;
                to = to_1;
            }
            return PosUtils.CapNavPosition(to, nav_tags);
        }
    }
}
