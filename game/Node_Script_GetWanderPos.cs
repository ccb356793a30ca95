/*
 * Stores a random wander point around the configured centre under conf.var, capped to the
 * navigation area.
 */
using System;
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_GetWanderPos : ScriptNode<Script_GetWanderPos>
    {
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            var center = PosUtils.Apply( conf.center, unit.transform);
            var p = Vector3.zero;
            while (true)
            {
                p = center + (UnityEngine.Random.insideUnitCircle * conf.radius).FromXY();
                var d = (p - center).sqrMagnitude;
                // This is rejection sampling that keeps points whose squared distance exceeds 20%
                // of the squared radius. With radius 10, distances between about 4.47 and 10 pass.
                if (d > conf.radius * conf.radius * 0.2f && d <= conf.radius * conf.radius)
                {
                    break;
                }
            }

            p = PosUtils.CapNavPosition(unit, p);
            unit.memory.Set(conf.var, p);
            return BHS.SUCCESS;
        }
    }
}
