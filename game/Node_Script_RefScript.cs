/*
 * Runs a standalone script from config as this node's single child. init swaps any previous child
 * for a pooled copy of the script's nodes and sets conf.vars in agent memory. deinit unsets those
 * variables, and execution is left to the sequential base.
 */
namespace game {
    public class Node_Script_RefScript : bhl.SequentialNode {
        private Script_RefScript conf;

        public Node_Script_RefScript(Script_RefScript conf) {
            this.conf = conf;
        }

        public static void Register() {
            ScriptRegistrator.Register<Node_Script_RefScript, Script_RefScript>();
        }

        public override void init(object agent) {
            var std_script = G.conf.Get<ConfStandaloneScript>(conf.script);

            // HB_SCRIPT_REF must contains only 1 child.
            if (children.Count > 0) {
                // The old body is stopped before it is returned to the pool and dropped.
                children[0].stop(agent);
                Script.PoolFree(children[0]);
                children.Clear();
            }

            var body = Script.PoolRequest(std_script.nodes);
            children.Add(body);

            Memory memory = agent.AsComponent<Memory>();
            
            // The variables are set before base.init, so the child already sees them when it
            // initializes.
            memory.Set(conf.vars);

            base.init(agent);
        }

        public override void deinit(object agent) {
            Memory memory = agent.AsComponent<Memory>();

            memory.Unset(conf.vars);

            base.deinit(agent);
        }

        public override bhl.BHS execute(object agent) {
            return base.execute(agent);
        }
    }
}
