namespace game
{
    /// <summary>
    /// A focus (offhand of staves) seen through its stats: the rolled focus power (extra_value_1,
    /// see LootSpawn) raised by upgrades. A level of 0 means the item's own level.
    /// </summary>
    public struct Focus
    {
        public InventoryItem item;
        public ProtoFocus proto;
        public uint focus_power;

        public static Focus Make(InventoryItem item)
        {
            Focus f = new Focus();
            f.item = item;
            f.proto = item.proto as ProtoFocus;
            f.focus_power = (uint)(int)item.extra_value_1;
            if (f.focus_power == 0 && f.proto != null && f.proto.focus_power.Count > 0)
                f.focus_power = f.proto.focus_power[0];
            return f;
        }

        public int level
        {
            get { return (int)item.level; }
        }

        public uint GetValue(int level_ = 0)
        {
            return ItemUpgrades.GetFocusBaseValue(ref this, level_ == 0 ? level : level_);
        }

        public uint GetLevelsCount()
        {
            return ItemUpgrades.GetFocusLevelsCount(proto);
        }

        public uint GetMaxValue()
        {
            return ItemUpgrades.GetFocusBaseValue(ref this, (int)GetLevelsCount() - 1);
        }

        public int GetUpgradesDeltaLevels()
        {
            return ItemUpgrades.GetFocusUpgradeDeltaLevels(this, level);
        }
    }
}
