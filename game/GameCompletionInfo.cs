namespace game
{
    /// <summary>
    /// Star totals over the visible dungeons (WorldNavigator.CalculateCompletion) and the entry
    /// rules that depend on them.
    /// </summary>
    public class GameCompletionInfo
    {
        public int stars_total;
        public int stars_collected;
        public int locations_unlocked;

        /// <summary>
        /// A dungeon can be entered once the spot before it in its region is done and, for a
        /// plain dungeon, enough stars are collected. A treasure-search dungeon opens after its
        /// availible_after dungeon has a difficulty done (or, without one, like a plain spot).
        /// </summary>
        public bool CanEnter(BaseDungeon d)
        {
            if (d == null)
                return false;

            Dungeon dungeon = d as Dungeon;
            if (dungeon != null)
                return stars_collected >= dungeon.proto.stars_required && WorldNavigator.PreviousDungeonComplete(dungeon.proto);

            TreasureSearchDungeon ts = d as TreasureSearchDungeon;
            if (ts != null)
            {
                if (ts.proto.availible_after == 0)
                    return WorldNavigator.PreviousDungeonComplete(ts.proto);
                BaseDungeon after = WorldNavigator.FindDungeon(ts.proto.availible_after);
                return after != null && after.GetDifficultiesDone() > 0;
            }

            return false;
        }

        /// <summary>
        /// A gate opens for free once the collected stars reach its requirement.
        /// </summary>
        public bool CanOpenForFree(RegionGate gate)
        {
            return stars_collected >= gate.proto.stars_required;
        }
    }
}
