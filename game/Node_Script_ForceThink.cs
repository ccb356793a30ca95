/*
 * Resolves the configured target object and runs one Update of its AI component immediately,
 * succeeding in the same tick.
 */
using bhl;
using UnityEngine;

namespace game {
    public class Node_Script_ForceThink : ScriptNode<Script_ForceThink> {
        public Node_Script_ForceThink() {
        }

        public override BHS execute(object agent) {
            GameObject unit = TargetUtils.Resolve(conf.target, agent as GameObject);
            AI ai = unit.GetComponent<AI>();
            ai.Update();
            return BHS.SUCCESS;
        }
    }
}
