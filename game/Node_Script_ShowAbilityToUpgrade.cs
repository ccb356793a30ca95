/*
 * A tutorial node that, while the ability upgrade window is open, shows a drag-and-drop hint from
 * a gem that can be upgraded or evolved to the window's first slot. The gem comes from the
 * tracker's live ability search at conf.min_level. Its slot is looked up again on every
 * GetItemSlot call. Creation waits in execute until the inventory view has slots and no other hint
 * exists. The node then stays RUNNING until the window closes or the hint reports it is finished,
 * which fails the node.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_ShowAbilityToUpgrade : ScriptNode<Script_ShowAbilityToUpgrade>
	{
		AbilityUpgradeUI ui;
		DragDropHint hint = null;

		GameObject upgrade_pane;
		GameObject item_slot;

		ItemsTracker tracker;
		InventoryItem upgradable_item;

		public override void init(object agent)
		{
			ui = UI.Find<AbilityUpgradeUI>();
			if (ui == null)
				return;

			upgrade_pane = ui.GetChild("slot1/background");
			tracker = (agent as GameObject).AddComponentOnce<ItemsTracker>();
		}

		/// <summary>
		/// A slot matches only when its icon is visible and its item equals the chosen gem.
		/// </summary>
		private bool CheckSlot(GameObject slot)
		{
			var icon = slot.GetChild("icon");
			var ir = slot.GetComponent<InventoryItemRef>();
			if (icon.activeSelf && ir != null && upgradable_item.IsEqual(ir.item))
			{
				item_slot = slot;
				return true;
			}

			return false;
		}

		private void RefreshSlot()
		{
			item_slot = null;
			// The second argument restricts the search to gems: first those in the sets of the
			// non-active categories, then those in the inventory.
			upgradable_item = tracker.FindUpgradableItem(conf.min_level, true);

			if (upgradable_item.IsValid() == false)
				return;

			// Equipped set slots are searched before inventory slots, so a gem shown in both
			// places points at its set slot.
			for (int i = 0; i < ui.set_slots.Count; ++i)
			{
				var slot = ui.set_slots[i];
				if (CheckSlot(slot))
					return;
			}

			for (int i = 0; i < ui.inv_view.slots.Count; ++i)
			{
				var slot = ui.inv_view.slots[i];
				if (CheckSlot(slot))
					return;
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

			if (ui.inv_view == null || ui.inv_view.slots.Count == 0)
				return false;

			if (DragDropHint.exists)
				return false;

			RefreshSlot();
			hint = DragDropHint.Create(GetItemSlot, GetUpgradePane, new Vector3(25, -10 + ui.transform.localPosition.y, 0));

			return true;
		}

		public override BHS execute(object agent)
		{
			if (DelayedInit() == false)
				return BHS.RUNNING;

			float dt = Time.deltaTime;
			if (hint == null || UI.Find<AbilityUpgradeUI>() == null || hint.Update(dt) == false)
				return BHS.FAILURE;

			return BHS.RUNNING;
		}

		/// <summary>
		/// The hint is destroyed so that other tutorial nodes, which wait while one exists, can
		/// create theirs.
		/// </summary>
		public override void deinit(object agent)
		{
			if (hint != null)
				hint.Destroy();

			hint = null;
			ui = null;
		}
	}
}
