namespace game {
    /// <summary>
    /// Succeeds once the date is reached: stamp is UTC when universal is set, else the player's
    /// local wall-clock time (as GameExtensions.LocalOffsetToDate reads it).
    /// </summary>
    public class Node_Script_DateReached : ScriptNode<Script_DateReached> {

        public override bhl.BHS execute(object agent) {
            double now = G.time_stamp;
            if (conf.universal == 0)
                now = (now.ToDate() - new System.DateTime(1970, 1, 1)).TotalSeconds;
            return now >= conf.stamp ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
        }
    }
}
