/*
 * Builds a stranger's armor set for a weapon class. MakeArmorList takes the config matching
 * loot_level, filters a copy of it per equipment category and rolls each one, then spawns the
 * results. It raises armor piece levels at random until total armor nears the target for
 * armor_level. After that, the first focus is levelled toward the focus power for loot_level and
 * the first quiver toward the quiver damage for quiver_level, and every item is returned as a
 * DataItem with list 1.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;

namespace game
{
	// armor stranger
	public static class StrangerArmorMaker
	{
		static ProtoLootOptions armor_melee_;
		static ProtoLootOptions armor_archer_;
		static ProtoLootOptions armor_wizard_;

		static ProtoLootOptions armor_melee
		{
			get
			{
				if (StrangerArmorMaker.armor_melee_ == null)
				{
					StrangerArmorMaker.armor_melee_ = G.conf.Get<ProtoLootOptions>("@loot/selector/armor_stranger_melee");
				}

				return StrangerArmorMaker.armor_melee_;
			}
		}

		static ProtoLootOptions armor_archer
		{
			get
			{
				if (StrangerArmorMaker.armor_archer_ == null)
				{
					StrangerArmorMaker.armor_archer_ = G.conf.Get<ProtoLootOptions>("@loot/selector/armor_stranger_archer");
				}

				return StrangerArmorMaker.armor_archer_;
			}
		}

		static ProtoLootOptions armor_wizard
		{
			get
			{
				if (StrangerArmorMaker.armor_wizard_ == null)
				{
					StrangerArmorMaker.armor_wizard_ = G.conf.Get<ProtoLootOptions>("@loot/selector/armor_stranger_wizard");
				}

				return StrangerArmorMaker.armor_wizard_;
			}
		}


		public static List<DataItem> MakeArmorList(uint loot_level, uint armor_level, uint quiver_level, EnumWeaponType weapon_type)
		{
			List<ItemAmount> rolled_list = RollArmorList(loot_level, weapon_type);
			List<InventoryItem> inv_list = new List<InventoryItem>();

			foreach (ItemAmount rolled_item in rolled_list)
			{
				InventoryItem inv_item = LootSpawn.Spawn(rolled_item.proto_id, 1, loot_level);
				inv_list.Add(inv_item);
			}

			// Three separate levels drive the set: loot_level for spawning and focus power,
			// armor_level for the armor target, and quiver_level for quiver damage.
			uint target_armor = PlayerPowerCalculator.GetArmorForLevel((int)armor_level, weapon_type);
			TweakUpgradeLevelsUntilTargetArmorPoinsReached(inv_list, target_armor);

			TweakFocusPower(loot_level, inv_list);
			TweakQuiverDamage(quiver_level, inv_list);

			List<DataItem> result = new List<DataItem>();
			foreach (InventoryItem inv_item in inv_list)
			{
				DataItem data_item = inv_item.ToData();
				data_item.list = 1;
				result.Add(data_item);
			}

			return result;
		}

		static void TweakFocusPower(uint target_level, List<InventoryItem> inv_items)
		{
			uint target_power = PlayerPowerCalculator.GetFocusPowerForLevel((int)target_level);
			for (int i = 0; i < inv_items.Count; ++i)
			{
				InventoryItem item = inv_items[i];

				// Only the first item whose proto is a ProtoFocus is tuned; the loop stops after
				// it.
				if (item.proto as ProtoFocus == null)
					continue;

				inv_items[i] = TweakFocusUpgradeLevelUntilTargetPowerReached(item, target_power);
				break;
			}
		}

		static void TweakQuiverDamage(uint target_level, List<InventoryItem> inv_items)
		{
			uint target_damage = PlayerPowerCalculator.GetQuiverDamageForLevel((int)target_level);
			for (int i = 0; i < inv_items.Count; ++i)
			{
				InventoryItem item = inv_items[i];

				if (item.proto as ProtoQuiver == null)
					continue;

				inv_items[i] = TweakQuiverUpgradeLevelUntilTargetDamageReached(item, target_damage);
				break;
			}
		}

		static void TweakUpgradeLevelsUntilTargetArmorPoinsReached(List<InventoryItem> inv_items, uint target_armor)
		{
			uint i = 0;
			uint total_armor = CountTotalAmor(inv_items);
			// Stops at 95% of target: with target 200 the loop ends once the total reaches 190, or
			// after 100 attempts. Picks that land on non-armor items or items at level 5 or above
			// still use an attempt.
			while (i < 100 && total_armor < target_armor * 0.95f)
			{
				++i;
				int idx = UnityEngine.Random.Range(0, inv_items.Count);
				InventoryItem item = inv_items[idx];

				if (item.proto as ProtoArmor == null)
					continue;

				if (item.level >= 5)
					continue;

				item.level ++;
				inv_items[idx] = item;
				total_armor = CountTotalAmor(inv_items);
			}
		}

		static uint CountTotalAmor(List<InventoryItem> items)
		{
			float res = 0.0f;
			for (int i = 0; i < items.Count; ++i)
			{
				InventoryItem item = items[i];

				// Items whose proto is not a ProtoArmor add nothing, and the float sum is
				// truncated only once at the end.
				if (item.proto as ProtoArmor == null)
					continue;

				Armor armor = Armor.Make(item);
				res += armor.GetValue(0);
			}

			return (uint)res;
		}

		static InventoryItem TweakFocusUpgradeLevelUntilTargetPowerReached(InventoryItem focus_item, uint target_power)
		{
			uint focus_upgrades_count = ItemUpgrades.GetFocusUpgradesCount(focus_item.proto as ProtoFocus);
			if (focus_upgrades_count < 1)
				return focus_item;

			// Runs exactly upgrades-count passes and raises level by at most one per pass, so a
			// count of 3 adds at most 3 levels. Focus is rebuilt from the item each pass, after
			// any earlier raise, and a level already at or above target is left alone.
			for (int i = 0; i < focus_upgrades_count; ++i)
			{
				Focus focus = Focus.Make(focus_item);
				if (focus.GetValue(0) < target_power)
				{
					focus_item.level ++;
				}
			}

			return focus_item;
		}

		static InventoryItem TweakQuiverUpgradeLevelUntilTargetDamageReached(InventoryItem quiver_item, uint target_damage)
		{
			// The quiver uses the weapon upgrade count as its cap on passes, and its value is
			// compared with the target damage as a float.
			uint quiver_upgrades_count = ItemUpgrades.GetWeaponUpgradesCount(quiver_item.proto as ProtoQuiver);
			if (quiver_upgrades_count < 1)
				return quiver_item;

			for (int i = 0; i < quiver_upgrades_count; ++i)
			{
				Quiver quiver = Quiver.Make(quiver_item);
				if (quiver.GetValue(0) < (float)target_damage)
				{
					quiver_item.level ++;
				}
			}

			return quiver_item;
		}

		static List<ItemAmount> RollArmorList(uint level, EnumWeaponType weapon_type)
		{
			ConfReward config = GetRollArmorConfig(level, weapon_type);

			List<ItemAmount> all_rolled_items = new List<ItemAmount>();
			// Each category rolls from its own DeepClone because filtering replaces one_of and all
			// on the config it is given. Filtering the shared config would leave later categories
			// only the helmet entries.
			ConfReward helm_config = config.DeepClone();
			FilterRollArmorConfigForCategory(helm_config, EnumEquipmentCategory.ARMOR_HELMET);
			List<ItemAmount> helm_items = RewardGenerator.Generate(helm_config);
			// Results are appended in category order helmet, ring, boots, gloves, body, quiver;
			// any roll may add zero or several items.
			all_rolled_items.AddRange(helm_items);

			ConfReward ring_config = config.DeepClone();
			FilterRollArmorConfigForCategory(ring_config, EnumEquipmentCategory.RING);
			List<ItemAmount> ring_items = RewardGenerator.Generate(ring_config);
			all_rolled_items.AddRange(ring_items);

			ConfReward boots_config = config.DeepClone();
			FilterRollArmorConfigForCategory(boots_config, EnumEquipmentCategory.ARMOR_BOOTS);
			List<ItemAmount> boots_items = RewardGenerator.Generate(boots_config);
			all_rolled_items.AddRange(boots_items);

			ConfReward gloves_config = config.DeepClone();
			FilterRollArmorConfigForCategory(gloves_config, EnumEquipmentCategory.ARMOR_GLOVES);
			List<ItemAmount> gloves_items = RewardGenerator.Generate(gloves_config);
			all_rolled_items.AddRange(gloves_items);

			ConfReward shoulder_config = config.DeepClone();
			FilterRollArmorConfigForCategory(shoulder_config, EnumEquipmentCategory.ARMOR_BODY);
			List<ItemAmount> shoulder_items = RewardGenerator.Generate(shoulder_config);
			all_rolled_items.AddRange(shoulder_items);

			ConfReward quiver_config = config.DeepClone();
			FilterRollArmorConfigForCategory(quiver_config, EnumEquipmentCategory.QUIVER);
			List<ItemAmount> quiver_items = RewardGenerator.Generate(quiver_config);
			all_rolled_items.AddRange(quiver_items);

			return all_rolled_items;
		}

		static void FilterRollArmorConfigForCategory(ConfReward config, EnumEquipmentCategory category)
		{
			// Both sections are filtered, recursing through nested rewards.
			config.one_of = FilterConfigSectionForCategory(config.one_of, category);
			config.all = FilterConfigSectionForCategory(config.all, category);
		}

		static List<ConfReward> FilterConfigSectionForCategory(List<ConfReward> section, EnumEquipmentCategory category)
		{
			// An empty section is returned as the same list instead of a new one.
			if (section.Count == 0)
			{
				return section;
			}

			List<ConfReward> filtered = new List<ConfReward>();
			for (int i = 0; i < section.Count; ++i)
			{
				// Entries with a proto id are leaf items, kept only when the proto exists and
				// lists the category.
				if (section[i].proto_id > 0)
				{
					ProtoItem proto = G.conf.Get<ProtoItem>(section[i].proto_id);
					if (proto == null)
						continue;
					
					if (proto.categories.IndexOf(category) == -1)
						continue;

					filtered.Add(section[i]);
				}
				else
				{
					// Entries without a proto id are nested rewards: they are filtered in place
					// and kept even if nothing inside survives.
					FilterRollArmorConfigForCategory(section[i], category);
					filtered.Add(section[i]);
				}
			}

			return filtered;
		}
		static void FilterConfigAllSectionForCategory(ConfReward config, EnumEquipmentCategory category)
		{
			if (config.all.Count == 0)
				return;

			List<ConfReward> filtered = new List<ConfReward>();

			for (int i = 0; i < config.all.Count; ++i)
			{
				if (config.one_of[i].proto_id > 0)
				{
					ProtoItem proto = G.conf.Get<ProtoItem>(config.one_of[i].proto_id);
					if (proto == null)
						continue;
					
					if (proto.categories.IndexOf(category) == -1)
						continue;

					filtered.Add(config.one_of[i]);
				}
				else
				{
					filtered.Add(config.one_of[i]);
				}
			}

			config.one_of = filtered;
		}

		static ConfReward GetRollArmorConfig(uint level, EnumWeaponType weapon_type)
		{
			ProtoLootOptions all_possible = GetAllPossibleArmorForClass(weapon_type);

			// The first option whose inclusive levels[0]..levels[1] range holds level wins; no
			// match returns an empty ConfReward.
			for (int i = 0; i < all_possible.items.Count; ++i)
			{
				ConfLootOption conf_abil = all_possible.items[i];
				if (conf_abil.levels[0] <= level && conf_abil.levels[1] >= level)
				{
					return conf_abil.loot;
				}
			}

			return new ConfReward();
		}

		static ProtoLootOptions GetAllPossibleArmorForClass(EnumWeaponType weapon_type)
		{
			// RANGED maps to the archer table and MAGIC to the wizard table; other weapon types
			// get null.
			switch (weapon_type)
			{
				case EnumWeaponType.MELEE:
					return armor_melee;
				case EnumWeaponType.RANGED:
					return armor_archer;
				case EnumWeaponType.MAGIC:
					return armor_wizard;
				default:
					return null;
			}
		}
	}
}
