/*
 * Asks the player to deal with a full inventory, either by buying more slots with gems or by
 * discarding the pending item. Show opens the window and stores the inventory and two callbacks,
 * which Start needs because it reads the upgrade cost from that inventory. The resolved flag lets
 * at most one outcome fire: a paid upgrade calls on_expand, and the discard button or closing the
 * window any other way calls on_drop.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	public class ShopExpandUI : UIWindow<ShopExpandUI>
	{
		public static readonly string[] PREFABS = new string[]
		{
			"shop_expand_window"
		};

		Action on_expand;
		Action on_drop;

		Inventory inventory;
		ObscuredUInt price;
		bool resolved = false;

		void Start()
		{
			UI.MarkExclusive(this);
			UI.MarkAsFloater(this);

			MakeButton("close_btn", CloseSelf);

			// Closing by any route counts as a discard unless an upgrade has already set resolved.
			OnClosed += DropItem;

			price = inventory.GetUpgradeCost();

			// init buttons
			GameObject obj_upgr = MakeButton("upgrade_btn", ExpandInventory);
			GameObject txt_buy = obj_upgr.GetChild("txt_buy");
			txt_buy.SetText(L.T("Upgrade"));
			GameObject txt_price = obj_upgr.GetChild("txt_price");
			txt_price.SetText(price.ToString());

			GameObject btn_drop = MakeButton("drop_btn", DropItem);
			GameObject txt_drop = btn_drop.GetChild("txt_drop");
			txt_drop.SetText(L.T("Discard Item"));

			// When there are no slots left to buy, the upgrade button is hidden and the discard
			// button is moved to the horizontal centre.
			if (inventory.UpgradeSlotsCount() <= 0)
			{
				obj_upgr.SetActive(false);
				btn_drop.transform.localPosition = new Vector3(0, btn_drop.transform.localPosition.y, 0);
			}

			UI.CloseItemInfo();

			// init texts
			GetChild("txt_title").SetText(L.T("Not enough inventory slots"));
			GetChild("txt_description").SetText(L.T("Discard this item or upgrade inventory"));
		}

		void ExpandInventory(GameObject go)
		{
			NStats.EventBegin("inventory/buy_upgrade");
			if (!Economics.Spend(EnumEventContext.UPGRADE_INV, EnumStock.GEMS, (uint)price))
				return;

			inventory.UpgradeSlots();

			NStats.EventCommit();

			on_expand?.Invoke();

			resolved = true;
			CloseSelf(null);
		}

		void DropItem()
		{
			if (!resolved)
			{
				resolved = true;
				on_drop?.Invoke();
			}
		}

		void DropItem(GameObject go)
		{
			DropItem();
			CloseSelf(null);
		}

		public static void Show(Inventory inventory, Action on_expand = null, Action on_drop = null)
		{
			UI.Open<ShopExpandUI>(delegate (ShopExpandUI ui) {
				ui.inventory = inventory;
				ui.on_expand = on_expand;
				ui.on_drop = on_drop;
			});
		}
	}
}
