/*
 * Computes item and gem ratings and the upgraded stat values of equipment, using two config tables
 * that are loaded lazily and cached in static fields. GetRating multiplies a per-type base rating
 * by quality and upgrade multipliers, and GetFullRatingForRecipe adds one more per-type
 * multiplier. The base rating combines a rating from the item's modifiers with a rating from its
 * main stat at the requested level. The stat helpers look up the upgrade spec for the proto's
 * quality, pick the entry for the upgrade level, and either scale the base value by a coefficient
 * or by the ratio of two entries in a per-level ratio table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
 
using UnityEngine;
 
namespace game
{
	public static class ItemUpgrades
	{
		private static ConfUpgrades _upgrade_config;
		/// <summary>
		/// Loaded on first access and reused afterwards, so later changes to the config source are
		/// not picked up.
		/// </summary>
		private static ConfUpgrades upgrade_config
		{
			get { if (_upgrade_config == null) { _upgrade_config = G.conf.Get<ConfUpgrades> ("@config/upgrades"); } return _upgrade_config; }
		}

		private static ConfGoldCalc _gold_config;
		private static ConfGoldCalc gold_config
		{
			get { if (_gold_config == null) { _gold_config = G.conf.Get<ConfGoldCalc> ("@config/gold"); } return _gold_config; }
		}

		/// <summary>
		/// Modifier types left out of the modifier rating for weapons and quivers, and likewise
		/// below for armor.
		/// </summary>
		private static List<EnumModifier> weapon_modifiers = new List<EnumModifier>
		{
			EnumModifier.SOCKET_LEVEL,
			EnumModifier.SPELL_POWER,
		};

		private static List<EnumModifier> armor_modifiers = new List<EnumModifier>
		{
			EnumModifier.SOCKET_COUNT_CHARM,
			EnumModifier.SOCKET_COUNT_GEM,
		};

		/// <summary>
		/// Passing this empty list counts every modifier.
		/// </summary>
		private static List<EnumModifier> empty_modifiers = new List<EnumModifier>
		{
		};

		/// <summary>
		/// Returns ceil(base × quality mult × upgrade mult), so any fractional product rounds up,
		/// for example 10.2 becomes 11.
		/// </summary>
		public static uint GetRating(this InventoryItem item, int upgrade_level = 0)
		{
			float qual = GetBaseRating(upgrade_level, item) * GetRatingMult(item, upgrade_level);
			return (uint)Mathf.Ceil(qual);
		}

		public static uint GetFullRatingForRecipe(InventoryItem item, int upgrade_level = 0)
		{
			// Same as GetRating, with the per-type delta multiplier applied as a third factor
			// before rounding up.
			float qual = GetBaseRating(upgrade_level, item) * GetRatingMult(item, upgrade_level) * GetRatingMultDelta(item, upgrade_level);
			return (uint)Mathf.Ceil(qual);
		}

		public static uint GetBaseRating(int upgrade_level, InventoryItem item)
		{
			// Level 0 means "use the item's current level", so the base level itself cannot be
			// requested this way.
			if (upgrade_level == 0)
			{
				upgrade_level = (int)item.level;
			}

			uint rating = 0;
			
			// The ProtoEquipment branch comes after the weapon and quiver branches because both of
			// those protos convert to ProtoEquipment; moving it earlier would make weapons and
			// quivers take the modifiers-only path.
			if (item.proto is ProtoArmor)
			{
				rating += GetModifiersRating(item, armor_modifiers);
				Armor armor = Armor.Make(item);
				float val = armor.GetValue(upgrade_level);
				// Armor is rated on the square of its armor value, so doubling the armor
				// quadruples the input to CalcRating.
				return rating + CostCalc.CalcRating(gold_config.rating.armor, Mathf.Pow(val, 2.0f));
			}
			else if (item.proto is ProtoWeapon)
			{
				rating += GetModifiersRating(item, weapon_modifiers);
				Weapon weapon = Weapon.Make(item);
				return rating + CostCalc.CalcWeaponRating(weapon.GetAvgDamage(upgrade_level));
			}
			else if (item.proto is ProtoQuiver)
			{
				rating += GetModifiersRating(item, weapon_modifiers);
				Quiver quiver = Quiver.Make(item);
				return rating + CostCalc.CalcQuiverRating(quiver.GetValue(upgrade_level));
			}
			else if (item.proto is ProtoAccessory)
			{
				rating += GetModifiersRating(item, empty_modifiers);
				Accessory acc = Accessory.Make(item);
				float val = (float)acc.GetValue(upgrade_level);
				// Accessories feed twice their value into the accessory curve, while the delta
				// multiplier below uses the plain value.
				return rating + CostCalc.CalcRating(gold_config.rating.accessory, val * 2.0f);
			}
			else if (item.proto is ProtoFocus)
			{
				rating += GetModifiersRating(item, empty_modifiers);
				Focus focus = Focus.Make(item);
				return rating + CostCalc.CalcRating(gold_config.rating.focus, (float)focus.GetValue(upgrade_level));
			}
			else if (item.proto is ProtoEquipment)
			{
				// Other equipment has no main stat, so only the modifiers count.
				return GetModifiersRating(item, empty_modifiers);
			}
			else if (item.proto is ProtoGem)
			{
				var pg = item.proto as ProtoGem;
				// Gems index their own levels table directly by upgrade_level, scale its rating by
				// the generation multiplier and round up; the result is never below 1.
				uint gem_rating = (uint)System.Math.Ceiling(((ConfItemLevel)pg.levels[upgrade_level]).rating * GetAbilityUpgradeGenRatingMult(item)) + rating;
				return gem_rating <= 0 ? 1 : gem_rating;
			}
			else if (item.proto is ProtoManaJewel)
			{
				ManaJewel manaJewel = ManaJewel.Make(item);
				// Mana jewels are rated only on their mana; no modifier rating is added.
				return rating + CostCalc.CalcManaRating(manaJewel.Mana);
			}
			
			return rating;
		}

		//Рейтинг от предметов и способностей разрасается как-то хаотично, поэтому нужен общий множитель
		private static float GetRatingMultDelta(InventoryItem item, int upgrade_level)
		{
			// Unlike GetBaseRating, any non-positive level falls back to the item's level here.
			upgrade_level = upgrade_level <= 0 ? (int)item.level : upgrade_level;
			if (item.proto is ProtoArmor)
			{
				Armor armor = Armor.Make(item);
				float val = armor.GetValue(upgrade_level);
				return CostCalc.CalcUpgradeMultDelta(gold_config.rating.armor, Mathf.Pow(val, 2.0f));
			}
			else if (item.proto is ProtoAccessory)
			{
				Accessory acc = Accessory.Make(item);
				float val = (float)acc.GetValue(upgrade_level);
				return CostCalc.CalcUpgradeMultDelta(gold_config.rating.accessory, val);
			}
			else if (item.proto is ProtoFocus)
			{
				Focus focus = Focus.Make(item);
				float val = (float)focus.GetValue(upgrade_level);
				return CostCalc.CalcUpgradeMultDelta(gold_config.rating.focus, val);
			}
			
			else if (item.proto is ProtoQuiver)
			{
				Quiver quiver = Quiver.Make(item);
				float val = quiver.GetValue(upgrade_level);
				return CostCalc.CalcUpgradeMultDelta(gold_config.rating.quiver, val);
			}
			else if (item.proto is ProtoWeapon)
			{
				Weapon weapon = Weapon.Make(item);
				return CostCalc.CalcUpgradeMultDelta(gold_config.rating.weapon, weapon.GetAvgDamage(upgrade_level));
			}
			else if (item.proto is ProtoManaJewel)
			{
				ManaJewel manaJewel = ManaJewel.Make(item);
				return CostCalc.CalcUpgradeMultDelta(gold_config.rating.mana, manaJewel.Mana);
			}
			else
			{
				// Types without a case leave the recipe rating unchanged.
				return 1.0f;
			}
		}

		private static float GetRatingMult(InventoryItem item, int upgrade_level)
		{
			// The quality and upgrade multipliers are independent factors, for example 1.2 × 1.5
			// gives 1.8.
			return GetRatingQualityMult(item) * GetRatingUpgradeMult(item, upgrade_level);
		}

		private static float GetRatingQualityMult(InventoryItem item)
		{
			// Gems and other items read separate quality tables; the first entry whose quality
			// matches wins, and no match gives 1.
			if (item.proto is ProtoGem)
			{
				for (int q = 0; q < upgrade_config.ability_quality_mult.Count; ++q)
				{
					var qm = upgrade_config.ability_quality_mult[q];
					if (qm.quality == item.proto.quality)
					{
						return qm.mult;
					}
				}
			}
			else
			{
				for (int q = 0; q < upgrade_config.item_quality_mult.Count; ++q)
				{
					var qm = upgrade_config.item_quality_mult[q];
					if (qm.quality == item.proto.quality)
					{
						return qm.mult;
					}
				}
			}
			
			return 1.0f;
		}

		private static float GetRatingUpgradeMult(InventoryItem item, int upgrade_level)
		{
			upgrade_level = upgrade_level <= 0 ? (int)item.level : upgrade_level;
			// Gems ignore upgrade_level and use their evolve-class multiplier instead.
			if (item.proto is ProtoGem)
			{
				return GetAbilityEvolveRatingMult(item);
			}
			else 
			{
				// Non-gem items take the first entry matching the level; levels with no entry get
				// 1.
				for (int u = 0; u < upgrade_config.item_upgrade_mult.Count; ++u)
				{
					var um = upgrade_config.item_upgrade_mult[u];
					if (um.level == upgrade_level)
					{
						return um.mult;
					}
				}
				
				return 1.0f;
			}
		}
		
		/// <summary>
		/// The lookups below share one pattern: non-gem items and keys absent from the table both
		/// give 1, and only the first matching entry is used.
		/// </summary>
		public static float GetAbilityEvolveRatingMult(InventoryItem item)
		{
			if (item.proto is ProtoGem)
			{
				var gem = item.proto as ProtoGem;
				uint level = gem.evolve_class;
				for (int u = 0; u < upgrade_config.ability_evolve_rating_mult.Count; ++u)
				{
					var um = upgrade_config.ability_evolve_rating_mult[u];
					if (um.level == level)
					{
						return um.mult;
					}
				}
			}
			
			return 1.0f;
		}

		public static float GetAbilityEvolveManaMult(InventoryItem item)
		{
			if (item.proto is ProtoGem)
			{
				var gem = item.proto as ProtoGem;
				// Keyed by evolve class, like the rating table above, but read from the mana
				// table.
				uint level = gem.evolve_class;
				for (int u = 0; u < upgrade_config.ability_evolve_mana_mult.Count; ++u)
				{
					var um = upgrade_config.ability_evolve_mana_mult[u];
					if (um.level == level)
					{
						return um.mult;
					}	
				}
			}
			return 1.0f;
		}

		public static float GetAbilityUpgradeGenRatingMult(InventoryItem item)
		{
			if (item.proto is ProtoGem)
			{
				var gem = item.proto as ProtoGem;
				// Keyed by the gem's generation rather than its evolve class.
				uint level = gem.gen;
				for (int u = 0; u < upgrade_config.ability_gen_rating_mult.Count; ++u)
				{
					var um = upgrade_config.ability_gen_rating_mult[u];
					if (um.gen == level)
					{
						return um.mult;
					}
				}
			}

			return 1.0f;
		}

		public static float GetAbilityUpgradeGenManaMult(InventoryItem item)
		{
			if (item.proto is ProtoGem)
			{
				var gem = item.proto as ProtoGem;
				uint level = gem.gen;
				for (int u = 0; u < upgrade_config.ability_gen_mana_mult.Count; ++u)
				{
					var um = upgrade_config.ability_gen_mana_mult[u];
					if (um.gen == level)
					{
						return um.mult;
					}
				}
			}
			
			return 1.0f;
		}

		public static float GetAbilityUpgradeManaMult(InventoryItem item)
		{
			if (item.proto is ProtoGem)
			{
				var gem = item.proto as ProtoGem;
				// Keyed by gem quality.
				EnumItemQuality level = gem.quality;
				for (int u = 0; u < upgrade_config.ability_mana_mult.Count; ++u)
				{
					var um = upgrade_config.ability_mana_mult[u];
					if (um.quality == level)
					{
						return um.mult;
					}
				}
			}
			
			return 1.0f;
		}

		#region modifiers calc
		private const float AFFIX_A = 0.15f;
		private const float AFFIX_B = 1.5f;

		/// <summary>
		/// Linear scan, which is enough for the short skip lists defined above.
		/// </summary>
		public static bool ContainsModifier(List<EnumModifier> list, EnumModifier val)
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i] == val)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sums a rating for every modifier whose type is not skipped; the float total is truncated
		/// at the end, so 2.7 becomes 2.
		/// </summary>
		private static uint GetModifiersRating(InventoryItem item, List<EnumModifier> skip_modifiers)
		{
			float rating = 0.0f;
			var modifiers = item.GetAllModifiers();
			for (int i = 0; i < modifiers.Count; i++)
			{
				ConfModifier mod = modifiers[i];
				if (ItemUpgrades.ContainsModifier(skip_modifiers, mod.type))
				{
					continue;
				}
				rating += CalcModifierRating(item, mod.type);
			}
			return (uint)rating;
		}

		/// <summary>
		/// Every modifier gets the same rating from the item's full affix level; a matching
		/// affix_rating entry only scales it by its mult, and types with no entry count at 1×.
		/// </summary>
		private static float CalcModifierRating(InventoryItem item, EnumModifier modifier_type)
		{
			for (int i = 0; i < gold_config.affix_rating.Count; i++)
			{
				ConfAffixRating affix_mult = gold_config.affix_rating[i];
				if (affix_mult.modifier == modifier_type)
				{
					return CostCalc.CalcRating(gold_config.rating.affix, LootSpawn.CalcItemAffixesFullLevel(ref item)) * affix_mult.mult;
				}
			}
			return CostCalc.CalcRating(gold_config.rating.affix, LootSpawn.CalcItemAffixesFullLevel(ref item));
		}

		#endregion modifiers

		#region items
		/// <summary>
		/// The proto's quality must have an entry in armor_upgrades, because the spec is read
		/// without a null check. Levels beyond the coefficient list keep the unscaled base.
		/// </summary>
		public static uint GetArmorBaseValue(Armor armor, int level)
		{
			if (level == 0)
				return (uint)armor.base_armor;

			// The base is truncated to a whole number before scaling. For example, base 40 at
			// level 1 with coeffs[0] = 1.25 gives ceil(50) = 50.
			float coeff = (uint)armor.base_armor;
			ConfEquipmentUpgradeSpec spec = FindArmorUpdateSpec(armor.proto);
			if (spec.coeffs.Count >= level)
			{
				// coeffs is zero-based while level 1 is the first upgrade, hence level - 1.
				coeff *= spec.coeffs[level - 1];
			}

			return (uint)Mathf.Ceil(coeff);
		}

		public static uint GetAccessoryBaseValue(Accessory accessory, int level)
		{
			if (level == 0)
				return (uint)accessory.base_effect_resistance;
			
			float coeff = (uint)accessory.base_effect_resistance;
			ConfEquipmentUpgradeSpec spec = FindAccessoryUpdateSpec(accessory.proto);
			if (spec.coeffs.Count >= level)
			{
				coeff *= spec.coeffs[level - 1];
			}

			return (uint)Mathf.Ceil(coeff);
		}

		public static uint GetFocusBaseValue(ref Focus focus, int level)
		{
			if (level == 0)
				return (uint)focus.focus_power;

			// A focus is scaled through the focus ratio table, not a direct coefficient. The spec
			// gives how many item levels the upgrade is worth.
			ConfEquipmentUpgradeSpec spec = FindFocusUpdateSpec(focus.proto);
			uint delta_levels = 0;
			if (spec.levels.Count >= level)
			{
				delta_levels = spec.levels[level - 1];
			}

			// A missing entry or a delta of 0 leaves the power unchanged.
			if (delta_levels == 0)
				return (uint)focus.focus_power;

			// The base level is clamped to 1..50 so that it indexes the ratio table from its first
			// entry.
			int item_level = Mathf.Clamp((int)focus.item.proto.base_level, 1, 50);
			float ratio = FindFocusUpgradeRatio(item_level, (int)delta_levels);

			// For example, power 20 with ratio arr[14] / arr[9] = 1.5 gives 30; unlike armor, the
			// result is rounded to nearest.
			return (uint)Mathf.Round((float)(uint)focus.focus_power * ratio);
		}

		/// <summary>
		/// Weapons follow the same delta-level scheme as focus, but the whole damage range is
		/// scaled by the weapon ratio.
		/// </summary>
		public static ConfRange GetWeaponBaseValue(ref Weapon weapon, int level)
		{
			if (level == 0)
				return weapon.base_damage;

			var spec = FindWeaponUpdateSpec(weapon.proto);
			uint delta_levels = 0;
			if (spec.levels.Count >= level)
			{
				delta_levels = spec.levels[level - 1];
			}

			if (delta_levels == 0)
				return weapon.base_damage;

			int item_level = Mathf.Clamp((int)weapon.item.proto.base_level, 1, 50);
			float ratio = FindWeaponUpgradeRatio(item_level, (int)delta_levels);

			return weapon.base_damage.Multiply(ratio);
		}

		public static float GetQuiverBaseValue(ref Quiver quiver, int level)
		{
			if (level == 0)
				return quiver.bonus_damage;

			// Quivers share the weapon upgrade specs and the weapon ratio table.
			var spec = FindWeaponUpdateSpec(quiver.proto);
			uint delta_levels = 0;
			if (spec.levels.Count >= level)
			{
				delta_levels = spec.levels[level - 1];
			}

			if (delta_levels == 0)
				return quiver.bonus_damage;

			int item_level = Mathf.Clamp((int)quiver.item.proto.base_level, 1, 50);
			float ratio = FindWeaponUpgradeRatio(item_level, (int)delta_levels);

			return quiver.bonus_damage * ratio;
		}

		/// <summary>
		/// These getters return the raw delta levels from the spec: 0 at level 0 or when the level
		/// is past the end of the list.
		/// </summary>
		public static int GetWeaponUpgradeDeltaLevels(ref Weapon weapon, int level)
		{
			if (level == 0)
				return 0;

			var spec = FindWeaponUpdateSpec(weapon.proto);
			if (spec.levels.Count >= level)
			{
				return (int)spec.levels[level - 1];
			}

			return 0;
		}

		public static int GetQuiverUpgradeDeltaLevels(Quiver quiver, int level)
		{
			if (level == 0)
				return 0;

			var spec = FindWeaponUpdateSpec(quiver.proto);
			if (spec.levels.Count >= level)
			{
				return (int)spec.levels[level - 1];
			}

			return 0;
		}

		public static int GetArmorUpgradeDeltaLevels(Armor armor, int level)
		{
			if (level == 0)
				return 0;

			var spec = FindArmorUpdateSpec(armor.proto);
			if (spec.levels.Count >= level)
			{
				return (int)spec.levels[level - 1];
			}

			return 0;
		}

		public static int GetAccessoryUpgradeDeltaLevels(Accessory accessory, int level)
		{
			if (level == 0)
				return 0;

			var spec = FindAccessoryUpdateSpec(accessory.proto);
			if (spec.levels.Count >= level)
			{
				return (int)spec.levels[level - 1];
			}

			return 0;
		}

		public static int GetFocusUpgradeDeltaLevels(Focus focus, int level)
		{
			if (level == 0)
				return 0;

			var spec = FindFocusUpdateSpec(focus.proto);
			if (spec.levels.Count >= level)
			{
				return (int)spec.levels[level - 1];
			}

			return 0;
		}

		public static uint GetArmorUpgradesCount(ProtoArmor proto)
		{
			var spec = FindArmorUpdateSpec(proto);
			return spec.upgrades;
		}

		/// <summary>
		/// The level count includes the un-upgraded level 0, so 3 upgrades give 4 levels.
		/// </summary>
		public static uint GetArmorLevelsCount(ProtoArmor proto)
		{
			return GetArmorUpgradesCount(proto) + 1;
		}

		public static uint GetAccessoryUpgradesCount(ProtoAccessory proto)
		{
			var spec = FindAccessoryUpdateSpec(proto);
			return spec.upgrades;
		}

		public static uint GetAccessoryLevelsCount(ProtoAccessory proto)
		{
			return GetAccessoryUpgradesCount(proto) + 1;
		}
		
		public static uint GetFocusUpgradesCount(ProtoFocus proto)
		{
			var spec = FindFocusUpdateSpec(proto);
			return spec.upgrades;
		}

		public static uint GetFocusLevelsCount(ProtoFocus proto)
		{
			return GetFocusUpgradesCount(proto) + 1;
		}

		/// <summary>
		/// Takes ProtoEquipment so that both weapons and quivers can share the weapon spec table.
		/// </summary>
		public static uint GetWeaponUpgradesCount(ProtoEquipment proto)
		{
			var spec = FindWeaponUpdateSpec(proto);
			return spec.upgrades;
		}
			
		public static uint GetWeaponLevelsCount(ProtoWeapon proto)
		{
			return GetWeaponUpgradesCount(proto) + 1;
		}

		public static uint GetQuiverLevelsCount(ProtoQuiver proto)
		{
			return GetWeaponUpgradesCount(proto) + 1;
		}

		/// <summary>
		/// These lookups return the first spec whose quality matches the proto's quality, or null
		/// when none matches.
		/// </summary>
		private static ConfEquipmentUpgradeSpec FindArmorUpdateSpec(ProtoArmor proto)
		{
			for (int i = 0; i < upgrade_config.armor_upgrades.Count; ++i)
			{
				if (upgrade_config.armor_upgrades[i].quality == proto.quality)
				{
					return upgrade_config.armor_upgrades[i];
				}
			}

			return null;
		}

		private static ConfEquipmentUpgradeSpec FindFocusUpdateSpec(ProtoFocus proto)
		{
			for (int i = 0; i < upgrade_config.focus_upgrades.Count; ++i)
			{
				if (upgrade_config.focus_upgrades[i].quality == proto.quality)
				{
					return upgrade_config.focus_upgrades[i];
				}
			}

			return null;
		}

		private static ConfEquipmentUpgradeSpec FindAccessoryUpdateSpec(ProtoAccessory proto)
		{
			for (int i = 0; i < upgrade_config.accessory_upgrades.Count; ++i)
			{
				if (upgrade_config.accessory_upgrades[i].quality == proto.quality)
				{
					return upgrade_config.accessory_upgrades[i];
				}
			}

			return null;
		}

		private static ConfWeaponUpgradeSpec FindWeaponUpdateSpec(ProtoEquipment proto)
		{
			for (int i = 0; i < upgrade_config.weapon_upgrades.Count; ++i)
			{
				if (upgrade_config.weapon_upgrades[i].quality == proto.quality)
				{
					return upgrade_config.weapon_upgrades[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Returns arr[level + delta - 1] / arr[level - 1], the growth from the item's own level to
		/// the upgraded level. level must be at least 1 and within the table.
		/// </summary>
		private static float FindWeaponUpgradeRatio(int level, int delta_levels)
		{
			var arr = upgrade_config.weapon_upgrades_ratio;
			float base_ratio = arr[level - 1];

			int upgraded_idx = level + delta_levels - 1;
			// Upgrades past the end of the table use its last entry. For example, with 50 entries,
			// level 48 and delta 5 read index 49 instead of 52.
			if (upgraded_idx >= arr.Count)
			{
				upgraded_idx = arr.Count - 1;
			}

			float upgraded_ratio = arr[upgraded_idx];
			return upgraded_ratio / base_ratio;
		}

		/// <summary>
		/// Same computation as FindWeaponUpgradeRatio, but over the focus ratio table.
		/// </summary>
		private static float FindFocusUpgradeRatio(int level, int delta_levels)
		{
			var arr = upgrade_config.focus_upgrades_ratio;
			float base_ratio = arr[level - 1];

			int upgraded_idx = level + delta_levels - 1;
			if (upgraded_idx >= arr.Count)
			{
				upgraded_idx = arr.Count - 1;
			}

			float upgraded_ratio = arr[upgraded_idx];
			return upgraded_ratio / base_ratio;
		}
		#endregion
	}
}
