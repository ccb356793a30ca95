/*
 * A tutorial node that, while the mana drain window is open, shows a drag-and-drop hint from the
 * inventory slot holding the first gem to the window's resource icon. The hint is created from
 * execute only once the inventory view has slots and no other hint exists. After that the node
 * stays RUNNING until the window closes or the hint's Update returns false, which fails it. The
 * source slot is searched again on every GetItemSlot call, so the hint follows the gem if it
 * moves.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_ShowAbilityToExtract : ScriptNode<Script_ShowAbilityToExtract>
	{
		ManaDrainUI ui;
		DragDropHint hint = null;

		GameObject upgrade_pane;
		GameObject item_slot;

		ItemsTracker tracker;
		InventoryItem gem_item;

		public override void init(object agent)
		{
			ui = UI.Find<ManaDrainUI>();
			if (ui == null)
				return;

			upgrade_pane = ui.GetChild("resource_item/icon");
			tracker = (agent as GameObject).AddComponentOnce<ItemsTracker>();
		}

		private bool CheckSlot(GameObject slot)
		{
			var icon = slot.GetChild("icon");
			var ir = slot.GetComponent<InventoryItemRef>();
			// A slot counts only when its icon is shown and its item equals the chosen gem.
			if (icon.activeSelf && ir != null && gem_item.IsEqual(ir.item))
			{
				item_slot = slot;
				return true;
			}

			return false;
		}

		private void RefreshSlot()
		{
			item_slot = null;
			// Any gem qualifies here, whatever its level.
			gem_item = tracker.FindGem();

			if (gem_item.IsValid() == false)
				return;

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
			// The hint is placed relative to the window's vertical position: 25 to the right and
			// 10 below it.
			hint = DragDropHint.Create(GetItemSlot, GetUpgradePane, new Vector3(25, -10 + ui.transform.localPosition.y, 0));
			return true;
		}

		public override BHS execute(object agent)
		{
			if (DelayedInit() == false)
				return BHS.RUNNING;

			float dt = Time.deltaTime;
			if (hint == null || UI.Find<ManaDrainUI>() == null || hint.Update(dt) == false)
				return BHS.FAILURE;

			return BHS.RUNNING;
		}

		/// <summary>
		/// Destroying the hint here lets the next tutorial node create its own, since the others
		/// wait while one exists.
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
