/*
 * Fills a memory list with conf.count points spaced evenly on a flat circle of conf.radius around
 * the agent or a configured position. The list under conf.var is reused and cleared, or created
 * and stored if it is absent.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game {
    public class Node_Script_GetPositionsAroundPointInRadius : ScriptNode<Script_GetPositionsAroundPointInRadius> {

        public Node_Script_GetPositionsAroundPointInRadius() {
        }

        public override bhl.BHS execute(object agent) {
            Unit comp = agent.AsComponent<Unit>();
            var memory = comp.memory;

            var origin_pos = comp.transform.position;
            if (conf.pos.type != EnumPositionType.NONE) {
                origin_pos = PosUtils.Apply(conf.pos, comp.transform);
            }

            // A count of 0 or less fails before memory is touched, which also keeps the division
            // below from being by zero.
            if(conf.count <= 0) return bhl.BHS.FAILURE;

            var arr = (List<DynVal>)memory.GetOr(conf.var, default(DynVal));
            if(arr == null) {
                arr = new List<DynVal>();
                memory.Set(conf.var, arr);
            }
            arr.Clear();

            var single_angle = 2 * Mathf.PI / conf.count;
            for(var i=0; i<conf.count; i++) {
                // The first point lies on +Z and later points turn toward +X. With count 4 and
                // radius 2 the offsets are (0,0,2), (2,0,0), (0,0,-2) and (-2,0,0).
                var pos_in_circle = new Vector3(Mathf.Sin(i * single_angle) * conf.radius, 0, Mathf.Cos(i * single_angle) * conf.radius);
                var pos = origin_pos + pos_in_circle;
                arr.Add(pos);
            }

            return bhl.BHS.SUCCESS;
        }
    }
}
