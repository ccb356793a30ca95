using UnityEngine;

namespace game {
	/// <summary>
	/// Drag handler for an equipped item (EquipmentView): onto the bag it unequips, outside the
	/// window it drops the item (when can_drop), and in the craft window onto the upgrade pane it
	/// picks the item for upgrade. slot_idx indexes the view's eslots.
	/// </summary>
	public class DragDropEquipmentItem : DragDropInGameItem {
		public bool can_drop = true;

		protected override GameObject GetOrigSlot() {
			var eq = UI.Find<EquipmentUI>();
			if (eq != null && eq.ev != null && slot_idx < eq.ev.eslots.Count)
				return eq.ev.eslots[slot_idx];
			var craft = UI.Find<CraftUI>();
			if (craft != null && craft.ev != null && slot_idx < craft.ev.eslots.Count)
				return craft.ev.eslots[slot_idx];
			return null;
		}

		protected override void UpdateItemOnRelease(GameObject original, GameObject surface) {
			if (surface == null)
				return;
			InventoryItem item = original.GetComponent<InventoryItemRef>().item;
			if (!item.IsValid())
				return;

			var craft = UI.Find<CraftUI>();
			if (craft != null) {
				if (surface == craft.upgrade_drag_surf) {
					item.amount = 1;
					craft.SelectItem(-1, item);
				}
				return;
			}

			if (surface == inventorySurf) {
				player.equipment.UnequipToInventory(item);
			} else if (surface.name.StartsWith("inventory_item")) {
				IdRef surf_ref = surface.GetComponent<IdRef>();
				player.equipment.UnequipToInventory(item, surf_ref != null ? (int)surf_ref.id : -1);
			} else if (can_drop && (surface == mainSurf || surface == UI.exclusive_bg)) {
				if (item.proto != null && item.proto.can_drop != 1)
					return;
				Loot.DropFromInventory(G.self.player.transform, item);
				player.equipment.Unequip(item);
			}
		}
	}
}
