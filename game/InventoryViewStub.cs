using UnityEngine;

namespace game {
	/// <summary>
	/// An inventory grid's settings and slots as EquipmentView uses them. The stub itself shows no
	/// grid (a friend's equipment has no bag); InventoryView fills one.
	/// </summary>
	public class InventoryViewStub {
		public delegate void OnFillItem(GameObject slot, InventoryItem item);

		public Inventory inv;
		public Character player;
		/// <summary>Paths in the window: the slot template, the drop panes and the upgrade button.</summary>
		public string inv_item_tpl_name;
		public string inv_drag_surf;
		public string other_drag_surf;
		public string upgrade_btn_name;
		/// <summary>Slots in a row of the grid; 0 keeps the grid's own layout.</summary>
		public int slots_per_row = 0;
		public bool show_upgrade_button = false;
		public bool show_rating = true;
		public ItemInfoComponent.InfoWindowSetupDelegate setup_item_info;
		public OnFillItem on_fill;
		/// <summary>The slot of inventory index i is slots[i].</summary>
		public UISlotRecycler slots { get; protected set; }
		public bool active { get; protected set; }

		public InventoryViewStub() {
			active = true;
		}

		public virtual void RefreshInventory(UIEventListener.VoidDelegate on_click, UIEventListener.VoidDelegate on_double_click) {}

		public virtual void SetActive(bool active_) {
			active = active_;
		}

		/// <summary>
		/// The upgrade button's handler: offers more bag slots for diamonds.
		/// </summary>
		public void ShowUpgrade(GameObject btn) {
			ExpandInventoryUI.Show(ExpandInventoryUI.Type.INVENTORY);
		}
	}
}
