namespace game {
    // Mono override this node in current BHV (if BHV is an override one - not supported for AI).
    // For AI it sets bhv which will be executed as next override bhv on next frame.
    // After finish executing the bhv it will return to base bhv.
    // If before completion of this node execution executed bhv was changed by another one then this node execution 
    // considered as completed and new overriding bhv will be scheduled as next override bhv.
    public class Node_Script_OverrideNode : bhl.SequentialNode {
        public Script_OverrideNode conf;
        private bhl.BehaviorTreeNode curr_bhv;

        public Node_Script_OverrideNode(Script_OverrideNode conf) {
            this.conf = conf;
        }

        public Node_Script_OverrideNode() {
            this.conf = null;
        }

        public static void Register() {
            ScriptRegistrator.Register<Node_Script_OverrideNode, Script_OverrideNode>();
        }

        private void Finish(object agent) {
            // OVERRIDE_NODE must contains only 1 child.
            if (children.Count > 0) {
                children[0].stop(agent);
                Script.PoolFree(children[0]);
                children.Clear();
            }
            curr_bhv = null;
        }

        /// <summary>
        /// Ends the AI override only if it is still the one this node adopted. A newer override set
        /// by someone else is left running.
        /// </summary>
        public override void deinit(object agent) {
            if (curr_bhv != null) {
                AI unit = agent.AsComponent<AI>();
                if (curr_bhv == unit.override_bhv)
                    unit.OverrideFinish();
                Finish(agent);
            }
        }

        public override bhl.BHS execute(object agent) {

            AI unit = agent.AsComponent<AI>();
            // When the AI's override_bhv has changed, the old child is dropped and the new one
            // adopted. This is how a replaced override counts as completed and the next one gets
            // scheduled.
            if (curr_bhv != unit.override_bhv) {
                Finish(agent);
                if (unit.override_bhv != null)
                    children.Add(unit.override_bhv);
                curr_bhv = unit.override_bhv;
            }

            // Have changed the inflictor, have to push this change to Brain.
            if (curr_bhv != null) {
                // The override's inflictor is pushed for the child's run and popped right after,
                // so callers see their own context again.
                Brain.Context ctx = Brain.context;
                ctx.inflictor = unit.override_inflictor;
                Brain.ctx_stack.Push(ctx);
                var result = base.execute(agent);
                Brain.ctx_stack.Pop();
                return result;
            }
            else {
                // Failure means there is currently no override to run.
                return bhl.BHS.FAILURE;
            }
        }
    }
}
