/*
 * Builds the list of ability gem items given to a stranger of one weapon class at one level.
 * MakeAbilitiesList picks the list slot for the weapon type. It then repeatedly rolls the
 * level-matched entry of that class's loot table through RewardGenerator and takes one rolled gem
 * at random. A gem is kept only if neither its proto id nor its ability group was taken before.
 * Each kept gem becomes a saved DataItem via MakeAbilityData, and the loot tables are read from
 * config on first use and cached in static fields.
 */
using System;
using System.Collections.Generic;

namespace game
{
	// ability stranger
	public static class StrangerAbilitiesMaker
	{
		static ProtoLootOptions abilities_melee_;
		static ProtoLootOptions abilities_archer_;
		static ProtoLootOptions abilities_wizard_;

		/// <summary>
		/// Loaded on first access and cached; a null lookup result is simply looked up again next
		/// time.
		/// </summary>
		static ProtoLootOptions abilities_melee
		{
			get
			{
				if (StrangerAbilitiesMaker.abilities_melee_ == null)
				{
					StrangerAbilitiesMaker.abilities_melee_ = G.conf.Get<ProtoLootOptions>("@loot/selector/ability_stranger_melee");
				}

				return StrangerAbilitiesMaker.abilities_melee_;
			}
		}

		static ProtoLootOptions abilities_archer
		{
			get
			{
				if (StrangerAbilitiesMaker.abilities_archer_ == null)
				{
					StrangerAbilitiesMaker.abilities_archer_ = G.conf.Get<ProtoLootOptions>("@loot/selector/ability_stranger_archer");
				}

				return StrangerAbilitiesMaker.abilities_archer_;
			}
		}

		static ProtoLootOptions abilities_wizard
		{
			get
			{
				if (StrangerAbilitiesMaker.abilities_wizard_ == null)
				{
					StrangerAbilitiesMaker.abilities_wizard_ = G.conf.Get<ProtoLootOptions>("@loot/selector/ability_stranger_wizard");
				}

				return StrangerAbilitiesMaker.abilities_wizard_;
			}
		}

		static uint MAX_ABILITIES = 5;
		/// <summary>
		/// Ignores level and returns MAX_ABILITIES, so every call asks for 5 abilities.
		/// </summary>
		static uint GetAllowedCount(uint level)
		{
			return MAX_ABILITIES;
		}

		public static List<DataItem> MakeAbilitiesList(uint initial_level, EnumWeaponType weapon_type)
		{
			List<DataItem> result = new List<DataItem>();
			EnumItemList abil_list = GetAbilitiesList(weapon_type);

			uint i = 0;
			uint allowed = GetAllowedCount(initial_level);

			List<uint> added = new List<uint>();
			List<uint> able_ids = new List<uint>();

			// j counts kept abilities and i counts attempts; rejected rolls still use up an
			// attempt, so after 100 attempts the list can hold fewer than allowed entries.
			for (int j = 0; j < allowed && i < 100;)
			{
				++i;

				uint level = initial_level;

				// The loot table is rolled again on every attempt, so each pass draws from a fresh
				// random list.
				List<uint> possible_list = GetPossibleList(level, weapon_type);
				if (possible_list.Count == 0)
					continue;

				int idx = UnityEngine.Random.Range(0, possible_list.Count);
				uint proto_id = possible_list[idx];
				if (added.IndexOf(proto_id) >= 0)
					continue;

				ProtoGem proto = G.conf.Get<ProtoGem>(proto_id);
				// The ability group comes from the gem's first level; two gems sharing a group are
				// never both kept.
				uint group_id = G.conf.Get<ProtoAbility>(proto.levels[0].ability).group;
				if (able_ids.IndexOf(group_id) != -1)
					continue;

				// j is raised before saving, so saved indexes run from 1 to allowed rather than
				// from 0.
				j++;

				added.Add(proto_id);
				able_ids.Add(group_id);

				DataItem data = MakeAbilityData(proto_id, level, abil_list, j);
				result.Add(data);
			}

			return result;
		}

		static EnumItemList GetAbilitiesList(EnumWeaponType weapon_type)
		{
			if (weapon_type == EnumWeaponType.MELEE) { return EnumItemList.ABILITIES_MELEE; }
			if (weapon_type == EnumWeaponType.RANGED) { return EnumItemList.ABILITIES_RANGED; }
			if (weapon_type == EnumWeaponType.MAGIC) { return EnumItemList.ABILITIES_MAGIC; }

			return EnumItemList.NONE;
		}

		static DataItem MakeAbilityData(uint abil_proto_id, uint level, EnumItemList abil_list, int index)
		{
			ProtoGem proto = G.conf.Get<ProtoGem>(abil_proto_id);
			int random_level_index = 0;
			// Picks the last level whose abs_level is strictly below level, else 0; e.g.
			// abs_levels 1, 10, 20 give index 1 for level 15 and index 0 for level 10.
			for (int i = 0; i < proto.levels.Count; ++i)
			{
				if (proto.levels[i].abs_level < level)
				{
					random_level_index = i;
				}
			}

			DataItem res = LootSpawn.CreateItem(abil_proto_id, 1, level, (uint)random_level_index).Save(abil_list, index);
			return res;
		}

		static List<uint> GetPossibleList(uint level, EnumWeaponType weapon_type)
		{
			ProtoLootOptions all_possible = GetAllPossibleAbilitiesForClass(weapon_type);

			// The first option whose inclusive range levels[0]..levels[1] contains level wins, so
			// with ranges [1,10] and [10,20] level 10 uses the first; no match gives an empty
			// list.
			for (int i = 0; i < all_possible.items.Count; ++i)
			{
				ConfLootOption conf_abil = all_possible.items[i];
				if (conf_abil.levels[0] <= level && conf_abil.levels[1] >= level)
				{
					// roll gems
					return RollAndGetListOfAbilities(conf_abil.loot);
				}
			}

			return new List<uint>();
		}

		static List<uint> RollAndGetListOfAbilities(ConfReward loot)
		{
			List<ItemAmount> rolled_gems = RewardGenerator.Generate(loot);
			List<uint> ids = new List<uint>();
			for (int i = 0; i < rolled_gems.Count; ++i)
			{
				ids.Add(rolled_gems[i].proto_id);
			}

			return ids;
		}

		static ProtoLootOptions GetAllPossibleAbilitiesForClass(EnumWeaponType weapon_type)
		{
			switch (weapon_type)
			{
				case EnumWeaponType.MELEE:
					return abilities_melee;
				case EnumWeaponType.RANGED:
					return abilities_archer;
				case EnumWeaponType.MAGIC:
					return abilities_wizard;
				default:
					return null;
			}
		}
	}
}
