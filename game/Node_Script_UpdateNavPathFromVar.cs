using UnityEngine;

namespace game {
    /// <summary>
    /// Keeps refreshing a nav path toward the position stored in conf.var, and always returns
    /// Running.
    /// </summary>
    public class Node_Script_UpdateNavPathFromVar : ScriptNode<Script_UpdateNavPathFromVar> {
        float last_request_time = 0; // request time to Seeker

        // hack to reduce usage bhl.NodeAPI for reading response from Seeker
        Vector3 last_pos;

        public Node_Script_UpdateNavPathFromVar() {
        }

        public override void init(object agent) {
            last_request_time = 0;
        }

        public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            if (!unit.flags.is_mobile.Yes()) {
                return bhl.BHS.SUCCESS;
            }

            // Can't send requests more often than time_threshold.
            if (Time.time - last_request_time > conf.time_threshold) {
                // Request can't be sent if it wasn't processed by Seeker.
                if (unit.seeker.IsDone()) {
                    last_pos = (Vector3)unit.memory.Get(conf.var);
                    last_request_time = Time.time;
                    unit.nav_path.Set(unit.seeker.StartPath(unit.transform.position, last_pos));
                }
            }

            // Disallow moving to the first node of the navigation path.
            if (unit.nav_path.IsReturned() && unit.nav_path.Length > 0) {
                // The final path node is replaced with the exact requested position. Note that
                // this uses last_pos from the most recent request.
                unit.nav_path[unit.nav_path.Length - 1] = last_pos;
            }

            return bhl.BHS.RUNNING;
        }
    }
}
