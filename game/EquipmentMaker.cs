/*
 * Computes an item's effective level as its prototype's base level plus the affix level delta for
 * its quality plus its upgrade levels, for accessories, armor, foci, weapons and quivers.
 */
namespace game
{
    public static class EquipmentMaker
    {
        public static int GetItemActualLevel(InventoryItem item)
        {
            // For example, base level 10 and a quality delta of 2 give 12, and 3 upgrade levels
            // make 15; any other prototype kind returns 0.
            int item_actual_level = (int)(item.proto.base_level + LootSpawn.GetAffixDeltaLevelForQuality(item.proto.quality));
            if(item.proto is ProtoAccessory)
            {
                Accessory a = Accessory.Make(item);
                return item_actual_level + a.GetUpgradesDeltaLevels();
            }
            else if (item.proto is ProtoArmor)
            {
                Armor a = Armor.Make(item);
                return item_actual_level + a.GetUpgradesDeltaLevels();
            }
            else if (item.proto is ProtoFocus)
            {
                Focus f = Focus.Make(item);
                return item_actual_level + f.GetUpgradesDeltaLevels();
            }
            else if (item.proto is ProtoWeapon)
            {
                Weapon w = Weapon.Make(item);
                return item_actual_level + w.GetUpgradesDeltaLevels();
            }
            else if (item.proto is ProtoQuiver)
            {
                Quiver q = Quiver.Make(item);
                return item_actual_level + q.GetUpgradesDeltaLevels();
            }
            return 0;
        }
    }
}
