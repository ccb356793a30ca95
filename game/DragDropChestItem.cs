/*
 * Resolves where a dragged chest item lands in the storage window. The inventory pane or an
 * inventory slot moves it into the player inventory, a chest slot swaps or stacks within the
 * chest, the chest pane does nothing, and other surfaces drop it on the ground.
 */
namespace game
{
	public class DragDropChestItem : DragDropInGameItem
	{
		/// <summary>
		/// Loot spawns at the last listed chest with the town chest id, or at the player if there
		/// is none; an idx below zero removes the item by value rather than by slot.
		/// </summary>
		public static void DropFromChest(InventoryItem item, int idx = -1)
		{
			var trf = G.self.player.transform;

			for (var i = 0; i < G.self.chests.Count; ++i)
			{
				if (G.self.chests[i].proto.id == Chest.TOWN_CHEST_ID)
				{
					trf = G.self.chests[i].transform;
				}
			}

			Loot.DropFromInventory(trf, item);

			var ret = false;

			if (idx < 0)
			{
				ret = G.self.player.chest.ConsumeItem(item);
			}
			else
			{
				ret = G.self.player.chest.ConsumeItem(idx, item);
			}

			Error.Verify(ret);
		}

		protected override UnityEngine.GameObject GetOrigSlot()
		{
			var ui = UI.Find<StorageUI>();
			if (ui == null)
				return null;

			return ui.chest_view.slots[slot_idx];
		}

		protected override void UpdateItemOnRelease(UnityEngine.GameObject original, UnityEngine.GameObject surface)
		{
			var ui = UI.Find<StorageUI>();
			if (ui == null)
				return;

			var from = original.GetComponent<IdRef>();
			var to = surface.GetComponent<IdRef>();

			if (surface == inventorySurf)
				ui.ItemToInventory(original, (int)from.id);
			else if (to != null && from != null)
			{
				if (surface.name.Contains("storage"))
					player.chest.SwapOrStack((int)to.id, (int)from.id);
				else if (surface.name.Contains("inventory"))
					ui.ItemToInventory(original, (int)from.id, (int)to.id);
			}
			else if (surface != otherSurf)
			{
				var item = original.GetComponent<InventoryItemRef>().item;
				if (!item.IsValid())
					return;

				DropFromChest(item, (int)from.id);
			}
		}
	}
}
