namespace game
{
    /// <summary>
    /// An item's upgrade level with its rating now and at the next level; ratings are -1 when
    /// unknown (see InventoryItem.GetLevelInfo).
    /// </summary>
    public struct ItemLevelInfo
    {
        public int level;
        public int max_upgrades;
        public int level_rating;
        public int next_level_rating;
    }
}
