namespace game
{
    /// <summary>
    /// An accessory (ring, amulet) seen through its stats: the rolled effect resistance
    /// (extra_value_1, see LootSpawn) raised by upgrades. A level of 0 means the item's own level.
    /// </summary>
    public struct Accessory
    {
        public InventoryItem item;
        public ProtoAccessory proto;
        public uint base_effect_resistance;

        public static Accessory Make(InventoryItem item)
        {
            Accessory a = new Accessory();
            a.item = item;
            a.proto = item.proto as ProtoAccessory;
            a.base_effect_resistance = (uint)(int)item.extra_value_1;
            if (a.base_effect_resistance == 0 && a.proto != null && a.proto.base_effect_resistance.Count > 0)
                a.base_effect_resistance = a.proto.base_effect_resistance[0];
            return a;
        }

        public int level
        {
            get { return (int)item.level; }
        }

        public uint GetBaseValue(int level_ = 0)
        {
            return ItemUpgrades.GetAccessoryBaseValue(this, level_ == 0 ? level : level_);
        }

        public uint GetValue(int level_ = 0)
        {
            return GetBaseValue(level_);
        }

        public uint GetLevelsCount()
        {
            return ItemUpgrades.GetAccessoryLevelsCount(proto);
        }

        public uint GetMaxValue()
        {
            return ItemUpgrades.GetAccessoryBaseValue(this, (int)GetLevelsCount() - 1);
        }

        public int GetUpgradesDeltaLevels()
        {
            return ItemUpgrades.GetAccessoryUpgradeDeltaLevels(this, level);
        }
    }
}
