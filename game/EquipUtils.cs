/*
 * Static helpers that tutorial nodes use to pick what to hint. They find an empty, compatible
 * equipment slot for an item unless a Memory bitmask has already marked that slot, sum values over
 * an inventory, check whether an upgrade is affordable, and pair the first empty ability slot with
 * a matching gem in the inventory.
 */
using UnityEngine;

namespace game
{
	public static class EquipUtils
	{
		// FindSlotForHint
		public static EquipmentSlot FindSlotForHint(
			InventoryItem item, Equipment eq, Memory mem, VarName mask_var)
		{
			if (item.proto == null)
				return null;
			
			if (!item.RequiresSlot())
				return null;

			// One bit per equipment slot value: value 1 maps to bit 0 (1) and value 3 maps to bit
			// 2 (4). The mask is stored in Memory as a float and cast back to int.
			int bit = 1 << ((int)item.proto.equipment_slot - 1);
			int mask = (int)mem.GetOr(mask_var, 0.0f);
			if ((mask & bit) != 0)
				return null;
			
			// A hint needs a slot that exists, is empty, and accepts the item.
			EquipmentSlot slot = eq.FindSlot(item.proto.equipment_slot);
			if (slot == null)
				return null;
			
			if (!slot.Empty())
				return null;
			
			if (!eq.CheckCompat(item))
				return null;
			
			return slot;
		}

		public static bool CanShowHint(
			InventoryItem item, Equipment eq, Memory mem, VarName mask_var)
		{
			return FindSlotForHint(item, eq, mem, mask_var) != null;
		}

		/// <summary>
		/// RATING counts items that need a slot, but not gems or mana jewels; ABILITY_RATING counts
		/// only gems; the gold values use the sell price. Any other value gives 0.
		/// </summary>
		static int GetItemValue(InventoryItem item, EnumInventoryValue val)
		{
			switch (val) {
			// slots
			case EnumInventoryValue.RATING:
				// those items will be ignored
				if (!item.RequiresSlot() || item.proto is ProtoGem || item.proto is ProtoManaJewel)
					return 0;
				return (int)ItemUpgrades.GetRating(item, item.level);
			case EnumInventoryValue.ABILITY_RATING:
				if (!item.RequiresSlot() || !(item.proto is ProtoGem))
					return 0;
				return (int)ItemUpgrades.GetRating(item, item.level);				
			// gold
			case EnumInventoryValue.GOLD_VALUE:
				if (item.proto == null)
					return 0;
				return (int)CostCalc.GetSellPrice(item);
			case EnumInventoryValue.SELL_PRICE:
				if (item.stock == null)
					return 0;
				// Items with this stock id count by amount instead of by sell price.
				if (item.stock.id == 108683766u)
					return item.amount;
				if (item.proto == null)
					return 0;
				return (int)CostCalc.GetSellPrice(item);
			default:
				return 0;
			}	
		}

		/// <summary>
		/// Slot counts come straight from the inventory; every other value is the sum of
		/// GetItemValue over the inventory's items.
		/// </summary>
		public static int CountInventoryValue(Inventory inv, EnumInventoryValue value)
		{
			// inventory empty slots = total_slots
			if (value == EnumInventoryValue.SLOTS)
				return inv.TOTAL_SLOTS;
			if (value == EnumInventoryValue.FREE_SLOTS) // inventory free slots = inventory empty slots
				return inv.TOTAL_SLOTS - inv.CountBusySlots();
			if (value == EnumInventoryValue.BUSY_SLOTS)
				return inv.CountBusySlots();

			int val = 0;
			inv.ForeachItem( (ii) => { 
				val += GetItemValue(inv.GetItem(ii), value); 
				return true; 
			});
			return val;
		}

		/// <summary>
		/// Cost is the rating at the next level, plus the current rating when the item is in the
		/// inventory: for example, 50 + 30 needs an inventory rating of at least 80.
		/// </summary>
		public static bool EnoughRatingToUpgrade(InventoryItem item, bool is_in_inventory, int inventory_rating)
		{
			// how much does upgrading cost
			uint cost = ItemUpgrades.GetRating(item, (int)item.level + 1);

			// item is in inventory and will be removed on ugpgrade
			if (is_in_inventory)
				cost += ItemUpgrades.GetRating(item, (int)item.level);
			
			return inventory_rating >= cost;
		}

		/// <summary>
		/// Returns the first index with no valid ARMOR-category item, or -1 when all SET_SIZE slots
		/// are filled.
		/// </summary>
		static int FindEmptyAbilitySlot(Abilities abs)
		{
			for (int i = 0; i < Abilities.SET_SIZE; i++) {
				if (!abs.GetAsItem(i, EnumEquipmentCategory.ARMOR).IsValid())
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Starts from a cleared result and returns it early on null arguments or when no ability
		/// slot is free. Otherwise it takes the first inventory gem whose guessed category matches
		/// the current one and that passes CheckGroup for the free slot; if none does,
		/// inventory_idx keeps the value Clear gave it.
		/// </summary>
		public static AbilityToEquip FindAbilityToEquip(Abilities abs, Inventory inv)
		{
			AbilityToEquip ate = default(AbilityToEquip);
			ate.Clear();

			if (abs == null || inv == null)
				return ate;

			ate.ability_idx = FindEmptyAbilitySlot(abs);
			if (ate.ability_idx < 0)
				return ate;

			for (int inv_idx = 0; inv_idx < inv.TOTAL_SLOTS; inv_idx++) {
				var item = inv.GetSlot(inv_idx);
				var gem = item.proto as ProtoGem;
				if (gem == null)
					continue;

				if (Abilities.GuessCategory(gem) == abs.current_category &&
					abs.CheckGroup(item, ate.ability_idx)) {
					ate.inventory_idx = inv_idx;
					break;
				}
			}

			return ate;
		}
	}
}
