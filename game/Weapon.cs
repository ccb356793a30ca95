namespace game
{
    /// <summary>
    /// A weapon item seen through its stats: the rolled damage range (extra_value_1 .. 2, see
    /// LootSpawn) raised by upgrades (ItemUpgrades), its attack speed and its attack type.
    /// </summary>
    public struct Weapon
    {
        public InventoryItem item;
        public ProtoWeapon proto;
        public ConfRange base_damage;
        float aps;

        public static Weapon Make(InventoryItem item)
        {
            Weapon w = new Weapon();
            w.item = item;
            w.proto = item.proto as ProtoWeapon;
            w.base_damage.min = (int)item.extra_value_1;
            w.base_damage.max = (int)item.extra_value_2;
            if (w.proto != null)
            {
                // Weapons made straight from the proto (default weapons) carry no rolled damage.
                ConfWeaponBaseDamage bd = w.proto.base_damage;
                if (w.base_damage.min == 0 && bd.min.Count > 0)
                    w.base_damage.min = bd.min[0];
                if (w.base_damage.max == 0 && bd.max.Count > 0)
                    w.base_damage.max = bd.max[0];
                w.aps = w.proto.aps;
            }
            return w;
        }

        public int level
        {
            get { return (int)item.level; }
        }

        public EnumWeaponType GetAttackType()
        {
            if (proto == null)
                return EnumWeaponType.NONE;
            if (item.CategoryIs(EnumEquipmentCategory.WEAPON_RANGED))
                return EnumWeaponType.RANGED;
            if (item.CategoryIs(EnumEquipmentCategory.WEAPON_MAGIC))
                return EnumWeaponType.MAGIC;
            return EnumWeaponType.MELEE;
        }

        public float GetAPS()
        {
            return aps;
        }

        public void SetAPS(float value)
        {
            aps = value;
        }

        /// <summary>
        /// Damage range at an upgrade level; 0 is the unupgraded base.
        /// </summary>
        public ConfRange GetDamageForLevel(int level_)
        {
            return ItemUpgrades.GetWeaponBaseValue(ref this, level_);
        }

        /// <summary>
        /// Mean damage at an upgrade level, or at the item's own level when none is given.
        /// </summary>
        public float GetAvgDamage(int level_ = -1)
        {
            return GetDamageForLevel(level_ < 0 ? level : level_).Center();
        }

        public uint GetLevelsCount()
        {
            return ItemUpgrades.GetWeaponLevelsCount(proto);
        }

        public float GetMaxAvgDamage()
        {
            return GetAvgDamage((int)GetLevelsCount() - 1);
        }

        public int GetUpgradesDeltaLevels()
        {
            return ItemUpgrades.GetWeaponUpgradeDeltaLevels(ref this, level);
        }
    }
}
