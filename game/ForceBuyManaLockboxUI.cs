/*
 * Shows a popup offering to buy a mana booster box for gems while its mana limit is running. The
 * opener must set shop_item and buy_item before Start runs, because Start reads the limit timer,
 * the icon and the price from them. Buying checks the gem balance, then opens LockboxUI preset to
 * auto-buy the box into the shop's inventory, and closes itself.
 */
using UnityEngine;

namespace game
{
	public class ForceBuyManaLockboxUI : UIWindow<ForceBuyManaLockboxUI>
	{
		public static readonly string[] PREFABS = new string[]
		{
			"magic_chest_limit"
		};

		public ConfShopItem shop_item;
		public InventoryItem buy_item = new InventoryItem();

		/// <summary>
		/// Uses the stock icon's sprite from the widget's current atlas when that atlas contains
		/// it; otherwise the whole icon info is handed to SetAtlasIcon.
		/// </summary>
		public void SetMarketIcon(GameObject icon, ref InventoryItem item)
		{
			var img = icon.GetComponent<UISprite>();
			var iconinf = UI.ResolveStockIcon(item.stock, (int)item.level);
			if (img.atlas.GetSprite(iconinf.sprite) != null)
			{
				img.spriteName = iconinf.sprite;
			}
			else
			{
				SetAtlasIcon(img.gameObject, iconinf);
			}
		}

		void Start()
		{
			UI.MarkExclusive(this);
			UI.MarkAsFloater(this);

			var res = G.conf.Get<ConstBoosterChestForMana>("@config/booster_chest_for_mana");

			GetChild("txt_title").SetText(res.title);
			GetChild("txt_description").SetText(res.description);
			GetChild("txt_timer").SetText(L.T("Booster Box will be available in"));

			var txt_time = GetChild("txt_time");

			// The timer counts down the seconds left on the shop item's mana limit.
			txt_time.AddComponentOnce<TimerView>().Init(
				delegate (GameObject self)
				{
					return Limits.GetSecondsBeforeExpired((LimitId)shop_item.for_mana_limit);
				}, uint.MaxValue
			);

			SetMarketIcon(GetChild("item_icon"), ref buy_item);

			MakeButton("close_btn", CloseSelf);

			var cbtn = GetChild("cancel_btn");

			cbtn.GetChild("txt_buy").SetText(L.T("Cancel"));

			MakeButton(cbtn, CloseSelf);

			var btn = GetChild("buy_btn");

			btn.GetChild("txt_buy").SetText(L.T("Buy"));
			btn.GetChild("txt_price").SetText(shop_item.price.ToString());

			MakeButton(btn, OnBuy);
		}

		void OnBuy(GameObject btn)
		{
			// Nothing happens unless the shop window is open, because LockboxUI is given that
			// shop's inventory to buy into.
			var shop = UI.Find<ShopUI>();
			if (shop == null)
				return;

			if (!Economics.CheckSpend(EnumStock.GEMS, shop_item.price))
				return;

			UI.Open<LockboxUI>(delegate (LockboxUI wnd) {
				wnd.lockbox_item = buy_item;
				wnd.inventory = shop.inv_view.inv;
				wnd.from_shop = true;
				wnd.shop_price = shop_item.price;
				wnd.shop_currency = EnumStock.GEMS;
				wnd.auto_buy = true;
				wnd.buy_all = true;
			});

			UI.Close(this);
		}
	}
}
