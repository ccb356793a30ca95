/*
 * Builds NGUI windows: a shared base with helpers, and three windows for buying diamonds.
 * UIWindowBase finds child objects, clones slot templates and wires click handlers. It sets icons
 * while recording the atlas items it uses in a list that OnRelease unrefs before firing OnClosed.
 * It also fills inventory slots with an icon, amount, upgrade badge, rating, gem class and frame,
 * after first hiding them all. BillingGemsUI waits until the user's currency is valid and then
 * spreads one billing group's items over featured areas and cloned grid slots. NoMoneyUI shows
 * three fixed items from a group and opens BillingGemsUI on "More", and BillingSuccessUI confirms
 * a purchase.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TapjoyUnity;

namespace game {
	public class UIWindowBase : EntityRoot {
		/// <summary>
		/// OnClosed is invoked at the end of OnRelease. LockCountersUI adds CountersUI.Pop to it,
		/// so several subscribers can be combined on one window.
		/// </summary>
		public delegate void OnCloseCb();
		public OnCloseCb OnClosed;
		public bool overlaps_main_hud = true;

		public virtual bool MULTUPLE_INSTANCES_ALLOWED { get { return false; } }
		public virtual UIInstanceGroup instance_group { get { return UIInstanceGroup.NONE; } }
		public virtual void HandleLanguageChange() {}

		/// <summary>
		/// Passed to UI.SetAtlasIcon and UI.SetItemIcon. In OnRelease every entry is unreffed and
		/// the list is cleared.
		/// </summary>
		List<ConfAtlasItem> atlases_refs = new List<ConfAtlasItem>();

		/// <summary>
		/// Atlas refs are released before OnClosed runs. Subclasses that override this call
		/// base.OnRelease, as BillingSuccessUI and BillingGemsUI do.
		/// </summary>
		public override void OnRelease() {
			for (var i = 0; i < atlases_refs.Count; ++i) {
				UI.UnrefIconAtlas(atlases_refs[i]);
			}
			atlases_refs.Clear();
			if (OnClosed != null)
				OnClosed();
		}
		public virtual void OnGamePaused() {}

		public GameObject GetChild(string name) {
			return this.gameObject.GetChild(name);
		}

		public GameObject FindChild(string name) {
			return this.gameObject.FindChild(name);
		}

		public GameObject GetChildRecursive(string name) {
			return this.gameObject.GetChildRecursive(name);
		}

		static public GameObject CloneTpl(GameObject tpl) {
			return G.CloneTpl(tpl);
		}

		/// <summary>
		/// An idx of 0 or less reuses the template itself; a greater idx makes a sibling copy.
		/// Example: filling three rows uses tpl for idx 0 and new copies for idx 1 and 2.
		/// </summary>
		public GameObject CloneTpl(GameObject tpl, int idx) {
			GameObject o = null;
			if (idx > 0) {
				o = Object.Instantiate(tpl);
				// Assigning transform.parent keeps the world position, so local position, rotation
				// and scale are then copied from the template.
				o.transform.parent = tpl.transform.parent;
				o.transform.localPosition = tpl.transform.localPosition;
				o.transform.localRotation = tpl.transform.localRotation;
				o.transform.localScale = tpl.transform.localScale;
			} else {
				o = tpl;
			}
			// The result is always activated, so an inactive template can still serve as the first
			// slot.
			o.SetActive(true);

			return o;
		}

		public void SetAtlasIcon(GameObject icon, ConfAtlasItem atlas_item) {
			UI.SetAtlasIcon(icon, atlas_item, atlases_refs);
		}

		public void SetItemIcon(GameObject icon, ProtoStock item, int level = 0) {
			UI.SetItemIcon(icon, item, level, atlases_refs);
		}

		public void SetItemIcon(GameObject icon, InventoryItem item) {
			SetItemIcon(icon, item.proto, (int)item.level);
		}

		/// <summary>
		/// LEGENDARY and SET share the orange border. Any quality not listed falls back to silver.
		/// </summary>
		public static string AbilityBorderName(EnumItemQuality q) {
			switch (q) {
			case EnumItemQuality.COMMON:
				return "border_silver";
			case EnumItemQuality.MAGICAL:
				return "border_green";
			case EnumItemQuality.RARE:
				return "border_blue";
			case EnumItemQuality.UNIQUE:
				return "border_pink";
			case EnumItemQuality.LEGENDARY:
			case EnumItemQuality.SET:
				return "border_orange";
			default:
				return "border_silver";
			}
		}

		public static void MakeAbilityFrame(GameObject frame, ProtoGem gem) {
			var i = frame.GetComponent<UISprite>();
			i.spriteName = AbilityBorderName(gem.quality);
		}

		/// <summary>
		/// A null frame is ignored. The frame is shown only when proto is a ProtoGem and hidden for
		/// every other item.
		/// </summary>
		public static void HandleAbilityFrame(GameObject frame, ProtoItem proto) {
			if (frame == null)
				return;
			var gem = proto as ProtoGem;
			var gem_class = gem != null;
			frame.SetActive(gem_class);
			if (gem_class)
				MakeAbilityFrame(frame, gem);
		}

		/// <summary>
		/// Both values are rounded to dp decimals before subtracting, so differences below that
		/// precision give 0. Example: 1.004 vs 1.001 with dp 2 both round to 1.00, giving 0.
		/// </summary>
		protected static float CompareFloat(float f1, float f2, int dp = 2) {
			return (float)(System.Math.Round(f1, dp) - System.Math.Round(f2, dp));
		}

		protected string FormatItemDiff(ProtoStock stock, float diff) {
			// The custom format shows no decimals, puts a plus on positives, a minus on negatives
			// and "0" for zero. Example: 2.6 gives "(+3)".
			return string.Format("({0})", diff.ToString("+#;-#;0"));
		}

		protected string FormatItemRatingDiff(float diff) {
			// Casting to int truncates before formatting. Example: 2.9 gives "(+2)" and -0.5 gives
			// "(0)".
			return string.Format("({0})", ((int)diff).ToString("+#;-#;0"));
		}

		/// <summary>
		/// Hides every optional part of a slot, each only if present, so the Fill methods can then
		/// turn on just what applies.
		/// </summary>
		void ResetItemIcon(GameObject wnd) {
			// hiding all components
			var tpl_icon = wnd.GetChild("icon");
			if (tpl_icon != null) {
				tpl_icon.SetActive(false);
			}

			var tpl_tier = wnd.FindChild("txt_tier");
			if (tpl_tier != null) {
				tpl_tier.SetActive(false);
			}

			var tpl_badge = wnd.FindChild("upgrade_level_badge");
			if (tpl_badge != null) {
				tpl_badge.SetActive(false);
			}

			var tpl_amount = wnd.FindChild("txt_amount");
			if (tpl_amount != null) {
				tpl_amount.SetActive(false);
			}

			var tpl_upgrade_level = wnd.FindChild("txt_upgrade_level");
			if (tpl_upgrade_level != null) {
				tpl_upgrade_level.SetActive(false);
			}

			var indicator = wnd.FindChild("better_indicator");
			if (indicator != null) {
				indicator.SetActive(false);
			}
		}

		/// <summary>
		/// Resets first, so a null item leaves the slot fully hidden. The amount label appears only
		/// when amount is above 1, so a single item shows no count. A non-null item requires an
		/// "icon" child.
		/// </summary>
		public void FillStockInfo(GameObject wnd, ProtoStock item, uint amount = 0) {
			ResetItemIcon(wnd);

			var tpl_icon = wnd.GetChild("icon");

			// showing necessary components
			if (item != null) {
				tpl_icon.SetActive(true);
				SetItemIcon(tpl_icon, item);

				var tpl_amount = wnd.FindChild("txt_amount");
				if (amount > 1 && tpl_amount != null) {
					fmt.FmtLabelNum(tpl_amount.GetComponent<UILabel>(), amount);
					tpl_amount.SetActive(true);
				}
			}
		}

		/// <summary>
		/// The sprite is set only for MODIFIER and ABILITY; any other socket type leaves it
		/// unassigned.
		/// </summary>
		public static ConfAtlasItem GetGemBgrIcon(EnumSocketType type) {
			var atlas = new ConfAtlasItem();
			atlas.atlas = Assets.R("item_icons_Atlas");
			if (type == EnumSocketType.MODIFIER) {
				atlas.sprite = "gem_2_bgr";
			} else if (type == EnumSocketType.ABILITY) {
				atlas.sprite = "gem_1_bgr";
			}
			return atlas;
		}

		/// <summary>
		/// Resets the slot and then decides each part on its own: icon, upgrade badge, amount,
		/// better indicator, rating, and the gem-only class label, background and frame. Every part
		/// except the icon needs item.proto to be non-null.
		/// </summary>
		public void FillItemInfo(GameObject wnd, InventoryItem item, bool show_rating = true) {
			int amount = item.amount;
			int upgrade_level = (int)item.level;

			ResetItemIcon(wnd);

			var tpl_icon = wnd.GetChild("icon");

			// showing necessary components
			if (item.proto != null) {
				tpl_icon.SetActive(true);
				SetItemIcon(tpl_icon, item.proto, upgrade_level);
			}

			var tpl_badge = wnd.FindChild("upgrade_level_badge");
			if (tpl_badge != null) {
				// When the badge exists, a "txt_upgrade_level" child must exist as well, because
				// it is used without a null check.
				var tpl_upgrade_level = wnd.GetChild("txt_upgrade_level");

				// The badge shows only for upgraded items. Example: level 0 hides the badge and
				// its label, and level 3 shows "3".
				bool show_upgrade = item.proto != null && upgrade_level > 0;
				tpl_badge.SetActive(show_upgrade);
				tpl_upgrade_level.SetActive(show_upgrade);
				if (show_upgrade) {
					fmt.FmtLabelNum(tpl_upgrade_level.GetComponent<UILabel>(), upgrade_level);
				}
			}

			// Unlike the optional parts, "txt_amount" is required here: it is activated or
			// deactivated in both branches.
			var tpl_amount = wnd.GetChild("txt_amount");
			if (item.proto != null && amount > 1) {
				var l = tpl_amount.GetComponent<UILabel>();
				// this one sometimes becomes RightBottom, messing up the position
				l.pivot = UIWidget.Pivot.Right;
				// Letting the label resize freely keeps large counts from being clipped.
				l.overflowMethod = UILabel.Overflow.ResizeFreely;
				fmt.FmtLabelNum(l, amount);
				tpl_amount.SetActive(true);
			} else {
				tpl_amount.SetActive(false);
			}

			GameObject tpl_indicator = wnd.FindChild("better_indicator");
			// The indicator is only switched on here. It stays hidden otherwise because
			// ResetItemIcon already turned it off.
			if (item.proto != null && tpl_indicator != null && CompareInventoryItems.CompareToEquipped(item) > 0) {
				tpl_indicator.SetActive(true);
			}

			// An item without proto gets rating 0, which hides both the rating icon and its text.
			// show_rating false hides them too.
			uint rating = item.proto != null ? ItemUpgrades.GetRating(item, 0) : (uint)0;
			var rating_icon = wnd.FindChild("rating_icon");
			if (rating_icon != null) {
				rating_icon.SetActive(rating > 0 && show_rating);
			}

			var tpl_rating = wnd.FindChild("txt_rating");
			if (tpl_rating != null) {
				if (rating > 0 && show_rating != false) {
					tpl_rating.SetActive(true);
					tpl_rating.GetComponent<UILabel>().text = fmt.FmtKilo(rating);
				} else {
					tpl_rating.SetActive(false);
				}
			}

			var gem = item.proto as ProtoGem;
			var gem_class = gem != null;
			// Uses the first of these labels that exists and shows the gem's evolve class in it.
			// Non-gems hide it.
			GameObject value_label = wnd.FindChild("txt_value") ?? wnd.FindChild("txt_level") ?? wnd.FindChild("txt_copy");
			if (value_label != null) {
				value_label.SetActive(gem_class);
				if (gem_class) {
					value_label.SetText(fmt.FmtClasse(gem.evolve_class));
				}
			}

			var value_bgr = wnd.FindChild("value_gray_bgr") ?? wnd.FindChild("value_bgr");
			if (value_bgr != null) {
				value_bgr.SetActive(gem_class);
			}

			var frame = wnd.FindChild("frame");
			if (frame != null) {
				frame.SetActive(gem_class);
				if (gem_class)
					MakeAbilityFrame(frame, gem);
			}
		}

		public void ItemSoundInteraction(InventoryItem item) {
			// Type checks run in order weapon, armor, gem. Potions are matched by equipment slot,
			// and any other item plays no sound.
			if (item.stock is ProtoWeapon) {
				Sound.Event("interact_weapon",null);
			} else if (item.stock is ProtoArmor) {
				Sound.Event("interact_armor",null);
			} else if (item.stock is ProtoGem) {
				Sound.Event("interact_gem",null);
			} else if (item.proto != null && item.proto.equipment_slot == EnumEquipmentSlot.potion) {
				Sound.Event("interact_potion",null);
			}
		}

		/// <summary>
		/// The unused GameObject parameter gives this the UIEventListener.VoidDelegate signature,
		/// so it can be passed directly as a click handler.
		/// </summary>
		protected void CloseSelf(GameObject unused = null) {
			UI.Close(this);
		}

		public void MakeButton(GameObject btn, UIEventListener.VoidDelegate func) {
			if (btn == null) return;
			// Clearing onClick first means calling again replaces the handler instead of stacking
			// it. A null func leaves the button with no handler.
			UIEventListener.Get(btn).onClick = null;
			if (func != null)
				UIEventListener.Get(btn).onClick += func;
		}

		public GameObject MakeButton(string path, UIEventListener.VoidDelegate func, GameObject root = null) {
			// The path is resolved under this window unless root is given.
			var t = (root == null) ? GetChild(path) : root.GetChild(path);
			MakeButton(t, func);
			return t;
		}

		public GameObject ChildText(string child_name, string text) {
			return this.gameObject.ChildText(child_name, text);
		}

		/// <summary>
		/// Only top and bottom anchors are retargeted unless horizontal_too is set. ResetAnchors
		/// applies the new targets.
		/// </summary>
		protected void BindAnchorsToUIRoot(GameObject widget, bool horizontal_too = false) {
			var w = widget.GetComponent<UIWidget>();
			w.bottomAnchor.target = UI.root.transform;
			w.topAnchor.target = UI.root.transform;
			if (horizontal_too) {
				w.leftAnchor.target = UI.root.transform;
				w.rightAnchor.target = UI.root.transform;
			}
			w.ResetAnchors();
		}

		/// <summary>
		/// Pushes CountersUI state and locks its depth relative to child's UIPanel. Pop is queued
		/// on OnClosed, so each push is matched by a pop when this window is released. Example:
		/// panel depth 10 gives 9 for Behind and 11 for Front.
		/// </summary>
		CountersUI LockCountersUI(GameObject child, int depth) {
			CountersUI.Push();
			var passet = UI.Find<CountersUI>();
			passet.LockDepth(child.GetComponent<UIPanel>().depth + depth);
			OnClosed += CountersUI.Pop;

			return passet;
		}

		protected CountersUI LockCountersUIBehind(GameObject child) {
			return LockCountersUI(child, -1);
		}

		protected CountersUI LockCountersUIFront(GameObject child) {
			return LockCountersUI(child, 1);
		}

		protected void ShowInfoFText(GameObject where, string text) {
			FText.Create(text, UI.GetWorldPosition(where.transform.position), EnumFTextStyle.INFO);
		}

	}

	/// <summary>
	/// T is the concrete window type, so Register records that subclass with UI.
	/// </summary>
	public class UIWindow<T> : UIWindowBase where T : UIWindowBase {
		public static void Register() {
			UI.Register<T>();
		}
	}

	public class BillingSuccessUI : UIWindow<BillingSuccessUI> {
		public static readonly string[] PREFABS = new string[] {
			"buy_gems_success",
		};

		/// <summary>
		/// bi and multiplier are read in Start, so the opener must set them first.
		/// </summary>
		public ConfBillingItem bi;
		public float multiplier;
		GameObject icon;
		string icon_prefab;

		void Start() {
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			MakeButton("close_btn", CloseSelf);
			MakeButton("ok_btn", CloseSelf);

			GetChild("txt_title").SetText(L.T("Purchase Complete"));

			var bgr = GetChild("bgr");
			var item_icon = GetChild("item_icon");
			bgr.SetActive(false);
			item_icon.SetActive(false);

			// A positive custom_success_ui_bg selects item_icon instead of bgr. Both stay hidden
			// until the atlas load succeeds.
			icon = bi.custom_success_ui_bg <= 0 ? bgr : item_icon;
			LoadIcon();

			var description = GetChild("txt_description").GetComponent<UILabel>();
			// Passing multiplier to MakeItemTitle forces the bonus amount into the thanks text
			// even if the item's own multiplier differs.
			description.text = string.Format(L.T("Thank You\nfor purchasing {0}\nHave fun playing!"), BillingGemsUI.MakeItemTitle(bi, multiplier));

			// For boosted offers the bank window is closed as well.
			if (multiplier > 1) {
				UI.Close<BillingGemsUI>();
			}
		}

		/// <summary>
		/// The atlas of bi.icon is loaded on this window's coroutine, and OnIconLoaded is called
		/// with the status.
		/// </summary>
		void LoadIcon() {
			StartCoroutine(Assets.Load(G.self, OnIconLoaded,
			new string[] {
				bi.icon.atlas,
			},false));
		}

		void OnIconLoaded(Assets.LoadStatus st) {
			// The icon is shown only when the load status is DONE. Otherwise it stays hidden.
			if (st.status != Assets.LoadStatus.DONE)
				return;
			icon.SetActive(true);
			SetAtlasIcon(icon, bi.icon);
			// Set only after a successful load, so OnRelease unloads only an atlas that was
			// actually loaded.
			icon_prefab = bi.icon.atlas;

			if (bi.custom_success_ui_bg > 0) {
				var bgr = GetChild("first_pack");
				bgr.SetActive(true);
			}
		}

		public override void OnRelease()
		{
			base.OnRelease ();
			if (icon_prefab != null) {
				Assets.Unload(icon_prefab);
			}
		}
	}

	public class NoMoneyUI : UIWindow<NoMoneyUI> {
		public static readonly string[] PREFABS = new string[] {
			"buy_gems_money",
			"buy_gems_window_Atlas",
		};

		/// <summary>
		/// lack is the shortfall shown in the message. billing_group indexes
		/// Billing.GetConfig().groups.
		/// </summary>
		public int lack;
		public int billing_group;

		ConfBillingGroup bg;

		void Start() {
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			MakeButton("close_btn", CloseSelf);

			var title = GetChild("txt_title").GetComponent<UILabel>();
			title.text = L.T("Not enough diamonds");

			var body = GetChild("txt_description").GetComponent<UILabel>();
			var too_big = L.T("You need {0} more diamonds to purchase this item.\n  Buy more diamonds or earn them by completing new levels.");
			body.text = string.Format(too_big, lack);

			bg = Billing.GetConfig().groups[billing_group];

			// Slots 1 and 2 offer items 0 and 2. Slot 3 shows item 4's icon but acts only as a
			// "More" button, so the group needs at least five items.
			FillSlotWithItem(1, 0, false);
			FillSlotWithItem(2, 2, false);
			FillSlotWithItem(3, 4, true);

			NStats.Event("uiopen/outofdiamonds");
		}

		void FillSlotWithItem(int slot_idx, int item_idx, bool more) {
			var bi = bg.items[item_idx];
			var slot = GetChild(string.Format("item{0}",slot_idx));
			SetAtlasIcon(slot.GetChild("bgr"), bi.icon);
			slot.GetChild("item_label").SetActive(false);
			slot.GetChild("txt_label_50").SetActive(false);
			var item_name = slot.GetChild("txt_item_name");

			// A "more" slot hides its name and price and routes both its button and the slot
			// itself to OnShowMore.
			if (more) {
				item_name.SetActive(false);
				slot.GetChild("txt_price").SetActive(false);
				slot.GetChild("more_btn/txt_more_btn").GetComponent<UILabel>().text = L.T("More");
				MakeButton("more_btn", OnShowMore, slot);
				MakeButton(slot, OnShowMore);
			} else {
				item_name.SetText(BillingGemsUI.MakeItemTitle(bi));

				var mult = bi.GetMultiplier();
				if (mult > 1) {
					BillingGemsUI.FillOfferSlot(slot, bi);
				} else if(bi.profit_percent > 0) {
					slot.GetChild("txt_label_50").GetComponent<UILabel>().text = "+"+bi.profit_percent.ToString()+"%";
					slot.GetChild("item_label").SetActive(true);
					slot.GetChild("txt_label_50").SetActive(true);
				}

				slot.GetChild("txt_price").SetText(Billing.GetLocalPrice(bi.id));
				var btn = slot.GetChild("buy_btn");

				btn.GetChild("txt_buy_btn").GetComponent<UILabel>().text = L.T("Buy");
				// The button and the slot both get item_idx and OnBuy, so a click on either buys
				// the same item.
				btn.SetIndex(item_idx);
				slot.SetIndex(item_idx);
				MakeButton(btn, OnBuy);
				MakeButton(slot, OnBuy);
			}
		}

		void OnBuy(GameObject go) {
			var idref = go.GetComponent<IdRef>();
			// A clicked object without an IdRef is ignored.
			if (!idref || idref.id > bg.items.Count)
				return;
			var bi = bg.items[(int)idref.id];
			G.self.StartCoroutine(DoBuy(bi));
		}

		/// <summary>
		/// Runs on G.self, so it continues if this window is closed. It waits for the purchase,
		/// saves locally, then closes NoMoneyUI.
		/// </summary>
		static IEnumerator DoBuy(ConfBillingItem bi) {
			yield return G.self.StartCoroutine(Billing.Buy(bi.id));
			G.self.TrySaveLocal();
			UI.Close<NoMoneyUI>();
		}

		/// <summary>
		/// Created once and shared. It opens BillingGemsUI on billing group 0.
		/// </summary>
		static UI.UIWindowInitializer<BillingGemsUI> init;
		void OnShowMore(GameObject go) {
			if (init == null) init = new UI.UIWindowInitializer<BillingGemsUI>(wnd => {
				wnd.billing_group_idx = 0;
			});
			UI.Open<BillingGemsUI>(init);
			UI.Close(this);
		}
	}

	public class BillingGemsUI : UIWindow<BillingGemsUI> {
		public static readonly string[] PREFABS = new string[] {
			"buy_gems_window",
			"buy_gems_window_Atlas",
		};

		void SetPrice(GameObject go, ConfBillingItem bgi) {
			string loc_price = Billing.GetLocalPrice(bgi.id);
			go.GetComponent<UILabel>().text = loc_price;
		}

		UILabel name;
		/// <summary>
		/// True while WaitForRefresh polls. OnRelease uses it to log that the window closed during
		/// the wait.
		/// </summary>
		bool waiting_for_refresh = false;
		public int billing_group_idx;
		ConfBillingGroup billing;

		void Start() {
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			Billing.CheckPending(!Billing.UserCurrencyIsValid());
			UIEventListener.Get(GetChild("close_btn")).onClick += OnClose;

			// billing_group_idx must be set before Start, for example by the initializer from
			// NoMoneyUI.
			this.billing = Billing.GetConfig().groups[this.billing_group_idx];
			var tlabel = GetChild("window/txt_title").GetComponent<UILabel>();
			tlabel.text = this.billing.title;

			if (Billing.UserCurrencyIsValid()) {
				Fill();
			} else {
				StartCoroutine(WaitForRefresh());
			}
		}

		/// <summary>
		/// Hides the window and shows the loading view, then checks once per frame until the
		/// currency is valid, then fills.
		/// </summary>
		IEnumerator WaitForRefresh() {
			waiting_for_refresh = true;
			NStats.Event("common/wait_for_currency_in_bank_ui/start");
			GetChild("window").SetActive(false);
			GetChild("loading").SetActive(true);
			while (!Billing.UserCurrencyIsValid()) yield return null;
			GetChild("window").SetActive(true);
			GetChild("loading").SetActive(false);
			NStats.Event("common/wait_for_currency_in_bank_ui/done");
			waiting_for_refresh = false;
			Fill();
		}

		void Fill() {
			var get_free = GetChild("window/get_free");
			get_free.GetChild("txt_get_free").SetText(L.T("Get free"));
			MakeButton(get_free, ShowOfferwall);

			this.billing = Billing.GetConfig().groups[this.billing_group_idx];
			// The template is measured without and with its offer label. The width difference is
			// later used to recenter short lists.
			var tpl_item = GetChild("window/scroll_view/grid/item");
			tpl_item.FindChild("offer_label").SetActive(false);
			var slot_bounds = NGUIMath.CalculateRelativeWidgetBounds(tpl_item.transform);
			tpl_item.FindChild("offer_label").SetActive(true);
			var all_slots_bounds = NGUIMath.CalculateRelativeWidgetBounds(tpl_item.transform);
			int slot_cnt = 0;

			// When the offerwall button is shown, items with best == 2 go into the grid instead of
			// the popular area.
			bool show_buy = !Platform.IsAmazon() && Tapjoy.IsConnected;
			get_free.SetActive(show_buy);

			for(int i = 0; i < this.billing.items.Count ; i++) {
				var bi = this.billing.items[i];
				float multiplier = this.billing.items[i].GetMultiplier();

				// A best == 1 item fills the main featured area. If several have it, later ones
				// overwrite earlier ones.
				if (bi.best == 1) { // valuable
					GetChild("window/buy_btn/txt_buy").GetComponent<UILabel>().text = L.T("Buy");

					MakeBuyBtn(GetChild("window/buy_btn"), i);
					MakeBuyBtn(GetChild("window/bgr"), i);

					GetChild("window/txt_name").GetComponent<UILabel>().text = MakeItemTitle(bi);
					GetChild("window/txt_label_50").GetComponent<UILabel>().text = bi.profit_percent.ToString()+"%";
					GetChild("window/txt_label_more").GetComponent<UILabel>().text = L.T("more /note get 40% more");
					GetChild("window/txt_description").GetComponent<UILabel>().text = L.T("Recommended");
					SetPrice(GetChild("window/txt_price"), bi);

					if (multiplier > 1)
						FillOfferSlot(GetChild("window"), bi);

					SetAtlasIcon(GetChild("window/icon"), bi.icon_no_bg);
				} else if (bi.best == 2 && !show_buy) { // popular
					GetChild("window/get_free_bgr/buy_btn/txt_buy").GetComponent<UILabel>().text = L.T("Buy");
					GetChild("window/get_free_bgr/txt_name").GetComponent<UILabel>().text = MakeItemTitle(bi);
					SetPrice(GetChild("window/get_free_bgr/txt_price"), bi);
					GetChild("window/get_free_bgr/txt_label").GetComponent<UILabel>().text = L.T("Popular");
					MakeBuyBtn(GetChild("window/get_free_bgr/buy_btn"), i);
					MakeBuyBtn(GetChild("window/get_free_bgr"), i);

					if (multiplier > 1)
						FillOfferSlot(GetChild("window/get_free_bgr"), bi);

					var i2 = GetChild("window/get_free_icon");
					i2.SetActive(true);
					SetAtlasIcon(i2, bi.icon_no_bg);
				} else {
					// Each grid slot is offset by slot_cnt times (width + 4). Example: width 200
					// puts the third slot at x = 408.
					Vector3 position = new Vector3(slot_cnt * (all_slots_bounds.size.x + 4), 0, 0);
					var go = UIWindowBase.CloneTpl(tpl_item);
					go.transform.localPosition += position;
					var bg = go.GetChild("item_bgr");
					SetAtlasIcon(bg, bi.icon);
					var buy = go.GetChild("item_buy_bgr/txt_item_buy");
					buy.GetComponent<UILabel>().text = L.T("Buy");

					MakeBuyBtn(go.GetChild("item_buy_bgr"), i);
					MakeBuyBtn(go, i);

					var name = go.GetChild("txt_item_name");
					name.GetComponent<UILabel>().text = MakeItemTitle(bi);
					var price = go.GetChild("txt_item_price");
					SetPrice(price, bi);

					// A boosted item shows the offer label, a profit item shows "+N%", and any
					// other item hides all labels.
					if (multiplier > 1.0f) {
						FillOfferSlot(go, bi);
						go.GetChild("item_label").SetActive(false);
						go.GetChild("txt_label_50").SetActive(false);
					} else if (bi.profit_percent > 0) {
						go.GetChild("offer_label").SetActive(false);
						go.GetChild("txt_label_50").GetComponent<UILabel>().text = "+"+bi.profit_percent.ToString()+"%";
					} else {
						go.GetChild("offer_label").SetActive(false);
						go.GetChild("item_label").SetActive(false);
						go.GetChild("txt_label_50").SetActive(false);
					}
					slot_cnt++;
				}
			}
			// Three or fewer slots are centred with scrolling disabled and shifted left by half
			// the width difference. Example: widths 220 vs 200 shift by 10.
			if (slot_cnt <= 3) {
				var sv = GetChild("window/scroll_view").GetComponent<UIScrollView>();
				sv.contentPivot = UIWidget.Pivot.Center;
				sv.ResetPosition();
				sv.enabled = false;

				var v = sv.transform.localPosition;
				var r = 0.5f * (all_slots_bounds.size.x - slot_bounds.size.x);
				v.x -= r;
				sv.transform.localPosition = v;
			}
			// The template is hidden last, because clones are made from it and it is measured
			// above.
			tpl_item.SetActive(false);

			NStats.Event("uiopen/bank");
			GAStats.OpenGameBillWindow();
		}

		void ShowOfferwall(GameObject go) {
			TapjoyOfferwall.Show();
		}

		/// <summary>
		/// The offer label is optional, but cross_label and txt_old_name are required. The old name
		/// shows the raw bi.title, while the name label shows the multiplied title.
		/// </summary>
		public static void FillOfferSlot(GameObject slot, ConfBillingItem bi) {
			var offer = slot.FindChild("offer_label");
			if (offer != null) {
				offer.SetActive(true);
				var x = offer.FindChild ("txt_offer");
				if (x != null)
					x.SetText(L.T("Offer"));
			}
			slot.GetChild("cross_label").SetActive(true);
			var old_x = slot.GetChild("txt_old_name");
			old_x.SetActive(true);
			old_x.SetText(bi.title);
		}

		/// <summary>
		/// Unlike MakeButton, this adds a new IdRef and appends the handler on each call. It also
		/// activates the object.
		/// </summary>
		void MakeBuyBtn(GameObject buy_btn, int idx) {
			buy_btn.SetActive(true);
			var ci = buy_btn.AddComponent<IdRef>();
			ci.id = (uint)idx;
			UIEventListener.Get(buy_btn).onClick += OnBuy;
		}

		void OnBuy(GameObject go) {
			var idref = go.GetComponent<IdRef>();
			if (!idref || idref.id > this.billing.items.Count)
				return;
			var bi = this.billing.items[(int)idref.id];
			StartCoroutine(DoBuy(bi));
		}

		/// <summary>
		/// Unlike NoMoneyUI.DoBuy, the window stays open after buying.
		/// </summary>
		static IEnumerator DoBuy(ConfBillingItem bi) {
			yield return G.self.StartCoroutine(Billing.Buy(bi.id));
			G.self.TrySaveLocal();
		}

		void OnClose(GameObject go) {
			UI.Close(this);
		}

		/// <summary>
		/// A multiplier of 1 or less leaves the title as is. Otherwise the leading number is scaled
		/// and rounded up. Example: "100 Diamonds" with 1.5 becomes "150 Diamonds", and "1'000
		/// Diamonds" with 2 becomes "2000 Diamonds".
		/// </summary>
		public static string MakeItemTitle(ConfBillingItem bi, float force_multiplier = 0) {
			string item_title = bi.title;
			float multiplier = force_multiplier > 0 ? force_multiplier : bi.GetMultiplier();

			if (multiplier <= 1) {
				return item_title;
			}
			int space_idx = item_title.IndexOf (" ");

			if (space_idx < 0) {
				// A non-breaking space is used as the separator when there is no ordinary space.
				space_idx = item_title.IndexOf ("\u00A0");
			}

			if (space_idx < 0) {
				return item_title;
			}
			
			string price_str = item_title.Substring (0, space_idx);
			price_str = price_str.Replace ("'", string.Empty);
			price_str = price_str.Replace ("\"", string.Empty);

			float price = 0.0f;
			// A leading token that cannot be parsed leaves the title unchanged.
			if (!float.TryParse (price_str, out price)) {
				return item_title;
			}

			uint new_price = (uint)Mathf.Ceil (price * multiplier);
			return new_price.ToString () + item_title.Substring (space_idx);
		}

		/// <summary>
		/// Logs the interruption event when the window closes while still waiting for currency.
		/// </summary>
		public override void OnRelease() {
			base.OnRelease();
			if (waiting_for_refresh)
				NStats.Event("common/wait_for_currency_in_bank_ui/interrupted_ui_closed");
		}
	}

} // namespace game
