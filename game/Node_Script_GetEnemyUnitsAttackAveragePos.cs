/*
 * Picks a point for the agent to attack toward. It averages the positions of every targetable,
 * hostile, fully on-screen unit, snaps the mean to the nearest pathfinding node, and stores it in
 * memory under conf.var. If no such unit lies within conf.radius of that point, the position of a
 * randomly drawn suitable unit is used instead. The node fails only when no suitable unit exists.
 */
using System;
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_GetEnemyUnitsAttackAveragePos : ScriptNode<Script_GetEnemyUnitsAttackAveragePos>
    {
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            var average_pos = Vector3.zero;
            int enemy_count = 0;
            Unit first_enemy_unit = null;
            for (int i = 0; i < G.self.units.Count; i++)
            {
                var unit_to_cast = G.self.units[i];
                if (!IsUnitSuitable(unit, unit_to_cast))
                {
                    continue;
                }
                // The first suitable unit in list order is kept as the fallback for the random
                // pick.
                if (!first_enemy_unit)
                {
                    first_enemy_unit = unit_to_cast;
                }
                
                average_pos += unit_to_cast.transform.position;
                enemy_count++;
            }
            if (enemy_count == 0)
            {
                return BHS.FAILURE;
            }
            average_pos /= enemy_count;
            // adjust to NavGrid to avoid don't walkable areas (in fact, without this we don't attack if found any enemies)
            average_pos = G.self.astar.GetNearest(average_pos).node.position;
            // enemy_count is already known to be above zero here, so only the damage test decides.
            if (enemy_count > 0 && !IsAnyEnemyUnitDamaged(average_pos, unit))
            {
                // try to choose random
                average_pos = GetRandomEnemyUnitPosition(unit, first_enemy_unit);
            }

            unit.memory.Set(conf.var, average_pos);
            return BHS.SUCCESS;
        }

        /// <summary>
        /// A unit is suitable when it can be targeted, its party is hostile to the agent's party,
        /// and it is fully inside the camera bounds.
        /// </summary>
        private bool IsUnitSuitable(Unit agent_unit, Unit unit)
        {
            var cam = G.self.wcamera;
            return unit.can_be_target && Combat.IsEnemy(agent_unit.party, unit.party) && cam.IsFullyInBounds(unit);
        }

        /// <summary>
        /// Returns true at the first suitable unit that is within attack distance conf.radius of
        /// pos, and false if none is.
        /// </summary>
        private bool IsAnyEnemyUnitDamaged(Vector3 pos, Unit agent_unit)
        {
            for (int i = 0; i < G.self.units.Count; i++)
            {
                var unit = G.self.units[i];
                if (!IsUnitSuitable(agent_unit, unit))
                {
                    continue;
                }
                if (Combat.IsAttackDistanceOk(pos, conf.radius, 0, unit.combat))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Makes ten random draws from the whole unit list and returns the first suitable one. If
        /// all ten miss, it uses the first suitable unit found in execute, which is never null here
        /// because execute fails earlier when no suitable unit exists.
        /// </summary>
        private Vector3 GetRandomEnemyUnitPosition(Unit agent_unit, Unit first_enemy_unit)
        {
            for (int i = 0; i < 10; i++)
            {
                var unit_to_cast = G.self.units[UnityEngine.Random.Range(0, G.self.units.Count)];
                if (IsUnitSuitable(agent_unit, unit_to_cast))
                {
                    return unit_to_cast.transform.position;
                }
            }

            return first_enemy_unit.transform.position;
        }
    }
}
