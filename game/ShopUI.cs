/*
 * Runs the in-game shop window: it builds tabbed lists of shop offers from the shop config,
 * handles buying and opening chests with gold or mana, and lets the player sell items into a
 * buy-back market and buy them back. Start wires the inventory and market views and builds the
 * tabs, and each tab's fill callback clones templates into the grids and tracks the clones in
 * current_list, which ClearList destroys on every tab switch. Purchase handlers first store the
 * clicked offer in pending_item and pending_item_index, which the confirmation, drop and lockbox
 * windows then read from the active tab's content. Inventory change events only set a flag, and
 * Update turns that flag into a single refresh per frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game {
	public class ShopUI : UIWindow<ShopUI> {
		/// <summary>
		/// Number of offers in one row of the Boosters and Chests grids; a row's offers are at
		/// content positions row * 3 + column.
		/// </summary>
		private const int ITEMS_IN_PACK = 3;
		public static readonly string[] PREFABS = {"market_window"};
		
		GameObject tpl;
		GameObject c;
		ConfShop conf;
		UIGrid grid;
		UIGrid lockbox_grid;
		UIGrid booster_grid;
		GameObject lockbox_type_info;
		Color txt_lockbox_description_color;
		/// <summary>
		/// Count of the tab1 to tabN objects in the layout; Start hides all of them before TabMgr
		/// shows only the tabs it creates.
		/// </summary>
		static readonly int LAYOUT_TABS = 4;
		int prev_active_tab;
		
		public static VarName var_AB_GROUP = new VarName("AB_GROUP_SHOP_LOCKBOX");
		/// <summary>
		/// A/B groups read from ab_group: group 0 builds the Chests tab with plain FillTab and
		/// OnBuy, and group 2 shows lockbox info on press instead of opening a preview.
		/// </summary>
		readonly int AB_GROUP_OLD_LOCKBOX_TAB = 0;
		readonly int AB_GROUP_NEW_LOCKBOX_TAB_WITHOUT_PREVIEW = 2;
		int ab_group;
		
		GameObject sell_banner;
		GameObject sell_desc;
		GameObject scrollbar;
		GameObject confirmation;
		GameObject sell_all;
		UIPanel exclusive_bg_panel;
		UIPanel confirmation_panel;
		UIPanel root_panel;
		
		public ShopInventory inv_view = new ShopInventory();
		public ShopMarketInventory market_view = new ShopMarketInventory();
		
		List<GameObject> current_list = new List<GameObject>();
		TabMgr<List<ConfShopItem>> tabs;
		bool need_refresh_inventory;
		/// <summary>
		/// Stays -1 until a buy handler stores the clicked offer's position in the active tab's
		/// content.
		/// </summary>
		int pending_item_index = -1;
		InventoryItem pending_item = new InventoryItem();
		
		static VarName var_LAST_UPDATE_SHOP_LOCKBOX = new VarName("LAST_UPDATE_SHOP_LOCKBOX");
		static VarName var_ITEMS_SOLD = new VarName("ITEMS_SOLD");
		
		public override UIInstanceGroup instance_group => UIInstanceGroup.INVENTORY;

		/// <summary>
		/// Registered with TabMgr as the clear callback, so each tab switch destroys every clone
		/// the previous fill made. The clones are deactivated before Destroy, so the grids leave
		/// them out when they reposition right away.
		/// </summary>
		void ClearList() {
			for (int i = 0; i < current_list.Count; ++i) {
				GameObject go = current_list[i];
				go.SetActive(false);
				Destroy(go);
			}

			current_list.Clear();
			grid.Reposition();
			lockbox_grid.Reposition();
			booster_grid.Reposition();
		}

		/// <summary>
		/// Default fill callback for tabs without their own. A tab whose content is null is the
		/// Sell tab: it shows the sell banner and market view and refreshes both inventories. Any
		/// other tab clones one row from tpl per config entry.
		/// </summary>
		void FillTab(TabMgr<List<ConfShopItem>>.Tab st, bool is_active) {
			if (!is_active) {
				return;
			}
			
			GameObject scroll_view = GetChild("market/scroll_view");
			scroll_view.SetActive(true);
			
			bool is_sell_tab = st.content == null;
			sell_banner.SetActive(is_sell_tab);
			sell_desc.SetActive(is_sell_tab);
			market_view.SetActive(is_sell_tab);
			
			if (is_sell_tab) {
				RefreshInventory();
			}
			RefreshSellAllBtn();
			scrollbar.SetActive(!is_sell_tab);

			if (is_sell_tab) {
				RefreshSellAllBtn();
				return;
			}
			
			tpl.SetActive(true);
			for (int i = 0; i < st.content.Count; ++i) {
				GameObject item = CloneTpl(tpl);
				ConfShopItem conf_item = st.content[i];
				InventoryItem inv_item = InventoryItem.Make(conf_item.item.proto_id, conf_item.item.amount);
				var lbl = item.GetChild("floating_text").transform.SelectChildLabel(Loot.ChooseFtextStyle(inv_item.stock));
				lbl.text = inv_item.stock.name;
				GameObject icon = item.GetChild("icon");
				SetMarketIcon(icon, ref inv_item);
				
				ProtoLockbox lockbox = inv_item.proto as ProtoLockbox;
				bool is_lockbox = lockbox != null;
				GameObject btn_buy = item.GetChild("buy_btn");
				// The IdRef holds the offer's position in st.content; buy handlers later index the
				// active tab's content with btn.GetIndex().
				btn_buy.AddComponentOnce<IdRef>().id = (uint)i;
				btn_buy.AddComponentOnce<ItemComponent>().item = inv_item;

				GameObject txt_price = btn_buy.GetChild("txt_price");
				// Priced offers move the label 8 units right and show the gem icon; lockboxes show
				// the localized "Open" at x 0 and hide the gem icon.
				txt_price.transform.localPosition = txt_price.transform.localPosition.X(!is_lockbox ? 8 : 0);
				txt_price.SetText(!is_lockbox ? conf_item.price.ToString() : L.T("Open"));
				btn_buy.GetChild("gem_icon").SetActive(!is_lockbox);
				MakeButton(btn_buy, OnBuy);

				if (is_lockbox) {
					item.GetChild("txt_description").SetText(L.T("Open this box to see rewards"));
				} else {
					item.GetChild("txt_description").SetText(inv_item.stock.description);
				}
				
				current_list.Add(item);
			}
			// The template stays hidden between fills so it never shows up as a row itself.
			tpl.SetActive(false);
			grid.Reposition();
			grid.gameObject.GetParent().GetComponent<UIScrollView>().ResetPosition();
		}
		
		/// <summary>
		/// Builds one row of up to three offers for each booster type, so row i uses content
		/// entries i * 3 to i * 3 + 2. Example: with 4 booster entries, the arena row (i = 1) maps
		/// column 0 to entry 3 and hides columns 1 and 2 because indexes 4 and 5 are past the end.
		/// </summary>
		void FillBoostersTab(TabMgr<List<ConfShopItem>>.Tab st, bool is_active) {
			GameObject scroll_view = GetChild("market/scroll_view_booster");
			scroll_view.SetActive(is_active);
			if (!is_active) {
				return;
			}
			
			sell_banner.SetActive(false);
			sell_desc.SetActive(false);
			market_view.SetActive(false);
			scrollbar.SetActive(true);
			RefreshSellAllBtn();
			
			GameObject pack = GetChild("market/scroll_view_booster/grid/pack");
			pack.SetActive(true);
			
			string[] boosters_type_texts = {L.T("For Campaign"), L.T("For Arena")};
			for (int i = 0; i < boosters_type_texts.Length; ++i) {
				//boosters type
				GameObject item = CloneTpl(pack);
				item.GetChild("lockbox_type/txt_timer").SetText(boosters_type_texts[i]);

				for (int j = 0; j < ITEMS_IN_PACK; ++j) {
					GameObject item_go = item.GetChild("item" + (j + 1));
					int idx = j + i * ITEMS_IN_PACK;
					if (idx >= st.content.Count) {
						item_go.SetActive(false);
						continue;
					}
					item_go.SetActive(true);
					ConfShopItem conf_item = st.content[j + i * ITEMS_IN_PACK];
					InventoryItem inv_item = InventoryItem.Make(conf_item.item.proto_id, conf_item.item.amount);
					var lbl = item_go.GetChild("floating_text").transform.SelectChildLabel(Loot.ChooseFtextStyle(inv_item.stock));
					lbl.text = inv_item.stock.name;
					GameObject icon = item_go.GetChild("icon");
					SetMarketIcon(icon, ref inv_item);
					
					GameObject buy_btn;
					// Mana price applies only while the offer has a mana price and its limit isn't
					// reached. When the limit is reached, a timer counts down to its expiry and
					// the gem-priced button is shown instead. Offers without a mana price show the
					// gem button and no timer.
					if (conf_item.for_mana > 0 && !Limits.Reached((LimitId)conf_item.for_mana_limit)) {
						item_go.GetChild("buy_btn").SetActive(true);
						item_go.GetChild("txt_buy").SetActive(true);
						item_go.GetChild("gem_icon").SetActive(true);
						item_go.GetChild("buy_gem_btn").SetActive(false);
						buy_btn = item_go.GetChild("buy_btn");
						item_go.GetChild("txt_buy").SetText(CostCalc.GetBuyBoostersChestForManaCost().ToString());
					} else {
						GameObject timer_icon = item_go.GetChild("timer_icon");
						GameObject txt_timer = item_go.GetChild("txt_time");
						if (conf_item.for_mana > 0 && Limits.Reached((LimitId)conf_item.for_mana_limit)) {
							timer_icon.SetActive(true);
							txt_timer.SetActive(true);
							txt_timer.AddComponentOnce<TimerView>().Init(self => Limits.GetSecondsBeforeExpired((LimitId) conf_item.for_mana_limit));
						} else {
							timer_icon.SetActive(false);
							txt_timer.SetActive(false);
						}
						item_go.GetChild("buy_btn").SetActive(false);
						item_go.GetChild("txt_buy").SetActive(false);
						item_go.GetChild("gem_icon").SetActive(false);
						GameObject gem_icon = item_go.GetChild("buy_gem_btn");
						gem_icon.GetChild("gem_icon").SetActive(true);
						gem_icon.GetChild("txt_price").SetText(conf_item.price.ToString());
						buy_btn = gem_icon;
					}
					// Both branches route to OnBuyNow; buy_btn is whichever of the two buttons was
					// made visible above.
					MakeButton(buy_btn, OnBuyNow);
					buy_btn.GetChild("txt_buy").SetText(L.T("Buy"));

					GameObject lockbox_info = item_go.GetChild("lockbox_info");
					lockbox_info.AddComponentOnce<ItemComponent>().item = inv_item;
					// Lockbox offers show the booster chest popup while pressed; other items get
					// the shared item-info component, opened as not owned and not left-aligned.
					if (inv_item.proto is ProtoLockbox) {
						UIEventListener.Get(lockbox_info).onPress += ShowBoosterLockboxInfo;
					}
					else {
						lockbox_info.AddComponentOnce<InventoryItemRef>().item = inv_item;
						lockbox_info.AddComponentOnce<ItemInfoComponent>().onOpened = wnd => {
							wnd.item_owned = false; //special occasion to show premium bonuses
							wnd.align_to_left = false;
						};
						lockbox_info.GetComponent<ItemInfoComponent>().Refresh();
					}
					// Same content position as idx above, so BuyNow indexes the same entry that
					// was drawn.
					buy_btn.AddComponentOnce<IdRef>().id = (uint)(j + i * ITEMS_IN_PACK);
					buy_btn.AddComponentOnce<ItemComponent>().item = inv_item;
					if (inv_item.proto is ProtoLockbox) {
						icon.AddComponentOnce<IdRef>().id = (uint)(j + i * ITEMS_IN_PACK);
						icon.AddComponentOnce<ItemComponent>().item = inv_item;
						UIEventListener.Get(icon).onPress += ShowBoosterLockboxInfo;
					}
					else {
						icon.AddComponentOnce<InventoryItemRef>().item = inv_item;
						icon.AddComponentOnce<ItemInfoComponent>().onOpened = wnd => {
							wnd.item_owned = false; //special occasion to show premium bonuses
							wnd.align_to_left = false;
						};
						icon.GetComponent<ItemInfoComponent>().Refresh();
					}
				}
				
				current_list.Add(item);
			}
			pack.SetActive(false);
			booster_grid.Reposition();
			booster_grid.gameObject.GetParent().GetComponent<UIScrollView>().ResetPosition();
		}
		
		/// <summary>
		/// Builds the daily chest tab: a refresh countdown and three rows of three chests, one row
		/// per weapon class. The row order is rotated so the player's own class comes first.
		/// </summary>
		void FillLockboxTab(TabMgr<List<ConfShopItem>>.Tab st, bool is_active) {
			GameObject scroll_view = GetChild("market/scroll_view_lockbox");
			GameObject timer = GetChild("market/timer");
			timer.SetActive(is_active);
			scroll_view.SetActive(is_active);
			if (!is_active) {
				return;
			}
			
			sell_banner.SetActive(false);
			sell_desc.SetActive(false);
			market_view.SetActive(false);
			scrollbar.SetActive(true);
			RefreshSellAllBtn();
			
			GameObject txt_timer_description = timer.GetChild("txt_timer_description");
			txt_timer_description.SetText(L.T("Chests' contents will refresh in"));
			GameObject txt_timer = timer.GetChild("txt_timer");
			// Seconds until the next day start at MonthDay.DAY_STARTS_AT_HOUR. Example with a
			// start hour of 5: at 03:00 the target is 05:00 the same day, giving 7200; at 06:00 it
			// moves to 05:00 the next day, giving 82800.
			txt_timer.AddComponentOnce<TimerView>().Init(self => {
				DateTime updated_date = G.time_stamp.ToDate();
				DateTime next_update = new DateTime(updated_date.Year, updated_date.Month, updated_date.Day,
					MonthDay.DAY_STARTS_AT_HOUR, 0, 0);
				if (updated_date.Hour >= MonthDay.DAY_STARTS_AT_HOUR) {
					next_update = next_update.AddDays(1);
				}
				return (uint)next_update.Subtract(updated_date).TotalSeconds;
			});
			
			GameObject pack = GetChild("market/scroll_view_lockbox/grid/pack");
			pack.SetActive(true);
			
			string[] lockbox_type_icons = {"meele_icon", "archer_icon", "staffs_icon"};
			string[] lockbox_type_texts = {L.T("Warrior's Chests"), L.T("Archer's Chests"), L.T("Wizard's Chests")};
			// Maps display row to chest class. MAGIC swaps to {2,1,0} and RANGED to {1,0,2}, so a
			// wizard's first row reads content entries 6 to 8.
			int[] lockbox_idx = {0, 1, 2};
			EnumWeaponType weapon_type = G.self.player.combat.weapon.GetAttackType();
			if (weapon_type == EnumWeaponType.MAGIC) {
				lockbox_idx[0] = 2;
				lockbox_idx[2] = 0;
			} else if (weapon_type == EnumWeaponType.RANGED) {
				lockbox_idx[0] = 1;
				lockbox_idx[1] = 0;
			}

			for (int i = 0; i < lockbox_type_icons.Length; ++i) {
				//lockbox type
				GameObject item = CloneTpl(pack);
				GameObject lootbox_type = item.GetChild("lockbox_type/type_icon");
				lootbox_type.GetComponent<UISprite>().spriteName = lockbox_type_icons[lockbox_idx[i]];
				item.GetChild("lockbox_type/txt_timer").SetText(lockbox_type_texts[lockbox_idx[i]]);

				for (int j = 0; j < ITEMS_IN_PACK; ++j) {
					GameObject item_go = item.GetChild("item" + (j + 1));
					ConfShopItem conf_item = st.content[j + lockbox_idx[i] * ITEMS_IN_PACK];
					InventoryItem inv_item = InventoryItem.Make(conf_item.item.proto_id, conf_item.item.amount);
					var lbl = item_go.GetChild("floating_text").transform.SelectChildLabel(Loot.ChooseFtextStyle(inv_item.stock));
					lbl.text = inv_item.stock.name;
					GameObject icon = item_go.GetChild("icon");
					SetMarketIcon(icon, ref inv_item);

					GameObject btn_buy = item_go.GetChild("buy_btn");
					// The id is the config position of the chest, not the display position, so
					// purchases and reward ids match the entry regardless of row rotation.
					btn_buy.AddComponentOnce<IdRef>().id = (uint)(j + lockbox_idx[i] * ITEMS_IN_PACK);
					btn_buy.AddComponentOnce<ItemComponent>().item = inv_item;

					GameObject label = btn_buy.GetChild("txt_buy");
					label.SetText(L.T("Open"));
					btn_buy.GetChild("gem_icon").SetActive(true);
					MakeButton(btn_buy, OnBuyLockbox);
					
					GameObject lockbox_info = item_go.GetChild("lockbox_info");
					lockbox_info.AddComponentOnce<ItemComponent>().item = inv_item;
					UIEventListener.Get(lockbox_info).onPress += ShowLockboxInfo;
					
					icon.AddComponentOnce<IdRef>().id = (uint)(j + lockbox_idx[i] * ITEMS_IN_PACK);
					icon.AddComponentOnce<ItemComponent>().item = inv_item;
					// Outside group 2, tapping the icon opens a free preview through
					// OnPreviewLockbox; in group 2 it only shows the info popup while pressed.
					if (ab_group != AB_GROUP_NEW_LOCKBOX_TAB_WITHOUT_PREVIEW) {
						MakeButton(icon, OnPreviewLockbox);
					} else {
						UIEventListener.Get(icon).onPress += ShowLockboxInfo;
					}

					btn_buy.GetChild("txt_price").SetText(conf_item.price.ToString());
				}

				current_list.Add(item);
			}
			pack.SetActive(false);
			lockbox_grid.Reposition();
			lockbox_grid.gameObject.GetParent().GetComponent<UIScrollView>().ResetPosition();
		}
		
		/// <summary>
		/// Press handler: shows the chest popup while the press lasts and hides it on release. The
		/// popup is placed at the pressed object, moved left by half its width and, when its local
		/// y is below half the screen height, raised by half its height.
		/// </summary>
		void ShowLockboxInfo(GameObject go, bool state) {
			lockbox_type_info.SetActive(state);
			if (state) {
				lockbox_type_info.transform.position = go.transform.position;
				Bounds wbounds = lockbox_type_info.GetComponent<UIWidget>().CalculateBounds();
				Vector3 pos = lockbox_type_info.transform.localPosition;
				pos.x -= wbounds.size.x * .5f;
				if (pos.y < Screen.height * .5f) {
					pos.y += wbounds.size.y * .5f;
				}
				lockbox_type_info.transform.localPosition = pos;

				InventoryItem item_info = go.GetComponent<ItemComponent>().item;
				var lbl = lockbox_type_info.GetChild("floating_text").transform.SelectChildLabel(Loot.ChooseFtextStyle(item_info.stock));
				lbl.text = item_info.stock.name;
				GameObject icon = lockbox_type_info.GetChild("lockbox_item/icon");
				SetMarketIcon(icon, ref item_info);

				// The quality tag uses the item's floating-text style: rare and magical styles
				// have their own color and name, and every other style falls into the Unique case.
				string quality_name = L.T("[{0}]{1} item[-]");
				switch(Loot.ChooseFtextStyle(item_info.stock)) {
					case EnumFTextStyle.RARE_ITEM:
						quality_name = String.Format(quality_name, "30B9FF", L.T("Rare"));
						break;
					case EnumFTextStyle.MAGICAL_ITEM:
						quality_name = String.Format(quality_name, "11EC06", L.T("Uncommon"));
						break;
					default:
						quality_name = String.Format(quality_name, "DA3EFF", L.T("Unique"));
						break;
				}
				GameObject txt_lockbox_desc = lockbox_type_info.GetChild("txt_lockbox_description");
				// The label's tint is reset to white so the inline color codes below decide the
				// displayed colors.
				txt_lockbox_desc.GetComponent<UILabel>().color = new Color(1f, 1f, 1f);

				Color color = txt_lockbox_description_color;
				// Rebuilds the label's original color captured in Start as a hex code. Example: r
				// = 1, g = 0.5, b = 0 gives "FF7F00".
				string color_code = String.Format("{0:X2}{1:X2}{2:X2}", ToByte(color.r), ToByte(color.g), ToByte(color.b));
				string txt_lockbox_desc_text = L.T("[{1}]Open to get a random [-]{0}[{1}]. Some chests may contain higher quality equipment and ability gems!");
				string text = String.Format(txt_lockbox_desc_text, quality_name, color_code);
				string text_hint = String.Format(txt_lockbox_desc_text, quality_name, "00000000");
				txt_lockbox_desc.SetText(text);
				
				// The hint label is cloned once from the description label and reused on later
				// presses. It sits 1.3 units lower in gray, and the main label's depth is set one
				// above it so the main text draws on top.
				GameObject txt_hint_desc = txt_lockbox_desc.FindChild("txt_lockbox_description_hint");
				if (txt_hint_desc == null) {
					txt_hint_desc = CloneTpl(lockbox_type_info.GetChild("txt_lockbox_description"));
					txt_hint_desc.name = "txt_lockbox_description_hint";
					txt_hint_desc.transform.parent = txt_lockbox_desc.transform;
					txt_hint_desc.transform.localPosition = txt_hint_desc.transform.localPosition.Y(-1.3f);
					txt_lockbox_desc.GetComponent<UILabel>().depth = txt_hint_desc.GetComponent<UILabel>().depth + 1;
					txt_hint_desc.GetComponent<UILabel>().color = new Color(0.4f, 0.4f, 0.4f);
				}
				txt_hint_desc.SetText(text_hint);
			}
		}
		
		/// <summary>
		/// Booster variant of ShowLockboxInfo with the same placement; it shows the chest's own
		/// config description instead of the built quality text.
		/// </summary>
		void ShowBoosterLockboxInfo(GameObject go, bool state) {
			lockbox_type_info.SetActive(state);
			if (state) {
				lockbox_type_info.transform.position = go.transform.position;
				Bounds wbounds = lockbox_type_info.GetComponent<UIWidget>().CalculateBounds();
				Vector3 pos = lockbox_type_info.transform.localPosition;
				pos.x -= wbounds.size.x * .5f;
				if (pos.y < Screen.height * .5f) {
					pos.y += wbounds.size.y * .5f;
				}
				lockbox_type_info.transform.localPosition = pos;

				InventoryItem item_info = go.GetComponent<ItemComponent>().item;
				var lbl = lockbox_type_info.GetChild("floating_text").transform.SelectChildLabel(Loot.ChooseFtextStyle(item_info.stock));
				lbl.text = item_info.stock.name;
				GameObject icon = lockbox_type_info.GetChild("lockbox_item/icon");
				SetMarketIcon(icon, ref item_info);

				GameObject txt_lockbox_desc = lockbox_type_info.GetChild("txt_lockbox_description");
				txt_lockbox_desc.SetText(((ProtoStock)item_info.proto).description);
			}
		}
		
		/// <summary>
		/// Clamps to 0..1 and truncates; 0.5 gives 127 because 127.5 is cast down.
		/// </summary>
		static byte ToByte(float f) {
			f = Mathf.Clamp01(f);
			return (byte) (f * 255);
		}
		
		/// <summary>
		/// Uses the stock icon's sprite when the icon's current atlas already contains it and
		/// otherwise switches to the resolved atlas. The background is always set from the item's
		/// quality.
		/// </summary>
		public void SetMarketIcon(GameObject icon, ref InventoryItem item) {
			UISprite sprite = icon.GetChild("icon").GetComponent<UISprite>();
			ConfAtlasItem sprite_info = UI.ResolveStockIcon(item.stock, (int)item.level);
			if (sprite.atlas.GetSprite(sprite_info.sprite) != null) {
				sprite.spriteName = sprite_info.sprite;
			} else {
				SetAtlasIcon(sprite.gameObject, sprite_info);
			}

			SetAtlasIcon(icon.GetChild("background"), UI.GetItemIconAtlas(UI.GetQuality(item.stock)));
		}

		/// <summary>
		/// The window is created on the first call only, so the buy button handler picked by
		/// buy_now at that time stays for every later call. Each call then refreshes icon, name and
		/// price from pending_item and the active tab's entry at pending_item_index, so that index
		/// must be valid for the active tab.
		/// </summary>
		void ShowConfirmation(bool show, bool buy_now = false) {
			if (confirmation == null) {
				confirmation = GetChild("market_confirm");
				confirmation.GetChild("txt_title").SetText(L.T("Confirm purchase"));
				confirmation.GetChild("txt_description").SetText(L.T("Are you sure you want to purchase the item below?"));
				MakeButton("close_btn", CloseConfirmation, confirmation);
				GameObject buy_btn;
				if (buy_now) {
					buy_btn = MakeButton("buy_btn", (btn) => {
						BuyNow(btn, true);
						CloseConfirmation();
					}, confirmation);
					buy_btn.AddComponentOnce<IdRef>().id = (uint)pending_item_index;
					buy_btn.AddComponentOnce<ItemComponent>().item = pending_item;
				} else {
					buy_btn = MakeButton("buy_btn", DoBuy, confirmation);
				}
				buy_btn.GetChild("txt_buy").SetText(L.T("Buy"));
				
				GameObject bgarea = confirmation.GetChild("background_area");
				MakeButton(bgarea, CloseConfirmation);
				BoxCollider comp = bgarea.GetComponent<BoxCollider>();
				UISprite spr = UI.exclusive_bg.GetComponent<UISprite>();
				// The background collider takes the size of the shared exclusive background
				// sprite, so a tap anywhere outside the dialog closes it.
				comp.size = new Vector3(spr.width, spr.height, 0);

				confirmation_panel = confirmation.GetComponent<UIPanel>();
			}

			confirmation.SetActive(show);

			SetMarketIcon(confirmation.GetChild("icon"), ref pending_item);
			var lbl = confirmation.GetChild("floating_text").transform.SelectChildLabel(Loot.ChooseFtextStyle(pending_item.stock));
			lbl.text = pending_item.stock.name;
			ConfShopItem shop_item = tabs.GetActiveContent()[pending_item_index];
			confirmation.GetChild("buy_btn/txt_price").SetText(shop_item.price.ToString());
		}

		/// <summary>
		/// Keeps the shared exclusive background just under the confirmation while it is open, and
		/// puts it back just under this window once it closes. Example: confirmation depth 20 puts
		/// the background at 19, and after closing it moves to the root panel depth minus 1.
		/// </summary>
		void LateUpdate() {
			if (confirmation == null) {
				return;
			}
			int sp = confirmation_panel.depth;
			if (confirmation.activeSelf && exclusive_bg_panel.depth < sp - 1) {
				exclusive_bg_panel.depth = sp - 1;
			}

			if (!confirmation.activeSelf && exclusive_bg_panel.depth == sp - 1) {
				int p = root_panel.depth;
				exclusive_bg_panel.depth = p - 1;
			}
		}

		void CloseConfirmation(GameObject go = null) {
			ShowConfirmation(false);
		}

		/// <summary>
		/// Drops the purchase from the confirmation icon when the dialog exists and from the
		/// player's position otherwise, aiming at the slot GetTargetSlot picks.
		/// </summary>
		void AddPendingItem() {
			Vector3 pos;
			if (confirmation != null) {
				pos = confirmation.GetChild("icon").transform.TestLocalTranslate(-40, 15);
			} else {
				pos = G.self.player.transform.position;
			}

			GameObject slot = GetTargetSlot();
			Loot.DropCollectFromUI(UI.GetGroundPosition(pos), pending_item, inv_view.inv, 0, slot);
		}

		/// <summary>
		/// Confirmed gold purchase of pending_item. Nothing happens if Spend refuses. If the item
		/// fits, or no inventory upgrades remain, it is dropped at once; otherwise the expand
		/// dialog runs AddPendingItem from both of its callbacks.
		/// </summary>
		void DoBuy(GameObject go = null) {
			ConfShopItem item = tabs.GetActiveContent()[pending_item_index];
			InventoryItem cost = InventoryItem.Make((uint)EnumStock.GOLD, item.price);
			NStats.EventBegin("shop/buy/" + pending_item.stock.StatsId());
			if (Economics.Spend(EnumEventContext.BUY_STOCK, cost)) {
				if (inv_view.inv.CanAddItem(pending_item) || inv_view.inv.UpgradeSlotsCount() == 0) {
					AddPendingItem();
				} else {
					ShopExpandUI.Show(inv_view.inv, AddPendingItem, AddPendingItem);
				}

				NStats.EventCommit();
				AmpStats.Event("/buy", new StatArgs().Add("item_proto", pending_item.stock.strid).Add("amount", pending_item.amount));
				Sound.Event("gold_pick");
				CloseConfirmation();
			}
		}

		/// <summary>
		/// Gives the chest the reward id of its shop position and registers it again, so
		/// LockboxRewards holds a fresh entry for that id.
		/// </summary>
		static void SetLockboxRewardId(ref InventoryItem item, int idx, bool force = false) {
			RefreshLockboxRewardId(ref item, idx);
			LockboxRewards.Forget(ref item);
			LockboxRewards.Register(ref item);
		}

		/// <summary>
		/// Each shop position gets its own id counting down from MAX_ID; position 4 gets MAX_ID -
		/// 4.
		/// </summary>
		static void RefreshLockboxRewardId(ref InventoryItem item, int idx) {
			item.extra_value_1 = unchecked((int)(LockboxRewards.MAX_ID - idx));
		}
		
		void OnPreviewLockbox(GameObject btn) {
			BuyLockbox(btn, auto_buy: false);
		}

		void OnBuyLockbox(GameObject btn) {
			BuyLockbox(btn);
		}

		/// <summary>
		/// Shared chest purchase path. With auto_buy false (preview) no payment check is made and
		/// the chest window opens with auto_buy off. With auto_buy, a mana-priced offer under its
		/// limit is paid in mana on the spot. A mana offer over its limit asks through
		/// ForceBuyManaLockboxUI unless force_buy_mana_lockbox is set, and gold offers only check
		/// the gold balance here.
		/// </summary>
		public void BuyLockbox(GameObject btn, bool auto_buy = true, bool buy_all = false, bool need_pending_item = true, bool force_buy_mana_lockbox = false) {
			pending_item_index = btn.GetIndex();
			pending_item = btn.GetComponent<ItemComponent>().item;
			if (pending_item.proto is ProtoLockbox) {
				ConfShopItem item = tabs.GetActiveContent()[pending_item_index];
				bool for_mana = item.for_mana > 0 && !Limits.Reached((LimitId)item.for_mana_limit);
				if (auto_buy) {
					if (for_mana) {
						NStats.EventBegin("shop/buy/" + pending_item.stock.StatsId());
						if (!Economics.Spend(EnumEventContext.BUY_STOCK, EnumStock.MANA, CostCalc.GetBuyBoostersChestForManaCost())) {
							return;
						}

						NStats.EventCommit();
						// After a mana purchase the cost is recalculated and the limit counted,
						// then the active tab is rebuilt so the button can switch to the gem or
						// timer state.
						CostCalc.UpdateBoostersChestForManaCost();
						AmpStats.Event("/buy", new StatArgs().Add("item_proto", pending_item.stock.strid).Add("amount", pending_item.amount));
						Limits.IncIfNotReached((LimitId)item.for_mana_limit);
						tabs.ActivateTab(tabs.active_tab);
					} else {
						if (item.for_mana > 0 && !force_buy_mana_lockbox) {
							UI.Open<ForceBuyManaLockboxUI>(wnd => {
								wnd.buy_item = pending_item;
								wnd.shop_item = item;
							});
							return;
						}
						if (!Economics.CheckSpend(EnumStock.GOLD, item.price)) {
							return;
						}
					}
				}

				// BuyNow passes false here, which keeps the item's existing reward id.
				if (need_pending_item) {
					RefreshLockboxRewardId(ref pending_item, pending_item_index);
					pending_item.extra_value_1 = unchecked((int)(LockboxRewards.MAX_ID - pending_item_index));
				}
				
				UI.Open<LockboxUI>(wnd => {
					wnd.lockbox_item = pending_item;
					wnd.inventory = inv_view.inv;
					wnd.from_shop = true;
					// Mana purchases pass a shop price of 0, since mana was already spent above.
					wnd.shop_price = (uint) (!for_mana ? item.price : 0);
					wnd.auto_buy = auto_buy;
					wnd.buy_all = buy_all;
					if (ab_group != AB_GROUP_OLD_LOCKBOX_TAB) {
						if (ab_group == AB_GROUP_NEW_LOCKBOX_TAB_WITHOUT_PREVIEW) {
							wnd.nstats_special_event = "/shop/lockbox_ab/new_text_preview";
						} else {
							wnd.nstats_special_event = "/shop/lockbox_ab/new_full_preview";
						}
					}
				});
			}
		}
		
		/// <summary>
		/// Buy handler of the default tab layout: lockboxes open the chest window at their config
		/// price, and other items go through the confirmation dialog.
		/// </summary>
		void OnBuy(GameObject btn) {
			pending_item_index = btn.GetIndex();
			pending_item = btn.GetComponent<ItemComponent>().item;
			if (pending_item.proto is ProtoLockbox) {
				RefreshLockboxRewardId(ref pending_item, pending_item_index);
				ConfShopItem item = tabs.GetActiveContent()[pending_item_index];
				UI.Open<LockboxUI>(wnd => {
					wnd.lockbox_item = pending_item;
					wnd.inventory = inv_view.inv;
					wnd.from_shop = true;
					wnd.shop_price = item.price;
					if (ab_group == AB_GROUP_OLD_LOCKBOX_TAB) {
						wnd.nstats_special_event = "/shop/lockbox_ab/old_variant";
					}
				});
			} else {
				ShowConfirmation(true);
			}
		}

		void OnBuyNow(GameObject btn) {
			BuyNow(btn);
		}
		
		/// <summary>
		/// Immediate purchase from the Boosters tab. Chests go through BuyLockbox with buy_all set.
		/// Other items spend gold and drop from the row's icon into the target slot, or open the
		/// expand dialog when the inventory is full and can still be upgraded.
		/// </summary>
		void BuyNow(GameObject btn, bool force_buy_mana_lockbox = false) {
			pending_item_index = btn.GetIndex();
			pending_item = btn.GetComponent<ItemComponent>().item;
			
			if (pending_item.proto is ProtoLockbox) {
				BuyLockbox(btn, true, true, false, force_buy_mana_lockbox);
			} else {
				ConfShopItem item = tabs.GetActiveContent()[pending_item_index];
				InventoryItem cost = InventoryItem.Make((uint)EnumStock.GOLD, item.price);
				NStats.EventBegin("shop/buy/" + pending_item.stock.StatsId());
				if (Economics.Spend(EnumEventContext.BUY_STOCK, cost)) {
					if (inv_view.inv.CanAddItem(pending_item) || inv_view.inv.UpgradeSlotsCount() == 0) {
						Vector3 pos = btn.GetParent().GetChild("icon").transform.TestLocalTranslate(-40, 15);
						GameObject slot = GetTargetSlot();
						Loot.DropCollectFromUI(UI.GetGroundPosition(pos), pending_item, inv_view.inv, 0, slot);
					} else {
						ShopExpandUI.Show(inv_view.inv, AddPendingItem, AddPendingItem);
					}

					NStats.EventCommit();
					AmpStats.Event("/buy", new StatArgs().Add("item_proto", pending_item.stock.strid).Add("amount", pending_item.amount));
					Sound.Event("gold_pick");
				}
			}
		}
		
		/// <summary>
		/// The Sell tab is always the last tab created. Activating remembers the current tab, and
		/// deactivating returns to it unless that tab was the Sell tab.
		/// </summary>
		public void ActivateSellTab(bool active) {
			int sell_tab = tabs.Count - 1;
			if (active) {
				prev_active_tab = tabs.active_tab;
				// Подготавливаем таб для продажи
				if (sell_tab != tabs.active_tab) {
					tabs.ActivateTab(sell_tab);
				}
			} else {
				if (sell_tab != prev_active_tab) {
					tabs.ActivateTab(prev_active_tab);
				}
			}
		}

		/// <summary>
		/// Moves MainUI's tween target over the slot where pending_item will land: a partly filled
		/// stack of the same proto first, otherwise the first empty slot that has a view. Returns
		/// null when MainUI is missing or no slot qualifies.
		/// </summary>
		public GameObject GetTargetSlot() {
			inv_view.slots.NotifyDataChanged();
			
			MainUI main = UI.Find<MainUI>();
			if (main == null) {
				return null;
			}
			GameObject tween_target_slot = main.tween_target_slot;
		
			Inventory.Index idx = inv_view.inv.FindUnfilledItemIdx(pending_item.proto_id);
			if (idx.valid && inv_view.slots.Count > idx.i) {
				tween_target_slot.transform.position = inv_view.slots[idx.i].transform.position;
				return tween_target_slot;
			} else {
				for (int i = 0; i < inv_view.inv.TOTAL_SLOTS && i < inv_view.slots.Count; ++i) {
					if (!inv_view.inv.GetSlot(i).IsValid()) { 
						tween_target_slot.transform.position = inv_view.slots[i].transform.position;
						return tween_target_slot;
					}
				}
			}

			return null;
		}

		void SetupMarkItemInfo(ItemInfoUI wnd) {
			wnd.from_market = true;
		}

		/// <summary>
		/// A stored group is reused unless the test has a forced group. Group 0 is replaced by one
		/// more than the group of the follow-up test. The result is always written back to player
		/// memory.
		/// </summary>
		void CheckABTest() {
			if (G.self.pmemory.IsSet(var_AB_GROUP) && !ABTest.HasForceGroup("@ab_test/shop_lockbox")) {
				ab_group = (int)G.self.pmemory.Get(var_AB_GROUP);
			} else {
				ab_group = ABTest.GetGroupForTest("@ab_test/shop_lockbox");
			}

			if (ab_group == AB_GROUP_OLD_LOCKBOX_TAB) {
				ab_group = ABTest.GetGroupForTest("@ab_test/for_old_shop_lockbox") + 1;
			}
			G.self.pmemory.Set(var_AB_GROUP, ab_group);
		}

		/// <summary>
		/// The order matters: ab_group must be set before the Chests tab is made, and the grids,
		/// templates, banners and conf must be assigned before ActivateTab(0) runs the first fill.
		/// sell_all must exist before RefreshInventory, which enables or disables it.
		/// </summary>
		void Start() {
			CheckABTest();
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			LockCountersUIFront(GetChild("market"));
			c = GetChild("market");
			c.GetChild("timer").SetActive(false);
			c.GetChild("txt_title").GetComponent<UILabel>().text = L.T("Shop");
			MakeButton("close_btn", CloseSelf, c);
			sell_all = MakeButton("sell_all_btn", AskSellAll, c);
			sell_all.GetChild("txt_sell").SetText(L.T("Sell all items"));

			root_panel = gameObject.GetComponent<UIPanel>();
			exclusive_bg_panel = UI.exclusive_bg.GetComponent<UIPanel>();
	
			Inventory inventory = G.self.player.inventory;
			inv_view.inv_item_tpl_name  = "market/inventory_item";
			inv_view.inv_drag_surf = "market/inv_drag_pane";
			inv_view.other_drag_surf = "market/shop_drag_pane";
			inv_view.upgrade_btn_name = null;
			inv_view.inv = inventory;
			inv_view.player = G.self.player;
			// Lockboxes in the inventory are drawn dimmed and can't be dragged into the market.
			inv_view.on_fill += RestrictSellable;
			inv_view.setup_item_info = SetupItemInfo;
			
			Inventory market = G.self.player.market;
			market_view.inv_item_tpl_name = "market/sell_item";
			market_view.inv_drag_surf = "market/shop_drag_pane";
			market_view.other_drag_surf = "market/inv_drag_pane";
			market_view.upgrade_btn_name = null;
			market_view.inv = market;
			market_view.player = G.self.player;
			market_view.setup_item_info = SetupMarkItemInfo;
			market_view.slots_per_row = 7;
			
			inventory.OnChange += OnInventoryChange;
			market.OnChange += OnInventoryChange;
			
			RefreshInventory();

			c.GetChild("scroll_view_lockbox").SetActive(false);
			conf = G.conf.Get<ConfShop>("@config/shop");
			tpl = c.GetChild("scroll_view/grid/item");
			grid = c.GetChild("scroll_view/grid").GetComponent<UIGrid>();
			lockbox_grid = c.GetChild("scroll_view_lockbox/grid").GetComponent<UIGrid>();
			booster_grid = c.GetChild("scroll_view_booster/grid").GetComponent<UIGrid>();
			
			lockbox_type_info = GetChild("lockbox_type_info");
			txt_lockbox_description_color = lockbox_type_info.GetChild("txt_lockbox_description").GetComponent<UILabel>().color;

			for (int i = 0; i < LAYOUT_TABS; ++i) {
				c.GetChild("tab" + (i+1)).SetActive(false);
			}
			tabs = new TabMgr<List<ConfShopItem>>(this, c, FillTab, ClearList);

			sell_banner = c.GetChild("sale_banner");
			sell_desc = c.GetChild("txt_sale_description");
			sell_desc.SetText(L.T("Drag items here to sell"));
			scrollbar = c.GetChild("scrollbar");
			
			// Tab order is Boosters, Chests, Sell. ActivateSellTab counts on Sell being last, and
			// a tab made without content is treated as the Sell tab by FillTab.
			tabs.MakeTab("tab1", L.T("Boosters"), conf.boosters, FillBoostersTab);
			if (ab_group == AB_GROUP_OLD_LOCKBOX_TAB) {
				tabs.MakeTab("tab2", L.T("Chests"), conf.lockboxes);
			} else {
				tabs.MakeTab("tab2", L.T("Chests"), conf.lockboxes, FillLockboxTab);
			}
			tabs.MakeTab("tab3", L.T("Sell"));
			
			sell_desc.SetText(L.T("Drag items here to sell.\nTap sold items to buy back."));
			// Needs conf, so it runs only after the config is loaded.
			UpdateLockboxIfNeed();
			tpl.SetActive(false);
			tabs.ActivateTab(0);
		}

		/// <summary>
		/// Compares only the month and day of the stored and current time stamps; the stored stamp
		/// is 0 when unset. On a change it stores the current stamp and re-registers reward ids for
		/// every configured chest by config position.
		/// </summary>
		void UpdateLockboxIfNeed() {
			double last_updated = (double)G.self.pmemory.GetOr(var_LAST_UPDATE_SHOP_LOCKBOX, (double)0);
			MonthDay cur_date = MonthDay.FromStamp(G.time_stamp);
			MonthDay updated_date = MonthDay.FromStamp(last_updated);
			if (cur_date.month != updated_date.month || cur_date.day != updated_date.day) {
				G.self.pmemory.Set(var_LAST_UPDATE_SHOP_LOCKBOX, G.time_stamp);
				for (int i = 0; i < conf.lockboxes.Count; ++i) {
					ConfShopItem item = conf.lockboxes[i];
					InventoryItem inv_item = InventoryItem.Make(item.item.proto_id, item.item.amount);
					SetLockboxRewardId(ref inv_item, i);
				}
			}
		}

		/// <summary>
		/// Removes the inventory and market handlers that Start added, so the released window gets
		/// no more events.
		/// </summary>
		public override void OnRelease() {
			UI.CloseItemInfo();
			base.OnRelease();
			G.self.player.inventory.OnChange -= OnInventoryChange;
			G.self.player.market.OnChange -= OnInventoryChange;
			G.self.TrySaveLocal();
		}
		
		/// <summary>
		/// Slot upgrades and generic changes always mark the inventory for refresh; adds, consumes
		/// and stacks do so only for ProtoItem items. Update performs the refresh.
		/// </summary>
		void OnInventoryChange(InventoryEvent e) {
			if (e.type == InventoryEventType.UPGRADE_SLOTS || e.type == InventoryEventType.CHANGE) {
				need_refresh_inventory = true;
			}
			if (e.item.proto is ProtoItem) {
				if (e.type == InventoryEventType.ADDED || e.type == InventoryEventType.CONSUME || e.type == InventoryEventType.STACKED) {
					need_refresh_inventory = true;
				}
			}
		}

		void Update() {
			if (need_refresh_inventory) {
				RefreshInventory();
				need_refresh_inventory = false;
			}
		}
		
		public void RefreshInventory() {
			inv_view.RefreshInventory(null, OnInventoryItemDoubleClick);
			if (market_view.active) {
				market_view.RefreshInventory(null, OnMarketItemDoubleClick);
			}
			RefreshSellAllBtn();
		}

		public void RefreshMarketInventory() {
			if (market_view.active) {
				market_view.RefreshInventory(null, OnMarketItemDoubleClick);
			}
		}

		/// <summary>
		/// Sell-all skips lockboxes, gems, mana jewels and resources, as well as invalid slots.
		/// </summary>
		bool ItemForSellAll(InventoryItem item) {
			return item.IsValid() && !(item.proto is ProtoLockbox) && !(item.proto is ProtoGem) && !(item.stock is ProtoManaJewel) && !(item.stock is ProtoResource);
		}

		/// <summary>
		/// Counts weapons in inventory slots plus an equipped right-hand item. True only for a
		/// total of exactly one, so one weapon in the bag with an empty hand triggers the warning.
		/// </summary>
		static bool TrySellLastWeapon() {
			int weapon_count = 0;
			Inventory inv = G.self.player.inventory;
			for (int i = 0; i < inv.TOTAL_SLOTS; ++i) {
				InventoryItem item = inv.GetSlot(i);
				if (item.proto == null) {
					continue;
				}
				if (item.proto is ProtoWeapon) {
					++weapon_count;
				}
			}

			EquipmentSlot wpn_slot = G.self.player.equipment.FindSlot(EnumEquipmentSlot.right_hand);
			if (!wpn_slot.Empty()) {
				++weapon_count;
			}

			return weapon_count == 1;
		}
		
		void RefreshSellAllBtn() {
			bool any_to_sell = false;
			for (int i = 0; i < inv_view.inv.TOTAL_SLOTS; ++i) {
				InventoryItem item = inv_view.inv.GetSlot(i);
				if (ItemForSellAll(item)) {
					any_to_sell = true;
					break;
				}
			}
			sell_all.Enable(any_to_sell);
		}
		
		void OnInventoryItemDoubleClick(GameObject slot) {
			ItemInfoUI itemInfo = UI.FindItemInfo();
			if (itemInfo != null && itemInfo.source == slot) {
				return;
			}
			
			ActivateSellTab(true);
			SellFromSlot(slot, with_sound: true);
		}
		
		void OnMarketItemDoubleClick(GameObject slot) {
			ItemInfoUI itemInfo = UI.FindItemInfo();
			if (itemInfo != null && itemInfo.source == slot) {
				return;
			}
			
			BuyBackFromSlot(slot);
		}
		
		void RestrictSellable(GameObject slot, InventoryItem item) {
			bool enable = !(item.proto is ProtoLockbox);
			slot.GetComponent<UIDragDropItem>().enabled = enable;
			if (!enable) {
				UIEventListener listener = UIEventListener.Get(slot);
				listener.onDoubleClick = null;
			}
			UI.SetAlpha(slot, enable ? 1f : 0.5f);
		}
		
		/// <summary>
		/// Sells every eligible inventory slot in view order, spacing their gold popups 0.25 s
		/// apart: the third sold item waits 0.5 s. Only the first sale plays a sound.
		/// </summary>
		void SellAll(GameObject btn) {
			ActivateSellTab(true);
			
			int j = 0;
			for (int i = 0; i < inv_view.slots.Count; ++i) {
				GameObject slot = inv_view.slots[i];
				int idx = slot.GetIndex();
				InventoryItem item = inv_view.inv.GetSlot(idx);
				if (ItemForSellAll(item)) {
					float delay = j * .25f;
					SellFromSlot(slot, ftext_delay: delay, with_sound: j == 0);
					++j;
				}
			}
		}

		/// <summary>
		/// The total shown is the sum of sell price times amount; two items worth 10 each in stacks
		/// of 3 and 1 show 40 gold.
		/// </summary>
		void AskSellAll(GameObject btn) {
			uint price = 0;
			for (int i = 0; i < inv_view.inv.TOTAL_SLOTS; ++i) {
				InventoryItem item = inv_view.inv.GetSlot(i);
				if (ItemForSellAll(item)) {
					price += CostCalc.GetSellPrice(item) * (uint) item.amount;
				}
			}

			UI.ShowChoice(string.Format(L.T("Sell items from your inventory for {0} gold. Are you sure?"), price),
				L.T("Sell"), SellAll, L.T("Cancel"), null);
		}
		
		/// <summary>
		/// With ask set, this shows a prompt whose accept runs this method again without asking.
		/// The slot's IdRef id is the market index passed to Economics.BuyBack, and an open shop
		/// then refreshes its market view.
		/// </summary>
		public static void BuyBackFromSlot(GameObject slot, bool ask = true) {
			IdRef idRef = slot.GetComponent<IdRef>();
			if (idRef == null) {
				return;
			}

			InventoryItem item = slot.GetComponent<InventoryItemRef>().item;
			if (!item.IsValid()) {
				return;
			}

			if (ask) {
				UI.ShowChoice(string.Format(L.T("Do you want to buy this item back for {0} gold?"), CostCalc.GetSellPrice(item) * (uint) item.amount),
					L.T("Buy back"),
					btn => {
						BuyBackFromSlot(slot, false);
					},
					L.T("Cancel"), null);
			} else if (Economics.BuyBack(new Inventory.Index((int)idRef.id, true))) {
				ShopUI shop = UI.Find<ShopUI>();
				if (shop != null) {
					shop.RefreshMarketInventory();
				}
			}
		}
		
		/// <summary>
		/// Sells the whole stack in the inventory slot named by the slot's IdRef. Selling the last
		/// weapon asks first and on accept calls this method again with the check off. When Spend
		/// refuses, the method returns before the item reaches the market; when the market is full,
		/// ReplaceOtherOldItem is used instead of AddItem.
		/// </summary>
		public static void SellFromSlot(GameObject slot, GameObject dragged_object = null, float ftext_delay = 0f, bool with_sound = true, bool check_last_weapon = true) {
			if (slot == null) {
				return;
			}
			
			int inv_idx = (int)slot.GetComponent<IdRef>().id;
			InventoryItem item = G.self.player.inventory.GetSlot(inv_idx);
			
			if (!item.IsValid()) {
				return;
			}

			// Gold is sell price times amount; a stack of 3 at 10 each gives 30.
			InventoryItem gold = InventoryItem.Make((uint)EnumStock.GOLD, CostCalc.GetSellPrice(item) * (uint) item.amount);
			if (item.proto is ProtoWeapon && check_last_weapon && TrySellLastWeapon()) {
						UI.ShowChoice(L.T("You're trying to sell your last weapon. Are you sure you want to do this?"),
							L.T("Sell"),
							btn => {
								SellFromSlot(slot, dragged_object, ftext_delay, with_sound, false);
							},
							L.T("Cancel"), null);
						return;
					}

			NStats.EventBegin("shop/sell/" + item.stock.StatsId());
			if (!Economics.Spend(EnumEventContext.SELL_STOCK, new Inventory.Index(inv_idx, true))) {
				return;
			}

			if (G.self.player.market.CanAddItem(item)) {
				G.self.player.market.AddItem(item);
			} else {
				G.self.player.market.ReplaceOtherOldItem(item);
			}
			ShopUI shop = UI.Find<ShopUI>();
			if (shop != null) {
				shop.RefreshMarketInventory();
			}

			// When the slot has coins and gold text templates, clones of them are parented beside
			// the slot. They play after ftext_delay and are destroyed when their animation ends:
			// coins after 0.5 s, text after the position tween's duration.
			GameObject coins = slot.FindChild("coins");
			GameObject txt_gold = slot.FindChild("txt_gold");
			if (coins != null && txt_gold != null) {
				UIWidget widget = slot.GetParent().GetChild("background").GetComponent<UIWidget>();
				coins = CloneTpl(coins);
				coins.transform.parent = slot.transform.parent;
				
				WidgetRenderQueue coins_wrq = coins.AddComponentOnce<WidgetRenderQueue>();
				coins_wrq.target = widget;
				coins_wrq.offset = 100;
				
				txt_gold = CloneTpl(txt_gold);
				txt_gold.transform.parent = slot.transform.parent;
				UILabel label = txt_gold.GetComponent<UILabel>();
				label.enabled = true;
				label.text = Loot.FormatRewardFtext(gold);
				txt_gold.AddComponentOnce<UIPanel>().depth = UI.depth_counter + 1;
			}
			Vector3 pos;
			if (dragged_object != null) {
				pos = dragged_object.transform.TestLocalTranslate(-40f, 15f);
			} else {
				pos = slot.transform.TestLocalTranslate(-40f, 15f);
			}

			if (coins != null) {
				coins.SetActiveDelayed(true, ftext_delay);
				coins.SetLayerRecursively(LayerMask.NameToLayer("UIGame"));
				UnityEngine.Object.Destroy(coins, 0.5f + ftext_delay);

				txt_gold.SetActiveDelayed(true, ftext_delay);
				txt_gold.SetLayerRecursively(LayerMask.NameToLayer("UIGame"));
				TweenPosition txt_gold_pos = txt_gold.GetComponent<TweenPosition>();
				TweenAlpha txt_gold_alpha = txt_gold.GetComponent<TweenAlpha>();
				TweenScale txt_gold_scale = txt_gold.GetComponent<TweenScale>();
				UnityEngine.Object.Destroy(txt_gold, txt_gold_pos.duration + ftext_delay);
				if (dragged_object != null) {
					coins.transform.position = dragged_object.transform.position;
					txt_gold_pos.from = dragged_object.transform.localPosition;
				} else {
					txt_gold_pos.from = slot.transform.localPosition;
				}
				// The tween's target is stored as an offset, so adding from makes the text float
				// relative to where it starts.
				txt_gold_pos.to += txt_gold_pos.from;
				txt_gold_pos.enabled = true;
				txt_gold_alpha.enabled = true;
				txt_gold_scale.enabled = true;

				Vector3 coins_pos = coins.transform.localPosition;
				coins_pos.z = 0;
				coins.transform.localPosition = coins_pos;
			}

			// Bit 16 is added only when with_sound is false.
			int flags = 8;
			if (!with_sound) {
				flags |= 16;
			}
			
			Loot.DropCollectFromUI(UI.GetGroundPosition(pos), gold, G.self.player.inventory, flags);
			G.self.pmemory.Add(var_ITEMS_SOLD, 1);
			NStats.EventCommit();
		}

		void SetupItemInfo(ItemInfoUI wnd) {
			wnd.player = G.self.player;
			wnd.align_to_left = false;
			wnd.src_wnd = ItemInfoUI.SrcWndKind.SHOP;
		}
	}
}
