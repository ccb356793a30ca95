using bhl;
using UnityEngine;

namespace game
{
	/// <summary>
	/// A tutorial node that shows a drag-and-drop hint in the craft window from a non-gem item that
	/// can be upgraded now to the upgrade slot. Equipment slots are tried before inventory slots.
	/// For an equipped item, the hint starts from an inactive clone of that slot, created once and
	/// then repositioned. The inventory rating is counted once, when the hint is created, and used
	/// for every later check in this run. Creation waits until the inventory view has slots and no
	/// other hint exists.
	/// </summary>
	public class Node_Script_ShowItemToUpgrade : ScriptNode<Script_ShowItemToUpgrade>
	{
		CraftUI ui;
		DragDropHint hint = null;

		GameObject upgrade_pane;
		GameObject item_slot;
		GameObject fake_eq_slot;
		/// <summary>
		/// Counted in DelayedInit; later inventory changes during this run don't update it.
		/// </summary>
		int inventory_rating = 0;

		public override void init(object agent)
		{
			ui = UI.Find<CraftUI>();
			if (ui == null)
				return;

			upgrade_pane = ui.GetChild("craft_list/slot1");
		}

		private bool SlotContainsUpgradableItem(GameObject slot, bool from_inventory)
		{
			var ir = slot.GetComponent<InventoryItemRef>();
			if (ir == null)
				return false;

			var item = ir.item;

			bool is_ability = item.proto is ProtoGem;
			// Gems are excluded, and the rating check is told whether the item comes from the
			// inventory.
			if (item.CanUpgrade() && item.level >= conf.min_level && is_ability == false
				&& EquipUtils.EnoughRatingToUpgrade(item, from_inventory, inventory_rating))
				return true;

			return false;
		}

		private void RefreshSlot()
		{
			item_slot = null;
			for (int i = 0; i < ui.ev.eslots.Count; ++i) {

				var slot = ui.ev.eslots[i];

				if (SlotContainsUpgradableItem(slot, false))
				{
					// The clone is made on the first equipped match and kept inactive; later
					// refreshes only move it.
					if (fake_eq_slot == null)
					{
						fake_eq_slot = G.CloneTpl(slot);
						fake_eq_slot.SetActive(false);
					}

					// Adding the parent's local position lifts the slot's offset one level up: a
					// slot at (10,0) inside a parent at (100,50) puts the clone at (110,50).
					fake_eq_slot.transform.localPosition = slot.transform.localPosition + slot.GetParent().transform.localPosition;
					item_slot = fake_eq_slot;
					return;
				}
			}

			for (int i = 0; i < ui.ev.inv_view.slots.Count; ++i) {

				var slot = ui.ev.inv_view.slots[i];

				if (SlotContainsUpgradableItem(slot, true))
				{
					item_slot = slot;
					return;
				}
			}
		}

		private GameObject GetItemSlot()
		{
			RefreshSlot();
			return item_slot;
		}

		private GameObject GetUpgradePane()
		{
			return upgrade_pane;
		}

		private bool DelayedInit()
		{
			// This also returns true when the window was missing at init, and execute then fails
			// because no hint exists.
			if (hint != null || ui == null)
				return true;

			// Waits while the equipment view or its inventory slots are not built yet.
			if (ui.ev == null || ui.ev.inv_view == null || ui.ev.inv_view.slots.Count == 0)
				return false;

			if (DragDropHint.exists)
				return false;

			// The rating is counted before RefreshSlot because the slot checks depend on it.
			inventory_rating = EquipUtils.CountInventoryValue(ui.ev.inv_view.inv, EnumInventoryValue.RATING);
			RefreshSlot();
			hint = DragDropHint.Create(GetItemSlot, GetUpgradePane, new Vector3(25, -10 + ui.transform.localPosition.y, 0));

			return true;
		}

		public override BHS execute(object agent)
		{
			if (DelayedInit() == false)
				return BHS.RUNNING;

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
			ui = null;
		}
	}
}
