namespace game
{
    /// <summary>
    /// A quiver (offhand of bows) seen through its stats: the rolled bonus damage (extra_value_1,
    /// see LootSpawn) raised by upgrades. A level of 0 means the item's own level.
    /// </summary>
    public struct Quiver
    {
        public InventoryItem item;
        public ProtoQuiver proto;
        public float bonus_damage;

        public static Quiver Make(InventoryItem item)
        {
            Quiver q = new Quiver();
            q.item = item;
            q.proto = item.proto as ProtoQuiver;
            q.bonus_damage = (int)item.extra_value_1;
            if (q.bonus_damage == 0 && q.proto != null && q.proto.bonus_damage.Count > 0)
                q.bonus_damage = q.proto.bonus_damage[0];
            return q;
        }

        public int level
        {
            get { return (int)item.level; }
        }

        public float GetValue(int level_ = 0)
        {
            return ItemUpgrades.GetQuiverBaseValue(ref this, level_ == 0 ? level : level_);
        }

        public uint GetLevelsCount()
        {
            return ItemUpgrades.GetQuiverLevelsCount(proto);
        }

        public float GetMaxValue()
        {
            return ItemUpgrades.GetQuiverBaseValue(ref this, (int)GetLevelsCount() - 1);
        }

        public int GetUpgradesDeltaLevels()
        {
            return ItemUpgrades.GetQuiverUpgradeDeltaLevels(this, level);
        }
    }
}
