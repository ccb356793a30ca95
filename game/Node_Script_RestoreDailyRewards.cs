namespace game {
    /// <summary>
    /// Rebuilds the daily rewards month and unlocks its first day.
    /// </summary>
    public class Node_Script_RestoreDailyRewards : ScriptNode<Script_RestoreDailyRewards> {

        public override bhl.BHS execute(object agent) {
            DailyRewards.EmergencyRestore();
            return bhl.BHS.SUCCESS;
        }
    }
}
