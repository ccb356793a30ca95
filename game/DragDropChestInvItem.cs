/*
 * Resolves where a dragged player-inventory item lands in the storage window. An inventory slot
 * swaps or stacks, a chest slot or the chest pane moves it into the chest, and any other surface
 * drops it on the ground.
 */
using UnityEngine;

namespace game
{
	public class DragDropChestInvItem : DragDropInGameItem
	{
		protected override GameObject GetOrigSlot()
		{
			var ui = UI.Find<StorageUI>();
			if (ui == null)
				return null;

			return ui.inv_view.slots[slot_idx];
		}

		protected override void UpdateItemOnRelease(GameObject original, GameObject surface)
		{
			var ui = UI.Find<StorageUI>();
			if (ui == null)
				return;

			var from = original.GetComponent<IdRef>();
			var to = surface.GetComponent<IdRef>();

			if (surface == inventorySurf)
			{
				return;
			}
			else if (to != null && from != null)
			{
				if (surface.name.Contains("inventory"))
					player.inventory.SwapOrStack((int)to.id, (int)from.id);
				else if (surface.name.Contains("storage"))
					ui.ItemToChest(original, (int)from.id, (int)to.id);
			}
			else if (surface == otherSurf)
				ui.ItemToChest(original, (int)from.id);
			else
			{
				var item = original.GetComponent<InventoryItemRef>().item;
				if (!item.IsValid())
					return;

				// The loot is spawned before ConsumeItem takes the item out of its slot, and a
				// failed removal is reported through Error.Verify.
				Loot.DropFromInventory(G.self.player.transform, item);

				var ret = G.self.player.inventory.ConsumeItem((int)from.id, item);
				Error.Verify(ret);
			}
		}
	}
}
