/*
 * Drops loot from the agent in one of three ways, chosen by the node config. With revive set to 1,
 * DropLootHelper splits items out of equipment, inventory and the player's abilities. With an
 * empty force_items list, the agent's LootItems are dropped. Otherwise each forced item is spawned
 * and dropped. Inside DropForRevive a single idx counter runs across all three sources, so each
 * dropped item gets the next position number passed to Loot.
 */
using UnityEngine;

namespace game
{
	public static class DropLootHelper
	{
		public static void DropForRevive(object agent)
		{
			int idx = 0;
			
			// equip
			Equipment eq = (agent as GameObject).AsComponent<Equipment>();
			
			int slot_idx = eq.slots.Count;
			
			while (slot_idx-- > 0)
			{
				if (!eq.slots[slot_idx].Empty())
				{
					InventoryItem slot_item = eq.slots[slot_idx].item;
					
					// ExtractNew splits part off the slot item. If nothing is left, the slot is
					// unequipped; otherwise the reduced item is written back to the slot.
					InventoryItem one_item = slot_item.ExtractNew();
					
					if (slot_item.IsEmpty())
					{
						eq.Unequip(eq.slots[slot_idx]);
					}
					else
					{
						eq.slots[slot_idx].item = slot_item;
					}
					
					if (!one_item.IsEmpty())
					{
						Loot.DropForReviveFromEquipment(eq.transform, one_item, idx);
						++idx;
					}
				}
			}
			
			// inventory
			Inventory inv = (agent as GameObject).AsComponent<Inventory>();
			
			// Stats events are opened and committed only when the inventory being emptied is the
			// player's own.
			bool from_player = inv == G.self.player.inventory;
			
			if (from_player)
				NStats.EventBegin(string.Format("loot/{0}/drop", G.self.curr_loc.short_name));
			
			inv.ForeachItem(delegate(Inventory.Index ii)
			                {
				InventoryItem item = inv.GetItem(ii);
				
				InventoryItem item_new = item.ExtractNew();
				
				if (!item_new.IsEmpty())
				{
					inv.ConsumeItem(ii, item_new);
					Loot.DropForRevive(inv.transform, item_new, idx);
					++idx;
				}
				
				return true;
			});
			
			
			// abilities
			HList<InventoryItem> todrop = G.self.player.abilities.ExtractNew();
            
			// Items extracted from the player's abilities are dropped after the inventory items
			// and continue the same idx sequence.
			for (int i = 0; i < todrop.Count; ++i)
			{
				Loot.DropForReviveFromEquipment(inv.transform, todrop[i], idx);
				++idx;
			}
			
			if (from_player)
				NStats.EventCommitIfHasResources();
			
			// Clears the bit with value 2 in Loot.pickup_opts and leaves the other bits as they
			// were.
			Loot.pickup_opts &= ~2;
		}
	}
	
	public class Node_Script_DropLoot : ScriptNode<Script_DropLoot>
	{
		public override bhl.BHS execute(object agent)
		{
			if (conf.revive == 1)
			{
				DropLootHelper.DropForRevive(agent);
			}
			else if (conf.force_items.Count == 0)
			{
				Loot.Drop((agent as GameObject).AsComponent<LootItems>());
			}
			else
			{
				GameObject go = agent as GameObject;
				Transform tr = go.transform;
				
				for (int i = 0; i < conf.force_items.Count; ++i)
				{
					ItemAmount item = conf.force_items[i];
					InventoryItem inv = LootSpawn.Spawn(item.proto_id, item.amount, 1, 0);
                    // Angle indices start at conf.start_angle_idx, so three items with a start of
                    // 2 use 2, 3 and 4.
                    Loot.Drop(tr, inv, i + conf.start_angle_idx);
				}
			}
			
			return bhl.BHS.SUCCESS;
		}
	}
}
