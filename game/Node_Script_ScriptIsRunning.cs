/*
 * Succeeds only when the resolved target has a BaseAI that reports the script with conf.id as
 * running. It fails on a missing target, a missing BaseAI or a script that is not running.
 */
namespace game {
    public class Node_Script_ScriptIsRunning : ScriptNode<Script_ScriptIsRunning> {

        public Node_Script_ScriptIsRunning() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_go = agent as UnityEngine.GameObject;
            UnityEngine.GameObject target_go = TargetUtils.Resolve(conf.target, agent_go);
            if (target_go == null) {
                return bhl.BHS.FAILURE;
            }
            BaseAI ai = target_go.GetComponent<BaseAI>();
            if (ai == null || !ai.IsRunning(conf.id))
                return bhl.BHS.FAILURE;

            return bhl.BHS.SUCCESS;
        }
    }
}
