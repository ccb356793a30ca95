using UnityEngine;

namespace game {
	/// <summary>
	/// Drag handler for an ability slot of the equipment window: dropped onto the bag (or one of its
	/// slots) the gem goes back into the bag. slot_idx is the ability slot.
	/// </summary>
	public class DragDropAbilitySlot : DragDropInGameItem {
		protected override GameObject GetOrigSlot() {
			var ui = UI.Find<EquipmentUI>();
			if (ui == null)
				return null;
			var slots = ui.GetAbilSlots();
			return slot_idx < slots.Count ? slots[slot_idx] : null;
		}

		protected override void UpdateItemOnRelease(GameObject original, GameObject surface) {
			var ui = UI.Find<EquipmentUI>();
			if (ui == null || surface == null)
				return;
			Inventory inv = ui.ev.inv_view.inv;
			if (surface.name.StartsWith("inventory_item")) {
				IdRef surf_ref = surface.GetComponent<IdRef>();
				G.self.player.abilities.UnequipToInventory(inv, slot_idx, surf_ref != null ? (int)surf_ref.id : -1);
			} else if (!surface.name.StartsWith("ability") && surface.Belongs(ui.GetChild("front/window"))) {
				G.self.player.abilities.UnequipToInventory(inv, slot_idx);
			}
		}
	}
}
