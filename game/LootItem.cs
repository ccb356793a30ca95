namespace game
{
    /// <summary>
    /// A reward config to roll when the owner's loot drops (see LootItems, Loot.Drop), with the
    /// loot level its items are made at.
    /// </summary>
    public struct LootItem
    {
        public ConfReward reward;
        public uint level;

        public LootItem(ConfReward reward, uint level)
        {
            this.reward = reward;
            this.level = level;
        }
    }
}
