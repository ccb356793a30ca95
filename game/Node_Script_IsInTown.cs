namespace game {
    public class Node_Script_IsInTown : ScriptNode<Script_IsInTown> {

        /// <summary>
        /// Ignores the agent; the answer depends only on global game state.
        /// </summary>
        public override bhl.BHS execute(object agent) {
            return G.self.IsInTown() ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
        }
    }
}
