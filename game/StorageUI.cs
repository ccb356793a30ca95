/*
 * Drives the storage window, which shows the player inventory and the player chest side by side as
 * two InventoryView instances. The drag behaviours of those views look this window up to move
 * items. Start configures both views, draws them, and subscribes to each inventory's OnChange so
 * that any change redraws that side; OnRelease removes those handlers. Drags and double clicks
 * move items between the two through MoveToAnotherInventory. The two upgrade buttons open
 * ExpandInventoryUI with a callback that spends gems and adds slots.
 */
using UnityEngine;

namespace game
{
	public class StorageUIInventoryView<DragDropBhv> : InventoryView<StorageUI, DragDropBhv>
		where DragDropBhv : DragDropInGameItem
	{
	}

	public class StorageUI : UIWindow<StorageUI>
	{
		public override UIInstanceGroup instance_group { get { return UIInstanceGroup.INVENTORY; } }

		GameObject ui_back = null;
		GameObject inventory_drag_surf = null;
		GameObject chest_drag_surf = null;
		GameObject upgrade_chest_btn = null;
		GameObject upgrade_inventory_btn = null;
		
		public StorageUIInventoryView<DragDropChestInvItem> inv_view = new StorageUIInventoryView<DragDropChestInvItem>();
		public StorageUIInventoryView<DragDropChestItem> chest_view = new StorageUIInventoryView<DragDropChestItem>();

		public static readonly string[] PREFABS = new string[]
		{
			"storage_window"
		};

		void Start()
		{
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			CountersUI.Push();
			OnClosed += CountersUI.Pop;

			GetChild("content/txt_title").GetComponent<UILabel>().text = L.T("Storage");
			UIEventListener.Get(GetChild("content/close_btn")).onClick += OnClose;
			upgrade_chest_btn = GetChild("content/btn_storage_upgrade");
			UIEventListener.Get(upgrade_chest_btn).onClick += OnUpgradeChest;

			upgrade_inventory_btn = GetChild("content/btn_inventory_upgrade");
			UIEventListener.Get(upgrade_inventory_btn).onClick += OnUpgradeInventory;

			var inv = G.self.player.inventory;

			inv_view.inv_item_tpl_name = "content/inventory_item";
			inv_view.inv_drag_surf = "content/inventory_drag_pane";
			inv_view.other_drag_surf = "content/chest_drag_pane";
			inv_view.upgrade_btn_name = "content/btn_inventory_upgrade";
			inv_view.inv = inv;
			inv_view.player = G.self.player;
			inv_view.show_upgrade_button = true;
			inv_view.setup_item_info = SetupInventoryItemInfo;

			var chest = G.self.player.chest;

			chest_view.inv_item_tpl_name = "content/storage_item";
			chest_view.inv_drag_surf = "content/inventory_drag_pane";
			chest_view.other_drag_surf = "content/chest_drag_pane";
			chest_view.upgrade_btn_name = "content/btn_storage_upgrade";
			chest_view.inv = chest;
			chest_view.player = G.self.player;
			chest_view.slots_per_row = 5;
			chest_view.show_upgrade_button = true;
			chest_view.setup_item_info = SetupChestItemInfo;

			ui_back = GetChild("content/background");
			ui_back.AddComponent<KeepUILayer>();

			// Both views are drawn once here, before the OnChange handlers are attached, so later
			// redraws come only from inventory events.
			RefreshInventory();
			RefreshChest();

			chest_view.inv.OnChange += OnChestInventoryChange;
			inv_view.inv.OnChange += OnInventoryChange;
		}

		void OnChestInventoryChange(InventoryEvent e)
		{
			RefreshChest();
		}

		void OnInventoryChange(InventoryEvent e)
		{
			RefreshInventory();
		}

		public void RefreshInventory()
		{
			inv_view.RefreshInventory(null, OnInventoryItemDoubleClick);
			G.self.player.SnapshotItems();
		}

		public void RefreshChest()
		{
			chest_view.RefreshInventory(null, OnChestItemDoubleClick);
			G.self.player.SnapshotItems();
		}

		/// <summary>
		/// With no target slot given, it looks in the destination for a slot of the same proto that
		/// is not full. When both indices are known, it swaps or stacks; otherwise it adds the
		/// whole item to the destination if that accepts it and removes it from the source slot.
		/// For example, a double click passes to_idx -1, so a partly filled matching stack becomes
		/// the target. It returns false when neither path applies.
		/// </summary>
		bool TryMoveItem(Inventory from, Inventory to, int from_idx, int to_idx)
		{
			var item = from.GetSlot(from_idx);
			if (to_idx < 0)
			{
				var itemidx = to.FindUnfilledItemIdx(item.proto_id);
				if (itemidx.valid)
				{
					to_idx = itemidx.i;
				}
			}

			if ((from_idx >= 0) & (to_idx >= 0))
			{
				Inventory.SwapOrStack(to, to_idx, from, from_idx);
				return true;
			}
			else if (to.CanAddItem(item))
			{
				to.AddItem(item);
				from.ConsumeItem(from_idx, item);
				return true;
			}

			return false;
		}

