/*
 * Reads a position from the unit's memory variable and snaps it to navigable ground for the unit's
 * nav tags, then writes it back. When check_camera_bounds is above 0, it first keeps the position
 * inside the camera bounds.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_CapPosition : ScriptNode<Script_CapPosition> {
        private Vector3 CapPosition(Vector3 from, Vector3 to, int nav_tags) {
            const float CAM_CAP = 30f;
            const float CAM_SHIM = 2f;
            // Example: from (0,0,0) and to (50,0,0) give px (30,0,0), the end of a 30 unit probe
            // toward the target.
            Vector3 px = from + (to - from).normalized*CAM_CAP;
            Vector3 to_1 = to;
            if (G.self.wcamera.TryCapBounds(from, px, ref to_1)) {
                // When the camera reports a capped point, that point is moved 2 units back toward
                // from.
                to_1 += (from - to_1).normalized*CAM_SHIM;
                to = to_1;
            }
            return PosUtils.CapNavPosition(to, nav_tags);
        }

        public override bhl.BHS execute(object agent) {
            GameObject target = agent.As<GameObject>();
            Unit unit = target.GetComponent<Unit>();
            Memory mem = unit.memory;
            var pos = (Vector3)mem.Get(conf.var);
            if (conf.check_camera_bounds > 0) {
                pos = CapPosition(unit.transform.position, pos, unit.nav_tags_bits);
            } else {
                pos = PosUtils.CapNavPosition(pos, unit.nav_tags_bits);
            }
            mem.Set(conf.var, pos);
            return bhl.BHS.SUCCESS;
        }
    }
}  
