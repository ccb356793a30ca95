/*
 * Scores one inventory item against another, or against what the player has equipped, as a signed
 * float where a positive result favours the first item. CompareToEquipped finds the equipped
 * counterpart through FindEquippedEquivalent and passes both items to Compare.
 * FindEquippedEquivalent filters that counterpart by slot, by weapon class and by offhand pairing.
 * Compare picks a stat by item kind, and CompareInvItemsValues turns the two stats into a rounded
 * difference, using the upgrade rating to break ties. A result of 0 also stands for pairs that
 * cannot be compared.
 */
using System;
using UnityEngine;

namespace game
{
public static class CompareInventoryItems
{
    /// <summary>
    /// Returns item1's stat minus item2's stat. The stat is taken from the item alone when
    /// for_upgrade is set, and through the player's combat unit otherwise, so for armor and weapons
    /// the player's current bonuses affect the score. Both protos must be the same kind, or the
    /// result is 0.
    /// </summary>
    public static float Compare(InventoryItem item1, InventoryItem item2, bool for_upgrade = false)
    {
        CombatUnit combat = G.self.player.combat;

        if ((item1.proto is ProtoAccessory) && (item2.proto is ProtoAccessory))
        {
            var acc1 = Accessory.Make(item1);
            var acc2 = Accessory.Make(item2);
            var val1 = acc1.GetValue();
            var val2 = acc2.GetValue();
            return CompareInvItemsValues(item1, item2, val1, val2);
        }

        if ((item1.proto is ProtoQuiver) && (item2.proto is ProtoQuiver))
        {
            var q1 = Quiver.Make(item1);
            var q2 = Quiver.Make(item2);
            var val1 = q1.GetValue(0);
            var val2 = q2.GetValue(0);
            return CompareInvItemsValues(item1, item2, val1, val2);
        }

        if ((item1.proto is ProtoFocus) && (item2.proto is ProtoFocus))
        {
            var f1 = Focus.Make(item1);
            var f2 = Focus.Make(item2);
            var val1 = f1.GetValue();
            var val2 = f2.GetValue();
            return CompareInvItemsValues(item1, item2, val1, val2);
        }

        if ((item1.proto is ProtoArmor) && (item2.proto is ProtoArmor))
        {
            var armor1 = Armor.Make(item1);
            var armor2 = Armor.Make(item2);

            // Upgrade comparisons use the armor's own base value, which ignores whatever the
            // combat unit adds for the player.
            if (for_upgrade)
            {
                var val1 = armor1.GetBaseValue();
                var val2 = armor2.GetBaseValue();
                return CompareInvItemsValues(item1, item2, val1, val2);
            }

            var total_value1 = combat.GetArmorItemTotalValue(armor1);
            var total_value2 = combat.GetArmorItemTotalValue(armor2);
            return CompareInvItemsValues(item1, item2, total_value1, total_value2);
        }

        if ((item1.proto is ProtoWeapon) && (item2.proto is ProtoWeapon))
        {
            // The class check only tests item1's categories. A melee item1 against a non-melee
            // item2 gives 0, but a non-melee item1 against a melee item2 goes on to the damage
            // comparison.
            if (item1.proto.categories.IndexOf(EnumEquipmentCategory.WEAPON_MELEE) >= 0 &&
                item2.proto.categories.IndexOf(EnumEquipmentCategory.WEAPON_MELEE) == -1)
            {
                return 0f;
            }
            if (item1.proto.categories.IndexOf(EnumEquipmentCategory.WEAPON_RANGED) >= 0 &&
                item2.proto.categories.IndexOf(EnumEquipmentCategory.WEAPON_RANGED) == -1)
            {
                return 0f;
            }

            var weapon1 = Weapon.Make(item1);
            var weapon2 = Weapon.Make(item2);

            if (for_upgrade)
            {
                var val1 = weapon1.GetAvgDamage();
                var val2 = weapon2.GetAvgDamage();
                return CompareInvItemsValues(item1, item2, val1, val2);
            }

            var avg_damage1 = combat.GetWeaponAvgDamage(weapon1);
            var avg_damage2 = combat.GetWeaponAvgDamage(weapon2);
            return CompareInvItemsValues(item1, item2, avg_damage1, avg_damage2);
        }

        // Mixed kinds, such as armor against a weapon, and kinds not listed above are treated as
        // equal.
        return 0f;
    }

    /// <summary>
    /// Returns the equipped item that a new item of this proto should be measured against, or a
    /// fresh InventoryItem when there is none. Callers test the result with IsValid. Equipment
    /// defaults to the player's own.
    /// </summary>
    public static InventoryItem FindEquippedEquivalent(ProtoItem item, Equipment eq = null)
    {
        Error.Verify(item != null);

        if (eq == null)
        {
            eq = G.self.player.equipment;
        }

        EquipmentSlot slot = eq.FindSlot(item.equipment_slot);
        // An empty slot ends the search for every kind, including weapons, so the weapon scan
        // further down runs only when the slot holds something other than a weapon.
        if (slot == null || !slot.item.IsValid())
        {
            return new InventoryItem();
        }
        if (!(item is ProtoWeapon))
        {
            // Offhand items are matched only if they pair with the weapon the player currently
            // wields, through CompareEquipment.
            if (item.categories.IndexOf(EnumEquipmentCategory.OFFHAND) >= 0)
            {
                return CompareEquipment(slot.item);
            }
            return slot.item;
        }

        if (slot.item.proto is ProtoWeapon)
        {
            return EnsureCanCompareWeapon(item, slot.item);
        }

        // The scan stops at the first weapon found in any slot. If that weapon's class does not
        // match, the result is a fresh item even when a later slot might have matched.
        for (int i = 0; i < eq.slots.Count; i++)
        {
            if (eq.slots[i].item.proto is ProtoWeapon)
            {
                return EnsureCanCompareWeapon(item, eq.slots[i].item);
            }
        }

        return new InventoryItem();
    }

