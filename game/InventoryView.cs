using UnityEngine;

namespace game {
	/// <summary>
	/// The bag grid of window Wnd: one clone of the slot template per inventory slot (slots[i] shows
	/// inv slot i, with IdRef i and InventoryItemRef), each draggable by DragDropBhv onto the
	/// window's drop panes, with item info on a tap and the window's click handlers.
	/// </summary>
	public class InventoryView<Wnd, DragDropBhv> : InventoryViewStub
		where Wnd : UIWindowBase
		where DragDropBhv : DragDropInGameItem
	{
		Wnd wnd;
		UIEventListener.VoidDelegate on_click;
		UIEventListener.VoidDelegate on_double_click;

		public override void RefreshInventory(UIEventListener.VoidDelegate on_click, UIEventListener.VoidDelegate on_double_click) {
			this.on_click = on_click;
			this.on_double_click = on_double_click;
			wnd = UI.Find<Wnd>();
			if (wnd == null || inv == null)
				return;

			GameObject tpl = wnd.GetChild(inv_item_tpl_name);
			GameObject container = tpl.GetParent();
			// Views whose templates share a parent (the shop's bag and buy-back grids) each keep
			// their own recycler.
			if (slots == null)
				slots = container.AddComponent<UISlotRecycler>();
			slots.SetupOrRefresh(tpl, FillSlot, () => inv.TOTAL_SLOTS);

			UIGrid grid = container.GetComponent<UIGrid>();
			if (grid != null) {
				if (slots_per_row > 0)
					grid.maxPerLine = slots_per_row;
				grid.Reposition();
			}

			if (!string.IsNullOrEmpty(upgrade_btn_name))
				wnd.GetChild(upgrade_btn_name).SetActive(show_upgrade_button && inv.UpgradeSlotsCount() > 0);

			if (!active)
				SetActive(false);
		}

		public override void SetActive(bool active_) {
			base.SetActive(active_);
			if (slots == null)
				return;
			for (int i = 0; i < slots.Count; ++i) {
				GameObject slot = slots[i];
				if (slot != null)
					slot.SetActive(active_);
			}
		}

		GameObject FindSurf(string path) {
			return string.IsNullOrEmpty(path) ? null : wnd.GetChild(path);
		}

		void FillSlot(GameObject slot, int i) {
			InventoryItem item = inv.GetSlot(i);

			slot.AddComponentOnce<IdRef>().id = (uint)i;
			slot.AddComponentOnce<InventoryItemRef>().item = item;
			wnd.FillItemInfo(slot, item, show_rating);
			var selection = slot.FindChild("selection");
			if (selection != null)
				selection.SetActive(false);

			var dd = slot.AddComponentOnce<DragDropBhv>();
			dd.enabled = item.IsValid();
			dd.slot_idx = i;
			dd.player = player;
			dd.cloneOnDrag = true;
			dd.inventorySurf = FindSurf(inv_drag_surf);
			dd.otherSurf = FindSurf(other_drag_surf);
			MainUI main = UI.Find<MainUI>();
			dd.mainSurf = main != null ? main.drag_surf : null;

			UIEventListener.Get(slot).onClick = on_click;
			UIEventListener.Get(slot).onDoubleClick = on_double_click;

			var info = slot.AddComponentOnce<ItemInfoComponent>();
			info.enabled = item.IsValid();
			info.onOpened = setup_item_info;
			info.Refresh();

			if (on_fill != null)
				on_fill(slot, item);
		}
	}
}
