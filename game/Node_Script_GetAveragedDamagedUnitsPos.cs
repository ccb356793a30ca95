/*
 * Averages the positions of matched units that are below conf.hp_percent health and fully inside
 * the camera bounds. The mean is stored in agent memory under conf.var; when no unit qualifies the
 * node fails and leaves the variable untouched.
 */
using UnityEngine;

namespace game {
    public class Node_Script_GetAveragedDamagedUnitsPos : ScriptNode<Script_GetAveragedDamagedUnitsPos> {

        public Node_Script_GetAveragedDamagedUnitsPos() {
        }

        public override bhl.BHS execute(object agent) {
            Unit agent_comp = agent.AsComponent<Unit>();
            var result = Vector3.zero;
            var count = 0;
            var wcamera = G.self.wcamera;

            var targets = agent_comp.GetUnitsByMatcher(conf.matcher);
            for (int i=0; i < targets.Count; ++i) {
                Unit target = targets[i];

                // The test is strict: with hp_percent 50, a unit at 49 counts and one at 50 does
                // not.
                if (target.combat.HP_PERCENT >= conf.hp_percent || !wcamera.IsFullyInBounds(target)) {
                    continue;
                }

                result = result + target.transform.position;
                count++;
            }
            // This also guards the division below against zero.
            if (count == 0) {
                return bhl.BHS.FAILURE;
            }
            Vector3 result_final = result / count;

            agent_comp.memory.Set(conf.var, (DynVal)result_final);

            return bhl.BHS.SUCCESS;
        }
    }
}