    /// <summary>
    /// Accepts the equipped offhand only when it suits the current weapon: a shield with a melee
    /// weapon, a focus with a magic weapon, or a quiver with a ranged weapon.
    /// </summary>
    private static InventoryItem CompareEquipment(InventoryItem candidate)
    {
        ProtoWeapon weapon = G.self.player.combat.weapon.proto;
        if (weapon.categories.IndexOf(EnumEquipmentCategory.WEAPON_MELEE) >= 0 && candidate.proto.categories.IndexOf(EnumEquipmentCategory.SHIELD) >= 0)
        {
            return candidate;
        }
        if (weapon.categories.IndexOf(EnumEquipmentCategory.WEAPON_MAGIC) >= 0 && candidate.proto.categories.IndexOf(EnumEquipmentCategory.FOCUS) >= 0)
        {
            return candidate;
        }
        if (weapon.categories.IndexOf(EnumEquipmentCategory.WEAPON_RANGED) >= 0 && candidate.proto.categories.IndexOf(EnumEquipmentCategory.QUIVER) >= 0)
        {
            return candidate;
        }

        return new InventoryItem();
    }

    /// <summary>
    /// Two weapons are comparable when they share at least one of the melee, magic or ranged
    /// categories. Checks run in that order, and the first shared class returns the candidate.
    /// </summary>
    public static InventoryItem EnsureCanCompareWeapon(ProtoItem source, InventoryItem candidate)
    {
        if (source.categories.IndexOf(EnumEquipmentCategory.WEAPON_MELEE) >= 0 &&
            candidate.proto.categories.IndexOf(EnumEquipmentCategory.WEAPON_MELEE) >= 0)
        {
            return candidate;
        }

        if (source.categories.IndexOf(EnumEquipmentCategory.WEAPON_MAGIC) >= 0 &&
            candidate.proto.categories.IndexOf(EnumEquipmentCategory.WEAPON_MAGIC) >= 0)
        {
            return candidate;
        }

        if (source.categories.IndexOf(EnumEquipmentCategory.WEAPON_RANGED) >= 0 &&
            candidate.proto.categories.IndexOf(EnumEquipmentCategory.WEAPON_RANGED) >= 0)
        {
            return candidate;
        }

        return new InventoryItem();
    }

    /// <summary>
    /// The top-level entry point. Items that are not equipment score 0.
    /// </summary>
    public static float CompareToEquipped(InventoryItem item)
    {
        if (item.proto == null)
        {
            return 0f;
        }

        if (item.proto.equipment_slot == EnumEquipmentSlot.none)
        {
            return 0f;
        }

        // Compare is called without for_upgrade, so the score includes the player's combat
        // bonuses.
        InventoryItem equippedItem = FindEquippedEquivalent(item.proto);

        if (equippedItem.IsValid())
        {
            return Compare(item, equippedItem);
        }

        if (item.proto is ProtoWeapon)
        {
            Weapon weapon = G.self.player.combat.weapon;
            // A valid equipped weapon reaching this point is of a different class than the new
            // one, so the two are not compared.
            if (weapon.item.IsValid())
            {
                return 0f;
            }

            // With no weapon in hand, the score is the damage gain over the player's current
            // average damage.
            return G.self.player.combat.GetWeaponAvgDamage(Weapon.Make(item)) - G.self.player.combat.GetAvgDamage();
        }

        if (item.proto is ProtoArmor)
        {
            // A shield is worth nothing unless a melee weapon is wielded, matching the pairing
            // rule in CompareEquipment.
            if (item.proto.categories.IndexOf(EnumEquipmentCategory.SHIELD) >= 0 &&
                G.self.player.combat.weapon.proto.categories.IndexOf(EnumEquipmentCategory.WEAPON_MELEE) == -1)
            {
                return 0f;
            }

            // With no comparable armor equipped, the whole value of the new piece counts as gain.
            return G.self.player.combat.GetArmorItemTotalValue(Armor.Make(item));
        }

        return 0f;
    }

    /// <summary>
    /// Differences smaller than 0.001 after rounding count as a tie and fall back to the upgrade
    /// ratings. For example, 10.004 and 10.001 both round to 10.00, so the ratings decide.
    /// </summary>
    private static float CompareInvItemsValues(InventoryItem item1, InventoryItem item2, float value1, float value2, int dp = 2)
    {
        var res = CompareFloat(value1, value2, dp);

        if (res < 0.001f && res > -0.001f)
        {
            return CompareFloat(ItemUpgrades.GetRating(item1), ItemUpgrades.GetRating(item2), dp);
        }

        return res;
    }

    /// <summary>
    /// Math.Round on doubles rounds midpoints to even by default, so 2.125 and 2.135 can round in
    /// different directions.
    /// </summary>
    private static float CompareFloat(float f1, float f2, int dp = 2)
    {
        return (float)(Math.Round(f1, dp) - Math.Round(f2, dp));
    }
}
}
