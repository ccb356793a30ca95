/*
 * A tutorial node that shows a drag-and-drop hint in the craft window from the first inventory
 * item that can serve as an ingredient to the first empty ingredient slot. Unlike the other hint
 * nodes, it creates the hint straight away in init, without waiting for inventory slots or for
 * another hint to go. If no window exists, the hint stays null and execute fails. Both ends are
 * searched again on every getter call.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_ShowCraftIngredient : ScriptNode<Script_ShowCraftIngredient>
	{
		CraftUI ui;
		DragDropHint hint = null;

		GameObject ingredient_slot;
		GameObject item_slot;

		public override void init(object agent)
		{
			ui = UI.Find<CraftUI>();
			// RefreshSlots tolerates a missing window, so it can run before the null check.
			RefreshSlots();
			if (ui == null)
				return;

			hint = DragDropHint.Create(GetItemSlot, GetIngredientSlot, new Vector3(25, 10 + ui.transform.localPosition.y, 0));
		}

		private bool ItemTypeIsOk(ProtoItem proto)
		{
			if (proto == null)
				return false;

			// A positive is_ability_upgrade accepts only gems; otherwise CraftUI decides whether
			// the type can be an ingredient.
			if (conf.is_ability_upgrade > 0)
				return proto is ProtoGem;

			return CraftUI.ItemTypeCanBeIngredient(proto);
		}

		private void RefreshSlots()
		{
			item_slot = null;
			ingredient_slot = null;

			if (ui == null || ui.ev == null || ui.ev.inv_view == null)
				return;

			for (int i = 0; i < ui.ev.inv_view.slots.Count; ++i)
			{
				var slot = ui.ev.inv_view.slots[i];

				var ir = slot.GetComponent<InventoryItemRef>();
				if (ir == null || ItemTypeIsOk(ir.item.proto) == false)
					continue;

				// Items for which GetRating(item, 0) returns 0 are skipped.
				if (ItemUpgrades.GetRating(ir.item, 0) == 0)
					continue;

				item_slot = slot;
				break;
			}

			for (int i = 0; i < ui.current_ingreds.Count; ++i)
			{
				var ing = ui.current_ingreds[i];
				if (ing.item.IsEmpty() == false)
					continue;

				// Ingredient slot names are 1-based, so an empty ingredient at index 2 maps to the
				// child slot3.
				ingredient_slot = ui.GetChild("craft_list/upgrade/slot" + (i + 1));
				break;
			}
		}

		private GameObject GetItemSlot()
		{
			RefreshSlots();
			return item_slot;
		}

		/// <summary>
		/// Each getter rescans both ends, so every call reflects the window's current state.
		/// </summary>
		private GameObject GetIngredientSlot()
		{
			RefreshSlots();
			return ingredient_slot;
		}

		public override BHS execute(object agent)
		{
			float dt = Time.deltaTime;
			if (hint == null || UI.Find<CraftUI>() == null || hint.Update(dt) == false)
				return BHS.FAILURE;

			return BHS.RUNNING;
		}

		public override void deinit(object agent)
		{
			if (hint != null)
				hint.Destroy();

			hint = null;
		}
	}
}