		/// <summary>
		/// A failed move shows a floating "Chest is full!" text just above the ground point under
		/// the slot, whichever direction the move was going.
		/// </summary>
		void MoveToAnotherInventory(GameObject slot, Inventory from, Inventory to, int from_idx, int to_idx)
		{
			if (TryMoveItem(from, to, from_idx, to_idx))
			{
				ItemSoundInteraction(from.GetSlot(from_idx));
			}
			else
			{
				var ppos = UI.GetGroundPosition(slot.transform.position);
				ppos.y += 0.25f;
				FText.Create(L.T("Chest is full!"), ppos, EnumFTextStyle.INFO, true);
			}
		}

		public void ItemToChest(GameObject slot, int from_idx, int to_idx = -1)
		{
			MoveToAnotherInventory(slot, inv_view.inv, chest_view.inv, from_idx, to_idx);
		}

		public void ItemToInventory(GameObject slot, int from_idx, int to_idx = -1)
		{
			MoveToAnotherInventory(slot, chest_view.inv, inv_view.inv, from_idx, to_idx);
		}

		/// <summary>
		/// A double click on the slot whose item info popup is open is ignored. Otherwise the popup
		/// is closed and the item is sent to a matching unfilled chest stack or added to the chest.
		/// </summary>
		void OnInventoryItemDoubleClick(GameObject slot)
		{
			var info = UI.FindItemInfo();
			if (info != null && info.source == slot)
				return;

			UI.CloseItemInfo();

			ItemToChest(slot, (int)slot.GetComponent<IdRef>().id);
		}

		void OnChestItemDoubleClick(GameObject slot)
		{
			var info = UI.FindItemInfo();
			if (info != null && info.source == slot)
				return;

			UI.CloseItemInfo();
			ItemToInventory(slot, (int)slot.GetComponent<IdRef>().id);
		}

		void SetupInventoryItemInfo(ItemInfoUI ui)
		{
			SetupItemInfo(ui, false);
		}

		void SetupChestItemInfo(ItemInfoUI ui)
		{
			SetupItemInfo(ui, true);
		}

		/// <summary>
		/// Clears the selection highlight on every slot of both views except the one the popup
		/// belongs to. It then tells the popup which side it came from, and chest items align the
		/// popup to the left.
		/// </summary>
		void SetupItemInfo(ItemInfoUI ui, bool from_storage)
		{
			for (var i = 0; i < inv_view.slots.Count; ++i)
			{
				if (inv_view.slots[i] != ui.source)
				{
					var selection = inv_view.slots[i].GetChild("selection");
					selection.SetActive(false);
				}
			}

			for (var i = 0; i < chest_view.slots.Count; ++i)
			{
				if (chest_view.slots[i] != ui.source)
				{
					var selection = chest_view.slots[i].GetChild("selection");
					selection.SetActive(false);
				}
			}

			ui.player = G.self.player;
			ui.from_storage = from_storage;
			ui.align_to_left = from_storage;
			ui.src_wnd = ItemInfoUI.SrcWndKind.STORAGE;
		}

		/// <summary>
		/// The stats event is opened before spending and committed only after slots are added, so a
		/// refused payment leaves it uncommitted and returns false.
		/// </summary>
		bool DoInventoryUpgrade(uint price)
		{
			NStats.EventBegin("inventory/buy_upgrade");
			if (!Economics.Spend(EnumEventContext.UPGRADE_INV, EnumStock.GEMS, price))
				return false;

			inv_view.inv.UpgradeSlots();

			NStats.EventCommit();

			return true;
		}

		void OnUpgradeInventory(GameObject go)
		{
			ExpandInventoryUI.Show(DoInventoryUpgrade, inv_view.inv.GetUpgradeCost(), ExpandInventoryUI.Type.INVENTORY);
		}

		bool DoChestUpgrade(uint price)
		{
			NStats.EventBegin("storage/buy_upgrade");
			if (!Economics.Spend(EnumEventContext.UPGRADE_CHEST, EnumStock.GEMS, price))
				return false;

			chest_view.inv.UpgradeSlots();

			NStats.EventCommit();

			return true;
		}

		void OnUpgradeChest(GameObject go)
		{
			ExpandInventoryUI.Show(DoChestUpgrade, chest_view.inv.GetUpgradeCost(), ExpandInventoryUI.Type.CHEST);
		}

		void OnClose(GameObject go)
		{
			UI.Close(this);
		}

		/// <summary>
		/// Detaches the OnChange handlers added in Start so that a released window is no longer
		/// redrawn, and also closes any open item info popup.
		/// </summary>
		public override void OnRelease()
		{
			chest_view.inv.OnChange -= OnChestInventoryChange;
			inv_view.inv.OnChange -= OnInventoryChange;

			base.OnRelease();
			UI.CloseItemInfo();
		}
	}
}
