namespace game {
    /// <summary>
    /// Picks a new random player name (an online player's, else a local one).
    /// </summary>
    public class Node_Script_RollRandomPlayerName : ScriptNode<Script_RollRandomPlayerName> {

        public override bhl.BHS execute(object agent) {
            PvpUtils.RollRandomName();
            return bhl.BHS.SUCCESS;
        }
    }
}
