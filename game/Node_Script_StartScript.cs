/*
 * Starts a pooled copy of conf.script on the resolved target's BaseAI. With a nonzero ability_id
 * the script is preprocessed for that ability and recorded as started in the target's Abilities. A
 * completion callback removes that record when the script ends. conf.id chooses between a plain
 * add, a unique add and a unique add under that id.
 */
namespace game {
    public class Node_Script_StartScript : ScriptNode<Script_StartScript> {

        public uint ability_id;

        // hack to be accessible on deinit
        private Abilities abs;

        public Node_Script_StartScript() {
        }

        public override void deinit(object agent) {
            abs = null;
            ability_id = 0;
        }

        public override bhl.BHS execute(object agent) {
            var agent_go = agent as UnityEngine.GameObject;
            UnityEngine.GameObject target_go = TargetUtils.Resolve(conf.target, agent_go);
            if (target_go == null) {
                return bhl.BHS.FAILURE;
            }

            BaseAI ai = target_go.GetComponent<BaseAI>();

            var node_script = Script.PoolRequest(conf.script);

            if (ability_id != 0) {
                Abilities.PreprocessScript(node_script, ability_id);
            }


            bool force_update = (conf.force_update == 1);
            
            // The inflictor comes from the current brain context when it is set, and otherwise is
            // the agent itself.
            var inflictor_go = Brain.context.inflictor.ptr ?? agent_go;

            Brain.OnCompleteCb on_complete = null;
            if (ability_id != 0) { // preprocess handling
                abs = ai.EnsureComponent<Abilities>();
                abs.PushStartedScript(ability_id);

                // Local copies are captured so the callback still has its values after deinit
                // clears the fields.
                Abilities abs_temp = abs;
                uint ability_id_temp = ability_id;

                on_complete = (brain) => {
                    abs_temp.PopStartedScript(ability_id_temp);
                };
            }
            
            // An id of 0 adds freely, -1 adds uniquely without an id, and any other value adds
            // uniquely under that id.
            if (conf.id == 0) {
                ai.Add(node_script, force_update, on_complete, inflictor_go);
            }
            else if (conf.id == -1) {
                ai.AddUnique(node_script, force_update, on_complete, inflictor_go);
            }
            else {
                ai.AddUnique(node_script, conf.id, force_update, on_complete, inflictor_go);
            }

            return bhl.BHS.SUCCESS;
        }
    }
}
