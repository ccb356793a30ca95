/*
 * Builds a stranger's ring and amulet for a level. Each is rolled from the level-matched entry of
 * its cached loot table and spawned. Then upgrade levels of the pair are raised at random until
 * their summed effect resistance reaches the target for the real or nominal level. The results
 * come back as DataItems marked with list 1.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

namespace game
{
	// ring stranger

	public static class StrangerAccessoriesMaker
	{
		/// <summary>
		/// Named values for the use_real_level argument of MakeList.
		/// </summary>
		public const bool NOMINAL = false;
		public const bool REAL = true;

		static ProtoLootOptions rings_;
		static ProtoLootOptions amultes_;

		static ProtoLootOptions rings
		{
			get
			{
				if (StrangerAccessoriesMaker.rings_ == null)
				{
					StrangerAccessoriesMaker.rings_ = G.conf.Get<ProtoLootOptions>("@loot/selector/accessory_ring_stranger");
				}
				return StrangerAccessoriesMaker.rings_;
			}
		}

		static ProtoLootOptions amulets
		{
			get
			{
				if (StrangerAccessoriesMaker.amultes_ == null)
				{
					StrangerAccessoriesMaker.amultes_ = G.conf.Get<ProtoLootOptions>("@loot/selector/accessory_amulet_stranger");
				}
				return StrangerAccessoriesMaker.amultes_;
			}
		}

		public static List<DataItem> MakeList(uint level, bool use_real_level = false)
		{
			List<DataItem> result = new List<DataItem>();

			uint ring_proto_id = RollItem(rings, level);
			uint amulet_proto_id = RollItem(amulets, level);

			List<InventoryItem> inv_items = new List<InventoryItem>();
			InventoryItem ring_item = LootSpawn.Spawn(ring_proto_id, 1, level);
			InventoryItem amulet_item = LootSpawn.Spawn(amulet_proto_id, 1, level);
			inv_items.Add(ring_item);
			inv_items.Add(amulet_item);

			uint target_resist;
			if (use_real_level)
			{
				target_resist = PlayerPowerCalculator.GetBaseEffectResistForRealLevel((int)level);
			}
			else
			{
				target_resist = PlayerPowerCalculator.GetBaseEffectResistForNominalLevel((int)level);
			}

			TweakUpgradeLevelsUntilTargetEffectResistanceReached(inv_items, target_resist);

			for (int i = 0; i < inv_items.Count; ++i)
			{
				InventoryItem item = inv_items[i];
				DataItem data = item.ToData();
				data.list = 1;
				result.Add(data);
			}

			return result;
		}

		static uint RollItem(ProtoLootOptions options, uint level)
		{
			ConfReward rool_ring_config = GetRollRingConfig(options, level);
			List<ItemAmount> ring_rolled_items = RewardGenerator.Generate(rool_ring_config);

			// Only the first rolled item is used; an empty roll yields proto id 0, which is still
			// passed on to LootSpawn.Spawn.
			if (ring_rolled_items.Count > 0)
				return ring_rolled_items[0].proto_id;
			else
				return 0;
		}

		static ConfReward GetRollRingConfig(ProtoLootOptions options, uint level)
		{
			for (int i = 0; i < options.items.Count; ++i)
			{
				ConfLootOption conf_ring = options.items[i];
				if (conf_ring.levels[0] <= level && conf_ring.levels[1] >= level)
				{
					return conf_ring.loot;
				}
			}

			// No matching range gives an empty ConfReward to roll.
			return new ConfReward();
		}

		static void TweakUpgradeLevelsUntilTargetEffectResistanceReached(List<InventoryItem> inv_items, uint target_value)
		{
			uint i = 0;
			uint is_total = CountTotalResist(inv_items);
			// At most 100 attempts; picking an item already at level 5 or above wastes an attempt,
			// and the total is re-summed after each raise.
			while (i < 100 && is_total < target_value)
			{
				++i;
				int idx = UnityEngine.Random.Range(0, inv_items.Count);
				InventoryItem item = inv_items[idx];
				if (item.level >= 5)
					continue;

				item.level++;
				inv_items[idx] = item;
				is_total = CountTotalResist(inv_items);
			}
		}

		static uint CountTotalResist(List<InventoryItem> items)
		{
			float res = 0.0f;
			for (int i = 0; i < items.Count; ++i)
			{
				Accessory acc = Accessory.Make(items[i]);
				res += acc.GetValue(0);
			}

			// The float sum is truncated once, so values 3.6 and 2.7 give 6, not 5.
			return (uint)res;
		}
	}
}
