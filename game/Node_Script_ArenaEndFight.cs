namespace game {
    /// <summary>
    /// Ends the arena fight in progress as won or lost.
    /// </summary>
    public class Node_Script_ArenaEndFight : ScriptNode<Script_ArenaEndFight> {

        public override bhl.BHS execute(object agent) {
            PvpArena.EndFight(conf.won != 0);
            return bhl.BHS.SUCCESS;
        }
    }
}
