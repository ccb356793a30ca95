using UnityEngine;

namespace game {
	/// <summary>
	/// Drag handler of the craft window, both for its bag slots (CraftUIInventoryView, slot_idx is
	/// the inventory index) and for its ingredient slots (CraftUI.FillIngredient, IdRef is the
	/// ingredient index): the window decides what a drop means.
	/// </summary>
	public class DragCraft2InventoryItem : DragDropInGameItem {
		bool? from_ingredients;

		void Awake() {
			cloneOnDrag = true;
		}

		GameObject IngredientsWnd(CraftUI ui) {
			return ui.GetChild("craft_list/upgrade");
		}

		protected override GameObject GetOrigSlot() {
			var ui = UI.Find<CraftUI>();
			if (ui == null)
				return null;
			// Asked first while still under the original's parent (before the move to the top
			// layer), which tells an ingredient slot from a bag slot.
			if (from_ingredients == null)
				from_ingredients = transform.parent == IngredientsWnd(ui).transform;
			if (from_ingredients.Value)
				return IngredientsWnd(ui).GetChild("slot" + (gameObject.GetIndex() + 1));
			return ui.ev.inv_view.slots[slot_idx];
		}

		protected override void UpdateItemOnStart(GameObject original) {
			var ui = UI.Find<CraftUI>();
			if (ui == null)
				return;
			if (from_ingredients.Value)
				ui.OnDragIngredientStart(original.GetIndex());
			else
				ui.OnDragInventoryItemStart(original);
		}

		protected override void UpdateItemOnRelease(GameObject original, GameObject surface) {
			var ui = UI.Find<CraftUI>();
			if (ui == null || surface == null)
				return;
			if (from_ingredients.Value)
				ui.OnDragIngredientRelease(original.GetIndex(), surface);
			else
				ui.OnDragInventoryItemRelease(original, surface);
		}
	}
}
