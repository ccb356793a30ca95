namespace game
{
    /// <summary>
    /// An armor item seen through its stats: the rolled base armor (extra_value_1, see
    /// LootSpawn) raised by upgrades (ItemUpgrades). A level of 0 means the item's own level.
    /// </summary>
    public struct Armor
    {
        public InventoryItem item;
        public ProtoArmor proto;
        public uint base_armor;

        public static Armor Make(InventoryItem item)
        {
            Armor a = new Armor();
            a.item = item;
            a.proto = item.proto as ProtoArmor;
            a.base_armor = (uint)(int)item.extra_value_1;
            if (a.base_armor == 0 && a.proto != null && a.proto.base_armor.Count > 0)
                a.base_armor = a.proto.base_armor[0];
            return a;
        }

        public int level
        {
            get { return (int)item.level; }
        }

        public uint GetBaseValue(int level_ = 0)
        {
            return ItemUpgrades.GetArmorBaseValue(this, level_ == 0 ? level : level_);
        }

        public float GetValue(int level_ = 0)
        {
            return GetBaseValue(level_);
        }

        public uint GetLevelsCount()
        {
            return ItemUpgrades.GetArmorLevelsCount(proto);
        }

        public uint GetMaxArmor()
        {
            int max_level = (int)GetLevelsCount() - 1;
            return ItemUpgrades.GetArmorBaseValue(this, max_level);
        }

        public int GetUpgradesDeltaLevels()
        {
            return ItemUpgrades.GetArmorUpgradeDeltaLevels(this, level);
        }
    }
}
