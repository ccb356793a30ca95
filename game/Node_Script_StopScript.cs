/*
 * Removes the script with conf.id from the resolved target's BaseAI. The node also succeeds when
 * the target does not resolve.
 */
using UnityEngine;

namespace game {
    public class Node_Script_StopScript : ScriptNode<Script_StopScript> {

        public Node_Script_StopScript() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_go = agent as GameObject;
            GameObject target_go = TargetUtils.Resolve(conf.target, agent_go);
            if (target_go == null) {
                return bhl.BHS.SUCCESS;
            }
            BaseAI ai = target_go.GetComponent<BaseAI>();
            ai.RemoveByID(conf.id);
            return bhl.BHS.SUCCESS;
        }
    }
}
