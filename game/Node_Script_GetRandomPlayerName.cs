namespace game {
    /// <summary>
    /// Puts the last rolled random player name into var.
    /// </summary>
    public class Node_Script_GetRandomPlayerName : ScriptNode<Script_GetRandomPlayerName> {

        public override bhl.BHS execute(object agent) {
            agent.AsComponent<Memory>().Set(conf.var, new DynVal(PvpUtils.random_name));
            return bhl.BHS.SUCCESS;
        }
    }
}
