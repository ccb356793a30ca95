namespace game {
    /// <summary>
    /// Puts the level the current location is played at into var.
    /// </summary>
    public class Node_Script_GetLocationLevel : ScriptNode<Script_GetLocationLevel> {

        public override bhl.BHS execute(object agent) {
            if (G.self.curr_loc == null)
                return bhl.BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.var, new DynVal(G.self.curr_loc.level));
            return bhl.BHS.SUCCESS;
        }
    }
}
