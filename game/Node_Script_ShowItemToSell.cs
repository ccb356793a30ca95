/*
 * Behavior-tree node that shows a drag hint in the shop, from the first inventory slot holding an
 * item that needs a slot toward the "market/sale_banner" pane. It never succeeds: it stays RUNNING
 * and returns FAILURE once the shop closes or the hint is missing or destroyed.
 */
using UnityEngine;
using game;
using bhl;

namespace game
{
	public class Node_Script_ShowItemToSell :
		ScriptNode<Script_ShowItemToSell>
	{
		int idx;
		ShopUI ui;
		DragDropHint hint;
		GameObject shop_pane;

		public override void init(object agent)
		{
			ui = UI.Find<ShopUI>();
			if (ui == null)
				return;
			shop_pane = ui.GetChild("market/sale_banner");
		}

		/// <summary>
		/// Scans the UI slot objects rather than the inventory, and skips slots that have no
		/// InventoryItemRef.
		/// </summary>
		void RefreshSlotsInfo()
		{
			for (int i = 0; i < ui.inv_view.slots.Count; i++) {
				var item_ref = ui.inv_view.slots[i].GetComponent<InventoryItemRef>();
				if (item_ref == null)
					continue;
				var item = item_ref.item;
				if (!item.IsEmpty() && item.proto != null && item.RequiresSlot()) {
					idx = i;
					return;
				}
			}
			
			idx = -1;
		}

		GameObject GetInventorySlot()
		{
			RefreshSlotsInfo();
			if (idx < 0)
				return null;

			return ui.inv_view.slots[idx];
		}

		GameObject GetShopPane()
		{
			return shop_pane;
		}

		bool DelayedInit()
		{
			if (hint != null || ui == null) {
				return true; // no need to init
			}
			
			// wait until slots are actually created
			if (ui.inv_view == null || ui.inv_view.slots.Count == 0)
				return false; // still initializing
			
			// it's still hiding another tutorial item,
			// which cannot be deactivated easily, because it should exist
			if (DragDropHint.exists)
				return false;
			
			RefreshSlotsInfo();
			// Create returns null when no item is found, and execute then fails.
			hint = DragDropHint.Create(GetInventorySlot, GetShopPane, new Vector3(15f, -45f, 0f));
			
			return true;
		}

		public override BHS execute(object agent)
		{
			bool inited = DelayedInit();
			if (!inited) {
				return BHS.RUNNING;
			}
			
			float dt = Time.deltaTime;
			if (hint == null || UI.Find<ShopUI>() == null || !hint.Update(dt)) {
				return BHS.FAILURE;
			}

			// If the VFX object was deactivated, it is reactivated and its animation restarted at
			// once, in the same way as a reappearance.
			if (!hint.vfx.gameObject.activeSelf) {
				hint.vfx.gameObject.SetActive(true);
				hint.anim.enabled = true;
				hint.anim.Play("tutorial_dnd", -1, 0f);
				hint.anim.Update(0.1f);
				hint.ResetVFX();
			}
			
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
