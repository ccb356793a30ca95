/*
 * Drag-and-drop handlers for an ability upgrade screen. One handles items dragged from the ability
 * inventory grid, the other items dragged from equipped set slots. Each finds the open
 * AbilityUpgradeUI, resolves its origin slot from slot_idx, and on release routes to the UI's
 * equip, unequip, swap, select or drop method depending on the surface it landed on. With no such
 * UI open, every handler returns without acting. AbilityInventoryView ties the generic inventory
 * view to this UI and the inventory drag type.
 */
using UnityEngine;

namespace game {

public class DragAbilityUpgradeItem : DragDropInGameItem {
	protected override GameObject GetOrigSlot() {
		AbilityUpgradeUI ui = UI.Find<AbilityUpgradeUI>();
		if (ui == null) return null;
		return ui.inv_view.slots[slot_idx];
	}

	protected override void UpdateItemOnStart(GameObject original) {
		AbilityUpgradeUI ui = UI.Find<AbilityUpgradeUI>();
		if (ui == null) return;
		// The equip surface is shown only while no upgrade is selected, so with a selection an
		// inventory item can't be equipped by dropping it there.
		ui.abilities_drag_surf.SetActive(ui.selected_upgrade == null);
	}

	protected override void UpdateItemOnRelease(GameObject original, GameObject surface) {
		AbilityUpgradeUI ui = UI.Find<AbilityUpgradeUI>();
		if (ui == null || surface == null)
			return;
		// Hidden again on any release onto a surface, before the surface is examined.
		ui.abilities_drag_surf.SetActive(false);

		IdRef id_ref = surface.GetComponent<IdRef>();
		// Exact surface comparisons are tested before the name prefixes, so a named slot never
		// shadows these surfaces.
		if (surface == ui.abilities_drag_surf) {
			ui.EquipAbilityFromSlot(original, -1);
		}
		else if (surface == otherSurf) {
			ui.SelectForUpgrade(original);
		}
		else if (id_ref != null && surface.name.StartsWith("item_")) {
			// The IdRef id of an item_ object is the target set slot; the general surface above
			// passes -1 instead.
			ui.EquipAbilityFromSlot(original, (int)id_ref.id);
		}
		else if (id_ref != null && surface.name.StartsWith("inventory_item")) {
			// Moves the dragged item from its own grid index onto the dropped-on inventory index.
			ui.inv_view.inv.SwapOrStack((int)id_ref.id, original.GetIndex());
		}
		else if (surface == UI.exclusive_bg) {
			ui.DropInventoryItem(original);
		}
	}
}

public class DragAbilitySetItem : DragDropInGameItem {
	protected override GameObject GetOrigSlot() {
		AbilityUpgradeUI ui = UI.Find<AbilityUpgradeUI>();
		if (ui == null) return null;
		return ui.set_slots[slot_idx];
	}

	protected override void UpdateItemOnStart(GameObject original) {
		AbilityUpgradeUI ui = UI.Find<AbilityUpgradeUI>();
		if (ui == null) return;
		ui.abilities_drag_surf.SetActive(false);
	}

	protected override void UpdateItemOnRelease(GameObject original, GameObject surface) {
		AbilityUpgradeUI ui = UI.Find<AbilityUpgradeUI>();
		if (ui == null || surface == null)
			return;
		ui.abilities_drag_surf.SetActive(false);

		IdRef id_ref = surface.GetComponent<IdRef>();
		// Mirror of the inventory case: inventory targets unequip, item_ targets swap between set
		// slots.
		if (surface == inventorySurf) {
			ui.UnequipAbilityFromSlot(original, -1);
		}
		else if (surface == otherSurf) {
			ui.SelectForUpgrade(original);
		}
		else if (id_ref != null && surface.name.StartsWith("inventory_item")) {
			ui.UnequipAbilityFromSlot(original, (int)id_ref.id);
		}
		else if (id_ref != null && surface.name.StartsWith("item_")) {
			ui.SwapEquippedAbility(original, surface);
		}
		else if (surface == UI.exclusive_bg) {
			ui.DropEquippedAbility(original);
		}
	}
}

public class AbilityInventoryView : InventoryView<AbilityUpgradeUI, DragAbilityUpgradeItem> {
}

} // namespace
