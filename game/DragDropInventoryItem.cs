using UnityEngine;

namespace game {
	/// <summary>
	/// Drag handler for the bag slots of the equipment window: onto another bag slot it swaps or
	/// stacks, onto the equipment pane it equips, and outside the window it drops the item.
	/// </summary>
	public class DragDropInventoryItem : DragDropInGameItem {
		protected override GameObject GetOrigSlot() {
			var ui = UI.Find<EquipmentUI>();
			if (ui == null || ui.ev == null)
				return null;
			return ui.ev.inv_view.slots[slot_idx];
		}

		protected override void UpdateItemOnRelease(GameObject original, GameObject surface) {
			var ui = UI.Find<EquipmentUI>();
			if (ui == null || surface == null)
				return;
			IdRef own_ref = original.GetComponent<IdRef>();

			if (surface == otherSurf) {
				ui.ev.EquipFromSlot(original);
			} else if (surface.name.StartsWith("inventory_item")) {
				IdRef surf_ref = surface.GetComponent<IdRef>();
				if (surf_ref != null && surf_ref.id != own_ref.id)
					ui.ev.inv_view.inv.SwapOrStack((int)surf_ref.id, (int)own_ref.id);
			} else if (surface == mainSurf || surface == UI.exclusive_bg) {
				InventoryItem item = original.GetComponent<InventoryItemRef>().item;
				if (!item.IsValid() || (item.proto != null && item.proto.can_drop != 1))
					return;
				Loot.DropFromInventory(G.self.player.transform, item);
				bool ok = ui.ev.inv_view.inv.ConsumeItem((int)own_ref.id, item);
				Error.Verify(ok);
			}
		}
	}
}
