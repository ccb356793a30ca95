namespace game {
    /// <summary>
    /// Unlocks the next day of the daily rewards calendar.
    /// </summary>
    public class Node_Script_UnlockDailyReward : ScriptNode<Script_UnlockDailyReward> {

        public override bhl.BHS execute(object agent) {
            DailyRewards.UnlockNext();
            return bhl.BHS.SUCCESS;
        }
    }
}
