/*
 * Shows a character's active boosters and extra booster icons in a fixed row of up to five slots,
 * along with several related windows. EmbededBoosterPanel hooks the character's booster and icon
 * change, blink and drink events in its constructor and redraws the slots on each change. Its
 * Update refreshes fill progress and counters every frame, and Destruct must be called to remove
 * those handlers and stop any running popups. BoosterPanel is a HUD window, opened and closed by
 * counted Push and Pop calls, that owns one such panel for the player. The other windows show
 * booster icon details, offer gem-paid renewal of expired boosters, confirm dismissing an effect,
 * announce a boss fight and track the boss's health.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game {

public class EmbededBoosterPanel {
	/// <summary>
	/// Builds one BoosterItem per child frame, hides the frame when hide_empty_slot is set and
	/// hides its icon in every case, then subscribes to events and draws. Each handler added here
	/// must be removed in Destruct, or the character's events keep calling into a panel whose UI is
	/// gone. OnDrink is hooked only when show_popups is true, and Destruct removes it under the
	/// same flag.
	/// </summary>
	public EmbededBoosterPanel(GameObject root, Character character, bool hide_empty_slot = true, bool show_tooltip = false, bool show_popups = false){
		this.root = root;
		this.hide_empty_slot = hide_empty_slot;
		this.show_tooltip = show_tooltip;
		this.character = character;
		this.show_popups = show_popups;

		// Frames are named from 1, so loop index 1 maps to "frame1" and to items[0].
		for (int index=1; index<=MAX_ICONS; ++index) {
			var item = new BoosterItem();
			item.index = index -1;
			item.root = root.GetChild("frame"+index);
			item.root.SetActive(!hide_empty_slot);
			item.root.GetChild("icon").SetActive(false);
			item.shadow = item.root.GetChild("shadow").GetComponent<UISprite>();
			item.popup = null;
			item.counter = 0;

			items.Add(item);
		}

		character.boosters.OnChange += UpdateIcons;
		character.booster_icons.OnChange += UpdateIcons;
		character.boosters.OnBlink += BlinkBooster;
		character.booster_icons.OnBlink += BlinkIcon;

		if(show_popups) {
			character.boosters.OnDrink += ShowPopup;
		}

		// The first draw makes the slots show boosters that were already active before any change
		// event fires.
		UpdateIcons();
	}

	/// <summary>
	/// Redraws first so that each items[i].booster matches the current booster list, then finds the
	/// slot holding the drunk item's proto id. If that slot has no running popup, a coroutine on
	/// G.self starts one. If a popup is already running, its texts and bar are refreshed in place
	/// and the animation is not restarted. When no slot matches, for example because the booster
	/// sits past the fifth slot, nothing happens.
	/// </summary>
	public void ShowPopup(InventoryItem item)
	{
		UpdateIcons();

		BoosterItem bitem = null;
		for(int i = 0; i < items.Count; ++i) {
			if(items[i].booster != null && items[i].booster.proto.id == item.proto.id) {
				bitem = items[i];
				break;
			}
		}

		if(bitem != null && bitem.popup == null) {
			bitem.popup = G.self.StartCoroutine(Popup(item, bitem));
		}
		else if(bitem != null) {
			UpdatePopup(bitem.root.GetChild("popup"), bitem.booster);
		}
	}

	/// <summary>
	/// True while any slot still holds a popup coroutine handle.
	/// </summary>
	bool HaveActivePopup()
	{
		for(int i = 0; i < items.Count; ++i) {
			if(items[i].popup != null) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Fades the "popup" child in while sliding it from half its width to the left, holds it for
	/// two seconds, then fades and slides it back out, with each tween lasting TWEEN_TIME. For a
	/// 200-wide widget at x=50, it starts at x=-50 and eases to x=50.
	/// </summary>
	IEnumerator Popup(InventoryItem item, BoosterItem bitem)
	{
		Booster booster = bitem.booster;
		var popup = bitem.root.GetChild("popup");

		var popup_position = popup.transform.localPosition;
		var origin_popup_position = popup_position;

		popup_position = popup_position.X(popup_position.x - popup.GetComponent<UIWidget>().width/2f);

		popup.SetActive(true);
		popup.GetComponent<UIWidget>().alpha = 0f;
		popup.transform.localPosition = popup_position;
		var ta = TweenAlpha.Begin(popup, TWEEN_TIME, 1f);
		var tp = TweenPosition.Begin(popup, TWEEN_TIME, origin_popup_position);
		ta.method = UITweener.Method.EaseIn;
		tp.method = UITweener.Method.EaseIn;

		UpdatePopup(popup, booster);

		yield return new WaitForSeconds(2f);

		ta = TweenAlpha.Begin(popup, TWEEN_TIME, 0f);
		tp = TweenPosition.Begin(popup, TWEEN_TIME, popup_position);
		ta.method = UITweener.Method.EaseIn;
		tp.method = UITweener.Method.EaseIn;

		// Waits for the fade-out tween to finish before hiding, so the popup does not vanish
		// mid-fade.
		yield return new WaitForSeconds(TWEEN_TIME);
		popup.transform.localPosition = origin_popup_position;
		popup.SetActive(false);
		// Clearing the handle lets ShowPopup start a new popup and keeps Destruct from stopping a
		// coroutine that has already finished.
		bitem.popup = null;
	}

	/// <summary>
	/// The shown value is active_value plus extra_value for each stack beyond the first. With
	/// active 10, extra 5 and stack 3, that is 10 + 5*2 = 20, with "%" added when value_is_percent
	/// is positive. Boosters with stack_size 1 show "Enabled" and hide the counter. The bar fills
	/// stack/stack_size, so 3 of 5 gives 0.6.
	/// </summary>
	void UpdatePopup(GameObject popup, Booster booster)
	{
		var proto = booster.proto;
		var tsuffix = string.Empty;
		if(proto.value_is_percent > 0) {
			tsuffix = "%";
		}

		bool single_lvl = proto.stack_size == 1;

		popup.GetChild("txt_evasion").SetTextLocalized(single_lvl? "Enabled":"Bonus");
		popup.GetChild("txt_evasion_counter").SetActive(!single_lvl);
		popup.GetChild("txt_evasion_counter").SetText(String.Format(L.T("{0}{1}"), (float)proto.active_value + (float)proto.extra_value * (float)((uint)booster.stack - 1u), tsuffix));
		popup.GetChild("txt_time").SetTextLocalized("Time");
		// Converts milliseconds to whole seconds, with the uint cast truncating: 65500 ms gives
		// 65.
		popup.GetChild("txt_time_counter").SetText(fmt.FmtTimer((uint)((int)booster.time_left_ms / 1000f)));
		popup.GetChild("bar").GetComponent<UISprite>().fillAmount = (float)(uint)booster.stack/proto.stack_size;
	}

	/// <summary>
	/// Icon slots come after all booster slots, so the icon at position i sits in slot i plus the
	/// booster count. With 2 boosters, icon 1 is in slot 3. Only the first icon with a matching
	/// name blinks, and it is skipped when its slot would be at or past MAX_ICONS.
	/// </summary>
	public void BlinkIcon(string name, Color color)
	{
		var icons = character.booster_icons.GetIcons();
		for(int i = 0; i < icons.Count; ++i) {
			if(icons[i].name == name) {
				if(i+character.boosters.boosters.Count < MAX_ICONS) {
					Blink(i+character.boosters.boosters.Count, color);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Blinks the slot of the first booster whose proto type_id matches, since booster i sits in
	/// slot i.
	/// </summary>
	public void BlinkBooster(uint type_id, Color color)
	{
		for(int i = 0; i < character.boosters.boosters.Count; ++i) {
			if(character.boosters.boosters[i].proto.type_id == type_id) {
				Blink(i, color);
				break;
			}
		}
	}

	/// <summary>
	/// Tweens the icon to the given color over 0.2s, then back to white over another 0.2s once that
	/// tween finishes.
	/// </summary>
	void Blink(int index, Color color)
	{
		var item = items[index];
		var twc = TweenColor.Begin(item.root.GetChild("icon"), 0.2f, color);
		twc.SetOnFinished(() => {
			TweenColor.Begin(item.root.GetChild("icon"), 0.2f, Color.white);
		});
	}

	/// <summary>
	/// Stops running popup coroutines and removes each handler the constructor added, using the
	/// same show_popups condition for OnDrink.
	/// </summary>
	public void Destruct()
	{
		for(int i = 0; i < items.Count; ++i) {
			if(items[i].popup != null) {
				G.self.StopCoroutine(items[i].popup);
			}
		}
		character.boosters.OnChange -= UpdateIcons;
		character.booster_icons.OnChange -= UpdateIcons;
		character.boosters.OnBlink -= BlinkBooster;
		character.booster_icons.OnBlink -= BlinkIcon;

		if(show_popups) {
			character.boosters.OnDrink -= ShowPopup;
		}
	}

	/// <summary>
	/// Lays out the slots in three passes that share one index: boosters first, then icons from
	/// booster_icons, then clearing the remaining slots up to MAX_ICONS. With 2 boosters and 1
	/// icon, slots 0-1 hold boosters, slot 2 holds the icon, and slots 3-4 are emptied. When
	/// hide_empty_slot is set, only the last filled slot shows its "header", and the "footer"
	/// appears only when something is listed.
	/// </summary>
	public void UpdateIcons()
	{
		var icons = character.booster_icons.GetIcons();
		int index = 0;
		for(; index < character.boosters.boosters.Count && index < MAX_ICONS; ++index) {
			var booster = character.boosters.boosters[index];
			FillIcon(index, booster.item.stock.icon, (uint)booster.stack, booster.GetActiveProgress());

			var item = items[index];
			if(hide_empty_slot) {
				// Marks the last occupied slot, at index boosters + icons - 1: for 2 + 1 - 1, that
				// is slot 2.
				item.root.GetChild("header").SetActive(index == character.boosters.boosters.Count + icons.Count - 1);
			}
			// ShowPopup finds a slot through this reference by matching proto ids.
			item.booster = booster;
			if(show_tooltip) {
				// AddComponentOnce reuses the components across redraws. The tooltip closure
				// captures this booster and marks it owned only when the character is the local
				// player.
				var iir = item.root.AddComponentOnce<InventoryItemRef>();
				iir.item = booster.item;
				iir.icon_info = null;

				var ic = item.root.AddComponentOnce<ItemInfoComponent>();
				ic.onOpened = (wnd) => {
					wnd.item_owned = character == G.self.player;
					wnd.booster = booster;
				};
				ic.enabled = true;
				ic.Refresh();
			}
		}

		var icon_index = 0;
		// Icon slots continue where the boosters stopped, while icon_index starts at 0, so
		// icons[0] fills the first slot after the boosters.
		for(; index < character.boosters.boosters.Count + icons.Count && index < MAX_ICONS; ++index) {
			var item = items[index];

			// Icon slots hold no booster, so ShowPopup's proto-id search passes over them.
			item.booster = null;

			var icon = icons[icon_index];

			icon_index = icon_index + 1;

			if(show_tooltip) {
				var iir = item.root.AddComponentOnce<InventoryItemRef>();
				// The tooltip gets a one-count item built from the icon's item plus the icon info,
				// and always shows it as not owned.
				iir.item = InventoryItem.Make(icon.info.item, 1);
				iir.icon_info = icon.info;
				var ic = item.root.AddComponentOnce<ItemInfoComponent>();
				ic.onOpened = wnd => wnd.item_owned = false;
				ic.enabled = true;
				ic.Refresh();
			}

			if(hide_empty_slot) {
				item.root.GetChild("header").SetActive(index == character.boosters.boosters.Count + icons.Count - 1);
			}

			FillIcon(index, icon.info.icon, icon.counter, icon.progress);
		}

		// Resetting the cached counter to 0 makes Update rewrite the counter label once the slot
		// holds an icon with a non-zero counter again.
		for(; index < MAX_ICONS; ++index) {
			if(hide_empty_slot) {
				items[index].root.SetActive(false);
			}
			items[index].root.GetChild("icon").SetActive(false);
			items[index].root.GetChild("shadow").SetActive(false);
			items[index].root.GetChild("counter").SetActive(false);
			items[index].counter = 0;
			// Disabling the info component stops a tap on an empty slot from opening details for
			// whatever last sat there.
			if(show_tooltip) {
				var ic = items[index].root.GetComponent<ItemInfoComponent>();
				if(ic != null) {
					ic.enabled = false;
				}
				items[index].booster = null;
				items[index].root.GetChild("shadow").GetComponent<UISprite>().fillAmount = 1f;
			}
		}
		if(hide_empty_slot) {
			root.GetChild("footer").SetActive(character.boosters.boosters.Count + icons.Count > 0);
		}
	}

	/// <summary>
	/// Refreshes fill amounts every frame without laying out the slots again, using the same order
	/// as UpdateIcons: boosters in the first slots, icons after them. An icon's counter label is
	/// rewritten only when its value differs from the cached one, and it is hidden at zero. Each
	/// loop is also bounded by items.Count and MAX_ICONS.
	/// </summary>
	public void Update()
	{
		int index = 0;
		for(; index < character.boosters.boosters.Count && index < MAX_ICONS && index < items.Count; ++index) {
			var booster = character.boosters.boosters[index];
			var item = items[index];
			item.shadow.fillAmount = booster.GetActiveProgress();
		}
		var icons = character.booster_icons.GetIcons();
		var icon_index = 0;
		for(index = character.boosters.boosters.Count; index < character.boosters.boosters.Count + icons.Count && index < MAX_ICONS && index < items.Count; ++index) {
			var icon = icons[icon_index];
			icon_index = icon_index + 1;

			var item = items[index];
			item.shadow.fillAmount = icon.progress;
			if(icon.counter != items[index].counter) {
				bool has_counter = icon.counter != 0;
				item.counter = icon.counter;
				item.root.GetChild("counter").SetActive(has_counter);
				if(has_counter) {
					item.root.GetChild("counter").SetText(item.counter.ToString());
				}
			}
		}
	}

	/// <summary>
	/// Activates the slot, sets the atlas icon and sets the shadow fill to progress. The counter
	/// label is shown only when non-zero but its text is written either way. The cached
	/// item.counter is not updated here.
	/// </summary>
	public void FillIcon(int index, ConfAtlasItem icon, uint counter, float progress)
	{
		var item = items[index];
		item.root.SetActive(true);
		UI.SetAtlasIcon(item.root.GetChild("icon"), icon);

		item.root.GetChild("counter").SetActive(counter != 0);
		item.root.GetChild("counter").SetText(counter.ToString());

		item.root.GetChild("icon").SetActive(true);
		item.shadow.gameObject.SetActive(true);
		item.shadow.fillAmount = progress;
	}

	private GameObject root;

	/// <summary>
	/// Per-slot state: index is zero-based, booster is set for booster slots, counter caches the
	/// last icon counter Update drew, and popup holds the running popup coroutine or null.
	/// </summary>
	private class BoosterItem
	{
		public GameObject root;
		public int index;
		public Booster booster;
		public UISprite shadow;
		public uint counter;
		public Coroutine popup;
	}

	private bool hide_empty_slot;
	private bool show_tooltip;
	private bool show_popups;
	private Character character;
	/// <summary>
	/// The number of frame children the constructor looks up, and the cap on every slot loop.
	/// </summary>
	static readonly int MAX_ICONS = 5;
	static readonly float TWEEN_TIME = 0.25f;

	List<BoosterItem> items = new List<BoosterItem>();
}

/******************************************************************************/
public class BoosterPanel : UIWindow<BoosterPanel>
{
	/// <summary>
	/// Created in Start, so it is null if the window is released before Start runs.
	/// </summary>
	public EmbededBoosterPanel ebp;

	public static readonly string[] PREFABS = new string[] {"booster_menu"};
	/// <summary>
	/// Both fields are static and shared. counter is the number of outstanding Push calls, and
	/// visible records whether Push opened the window.
	/// </summary>
	private static int counter = 0;
	private static bool visible = false;

	/// <summary>
	/// Anchors all four widget edges to the UI root, so the window spans the screen.
	/// </summary>
	void Awake()
	{
		gameObject.SetActive(true);
		var widget = GetComponent<UIWidget>();
		widget.topAnchor.target = UI.root.transform;
		widget.bottomAnchor.target = UI.root.transform;
		widget.leftAnchor.target = UI.root.transform;
		widget.rightAnchor.target = UI.root.transform;
		widget.ResetAnchors();
	}

	public void Start()
	{
		// Panel for the local player with default options: empty slots hidden, no tooltips and no
		// popups.
		ebp = new EmbededBoosterPanel(GetChild("booster_list_compact"), G.self.player);
	}

	public override void OnRelease()
	{
		// Closed before its Start (a travel in the frames after the HUD pushed it), it has no list.
		if (ebp != null)
			ebp.Destruct();
	}

	public void Update()
	{
		ebp.Update();
	}

	/// <summary>
	/// The window opens on the first Push and closes only when Pop brings the count back to zero.
	/// Pop at zero leaves the count at zero. For example, Push, Push, Pop keeps the window open,
	/// and a second Pop closes it.
	/// </summary>
	public static void Push()
	{
		counter++;
		if (counter > 0 && !visible) {
			UI.Open<BoosterPanel>();
			visible = true;
		}
	}

	public static void Pop()
	{
		if (counter > 0) {
			counter--;
		}
		if (visible && counter == 0) {
			UI.Close<BoosterPanel>();
			visible = false;
		}
	}

	/// <summary>
	/// Toggles only the booster list inside an open panel. It does nothing when no panel is open
	/// and leaves the Push count untouched.
	/// </summary>
	public static void SetVisible(bool state)
	{
		var bp = UI.Find<BoosterPanel>();
		if (bp) {
			bp.GetChild("booster_list_compact").SetActive(state);
		}
	}
}

/******************************************************************************/
public class BoosterIconInfoUI : ItemInfoUI
{
	/// <summary>
	/// Set before Start, which reads its title, icon and description.
	/// </summary>
	public ConfBoosterIconInfo icon_info;
	
	public static readonly string[] PREFABS = new string[] {"potion_info"};


	public static void Register()
	{
		UI.Register<BoosterIconInfoUI>();
	}

	/// <summary>
	/// Tries each category in order and stops at the first one that maps to a sprite. SetClassIcon
	/// hides the class icon for unmapped categories, so the icon stays visible only if some
	/// category matched.
	/// </summary>
	bool SetItemClassIcon(ProtoItem proto)
	{
		var categories = proto.categories;
		for(var i = 0; i < categories.Count; ++i) {
			if(SetClassIcon(categories[i])) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Only the magic, melee and ranged weapon categories have class sprites.
	/// </summary>
	bool SetClassIcon(EnumEquipmentCategory cat)
	{
		var ic = GetChild("window/header/class_icon");
		ic.SetActive(true);
		var sprite = ic.GetComponent<UISprite>();

		switch(cat) {
		case EnumEquipmentCategory.WEAPON_MAGIC:sprite.spriteName = "staffs"; return true;
		case EnumEquipmentCategory.WEAPON_MELEE: sprite.spriteName = "meele"; return true;
		case EnumEquipmentCategory.WEAPON_RANGED: sprite.spriteName = "bows_icon"; return true;
		default:
			ic.SetActive(false);
			return false;
		}
	}

	/// <summary>
	/// Takes the class icon from the first set member whose proto exists and maps to a sprite.
	/// Members whose proto is missing are skipped.
	/// </summary>
	bool SetEquipSetIcon(ProtoEquipSet proto)
	{
		for(var i = 0; i < proto.items.Count; ++i) {
			var item_proto = G.conf.Get<ProtoItem>(proto.items[i]);
			if(item_proto == null) {
				continue;
			}
			if(SetItemClassIcon(item_proto)) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// An equipment set shows its set name as the effect origin and a class icon taken from its
	/// members. Any other item shows its stock icon on a quality background and its own class icon.
	/// Title, icon and description then come from icon_info, and the action buttons are hidden.
	/// </summary>
	public void Start()
	{
		Init();

		body = GetChild("window").GetComponent<UIWidget>();

		GetChild("window/header/class_icon").SetActive(false);
		var ci = GetChild("window/content_info");
		ci.GetChild("evasion").SetActive(false);

		var es = this.item.conf as ProtoEquipSet;
		if(es != null) {
			ci.GetChild("set_effect").SetActive(true);
			ci.GetChild("effect_given").SetActive(false);
			ci.GetChild("set_effect/txt_effect").SetTextLocalized("Effect Origin");
			RegularItemInfoUI.SetNameForEquipmentSet(ci.GetChild("set_effect"), es);
			SetEquipSetIcon(es);

		} else {
			ci.GetChild("set_effect").SetActive(false);
			ci.GetChild("effect_given").SetActive(true);
			SetAtlasIcon(ci.GetChild("effect_given/effect_icon"), item.stock.icon);
			SetAtlasIcon(ci.GetChild("effect_given/effect_bgr"), UI.GetItemIconAtlas(UI.GetQuality(item.stock), false));
			ci.GetChild("effect_given/txt_effect_given").SetTextLocalized("Effect Origin");

			if(this.item.proto != null) {
				SetItemClassIcon(this.item.proto);
			}
		}

		ci.GetChild("effect_lasts").SetActive(false);

		var txt_boost = GetChildRecursive("txt_potion");
		txt_boost.SetText(icon_info.title);

		SetAtlasIcon(ci.GetChild("item_icon"), icon_info.icon);
		ci.GetChild("txt_description").SetText(icon_info.description);

		var label = ci.GetChild("txt_description").GetComponent<UILabel>();

		// The label is measured after its text is set, so the bounds cover the description.
		var ltb = label.CalculateBounds();

		GetChildRecursive("content_info").SetActive(true);
		GetChildRecursive("content").SetActive(false);

		GetChild("window/body/drop_btn").SetActive(false);
		GetChild("window/body/equip_btn").SetActive(false);

		// The body is 120 plus the description height, so a 60-high label gives 180; this height
		// is then used to keep the window on screen.
		int h = 120 + (int)ltb.size.y;
		GetChild("window").GetChild("body").GetComponent<UIWidget>().height = h;

		PlaceWindowWithinScreenBounds(h);
	}
}

/******************************************************************************/
public class BoosterExpiredUI : UIWindow<BoosterExpiredUI>
{
	/// <summary>
	/// Set by whoever opens the window, before Start.
	/// </summary>
	public List<Booster> expired_boosters;

	public static readonly string[] PREFABS = new string[] { "potions_expired" };
	/// <summary>
	/// Total renewal price in gems, computed once in Start, shown on both buy buttons and charged
	/// by whichever path the player takes.
	/// </summary>
	uint cost;

	void Start()
	{
		UI.MarkExclusive(this);
		UI.MarkAsFloater(this);

		GetChild("expived").SetActive(true);
		GetChild("store").SetActive(false);
		var expired = GetChild("expived");
		GetChild("txt_title").SetTextLocalized("Boosters Expired");
		expired.GetChild("txt_description").SetTextLocalized("Unless used up in battle, boosters expire 24 hours after activation. Renew all expired boosters?");
		expired.GetChild("buy_btn/txt_renew").SetTextLocalized("Renew");
		expired.GetChild("cancel_btn/txt_cancel").SetTextLocalized("Cancel");
		expired.GetChild("scroll_view").SetActive(false);

		MakeButton("close_btn", CloseSelf);
		MakeButton("expived/cancel_btn", CloseSelf);
		MakeButton("expived/buy_btn", OnRenew);
		MakeButton("store/buy_btn", OnToInventory);
		MakeButton("store/cancel_btn", OnCancelToInventory);

		GetChild("store/buy_btn/txt_renew").SetTextLocalized("Store");
		GetChild("store/cancel_btn/txt_cancel").SetTextLocalized("Cancel");

		cost = CalcRenewCost();
		expired.GetChild("buy_btn/txt_price").SetText(cost.ToString());
		GetChild("store/buy_btn/txt_price").SetText(cost.ToString());

		HideBoosters();
		for(int i = 0; i < expired_boosters.Count; ++i) {
			FillBooster(i);
		}
	}

	void HideBoosters()
	{
		for(int i = 0; i < Boosters.MAX_BOOSTERS_COUNT; ++i) {
			GetChild("expived/booster" + (i + 1)).SetActive(false);
		}
	}

	/// <summary>
	/// Centers short lists. A single booster goes to "booster2", while two boosters go to
	/// "booster1" and "booster3". Otherwise index i goes to "booster" + (i+1).
	/// </summary>
	void FillBooster(int index)
	{
		int bi = index;
		if(expired_boosters.Count == 1) {
			bi = 1;
		} else if(expired_boosters.Count == 2 && index == 1) {
			bi = 2;
		}

		var go_booster = GetChild("expived/booster" + (bi + 1));
		var booster = expired_boosters[index];
		go_booster.SetActive(true);
		SetAtlasIcon(go_booster.GetChild("icon"), booster.proto.icon);
		go_booster.GetChild("txt_amount").SetTextLocalized(booster.stack.ToString());
	}

	/// <summary>
	/// Spends gems inside a stats event. Only if Spend succeeds are the boosters dropped to the
	/// player's inventory as items, the event committed and the window closed.
	/// </summary>
	void OnToInventory(GameObject btn)
	{
		NStats.EventBegin("booster/renew");
		if(Economics.Spend(EnumEventContext.RENEW_BOOSTERS, EnumStock.GEMS, cost)) {
			RenewBoostersToInventory();
			NStats.EventCommit();
			CloseSelf();
		}
	}

	void OnCancelToInventory(GameObject btn)
	{
		GetChild("expived").SetActive(true);
		GetChild("store").SetActive(false);
	}

	/// <summary>
	/// When renewing would exceed the active booster limit, it switches to the "store" panel, which
	/// offers to put the boosters in the inventory, and charges nothing. Otherwise it charges and
	/// reactivates every expired booster.
	/// </summary>
	void OnRenew(GameObject btn)
	{
		if (!CanRenewBoosters()) {
			GetChild("expived").SetActive(false);
			GetChild("store").SetActive(true);
			GetChild("store/txt_description").SetText(string.Format("All boosters can not be used right now because you already have {0} active boosters at the moment.\nWould you like to store these boosters in inventory instead?", G.self.player.boosters.boosters.Count));

			return;
		}
		NStats.EventBegin("booster/renew");
		if(Economics.Spend(EnumEventContext.RENEW_BOOSTERS, EnumStock.GEMS, cost)) {
			RenewBoosters();
			NStats.EventCommit();
			CloseSelf();
		}
	}

	/// <summary>
	/// If the limit were 5, then 3 active plus 2 expired is allowed, while 3 active plus 3 expired
	/// is not.
	/// </summary>
	bool CanRenewBoosters()
	{
		return (expired_boosters.Count + G.self.player.boosters.boosters.Count <= Boosters.MAX_BOOSTERS_COUNT);
	}

	void RenewBoostersToInventory()
	{
		for(int i = 0; i < expired_boosters.Count; ++i) {
			var booster = expired_boosters[i];
			var item = booster.item;
			// The new item keeps the booster's proto and uses its stack as the count.
			var new_item = InventoryItem.Make(item.proto_id, (uint)booster.stack);
			Loot.DropCollectFromUI(G.self.player.transform.position, new_item, G.self.player.inventory);
		}
	}

	void RenewBoosters()
	{
		for(int i = 0; i < expired_boosters.Count; ++i) {
			var booster = expired_boosters[i];
			booster.Renew();
			G.self.player.boosters.AddRenewedBooster(booster);
		}
	}

	/// <summary>
	/// Sums the per-booster float costs and rounds up once at the end: 1.2 + 1.3 = 2.5 becomes 3.
	/// </summary>
	uint CalcRenewCost()
	{
		float cost = 0f;
		for(int i = 0; i < expired_boosters.Count; ++i) {
			var booster = expired_boosters[i];
			cost += booster.CalcRenewCost();
		}
		return (uint)Mathf.Ceil(cost);
	}
}

/******************************************************************************/
public class EffectDismissUI : UIWindow<EffectDismissUI>
{
	/// <summary>
	/// Both fields are set by the opener before Start.
	/// </summary>
	public Booster booster;
	public Character player;

	public static readonly string[] PREFABS = new string[] { "effect_dismiss" };

	void Start()
	{
		UI.MarkAsFloater(this);
		UI.MarkExclusive(this);

		GetChild("txt_description").SetTextLocalized("Dismissing will remove this booster's effect! Are you sure?");
		SetAtlasIcon(GetChild("icon"), booster.item.stock.icon);

		var btn = GetChild("cancel_btn");
		btn.GetChild("txt_cancel").SetTextLocalized("Cancel");
		MakeButton(btn, CloseSelf);

		MakeButton(GetChild("close_btn"), CloseSelf);

		var dbtn = GetChild("dismiss_btn");
		dbtn.GetChild("txt_dismiss").SetTextLocalized("Dismiss");
		MakeButton(dbtn, OnDismiss);
	}

	/// <summary>
	/// Removes the effect through the player's equipment, resyncs an open EquipmentUI so it shows
	/// the change, then closes.
	/// </summary>
	void OnDismiss(GameObject w)
	{
		player.equipment.DismissBooster(booster.proto);
		var ev = UI.Find<EquipmentUI>();
		if (ev != null) {
			ev.ev.SyncPlayer(player);
			ev.ev.RefreshEquipment();
		}
		UI.Close(this);
	}
}

/******************************************************************************/
public class BossBeginsUI : UIWindow<BossBeginsUI>
{
	/// <summary>
	/// Seconds the banner stays up before it hands over to the health bar.
	/// </summary>
	float ttl = 3.0f;

	public static readonly string[] PREFABS = new string[] { "boss_fight_screen" };

	/// <summary>
	/// Uses the first unit flagged is_boss. A boss with a Character component gets its name and a
	/// challenge line. Otherwise the window shows a generic title and the boss proto's name.
	/// </summary>
	void Start()
	{
		Unit boss = null;
		for (var i = 0; i < G.self.units.Count; i++) {
			var u = G.self.units[i];
			if (u.is_boss) {
				boss = u;
				break;
			}
		}

		var character = boss.gameObject.GetComponent<Character>();
		var name = (character != null) ? character.name : L.T("Boss Battle!");
		var sname = (character != null) ? L.T("Challenge this player to open the chest") : boss.proto.name;

		GetChild("txt_boss_fight").GetComponent<UILabel>().text = name;
		GetChild("txt_boss_name").GetComponent<UILabel>().text = sname;
	}

	/// <summary>
	/// Counts ttl down each frame, and at zero swaps this banner for BossHealthUI.
	/// </summary>
	public void Update()
	{
		ttl -= Time.deltaTime;
		if (ttl <= 0f) {
			UI.Close(this);
			UI.Open<BossHealthUI>();
		}
	}
}

public class BossHealthUI : UIWindow<BossHealthUI>
{
	public static readonly string[] PREFABS = new string[] { "boss_health_bar" };

	Unit boss;
	UISprite progress;

	void Start()
	{
		boss = FindBoss();

		string s = boss.proto.name;

		var character = boss.gameObject.GetComponent<Character>();
		if(character != null) {
			s = character.name;
		}

		GetChild("health_bar/txt_boss_name").GetComponent<UILabel>().text = s;
		progress = GetChild("health_bar").GetChild("health_progress").GetComponent<UISprite>();
	}

	/// <summary>
	/// Searches from the end of the unit list, so with several bosses it returns the last one
	/// flagged.
	/// </summary>
	Unit FindBoss()
	{
		var cnt = G.self.units.Count;
		while (cnt-- > 0) {
			var unit = G.self.units[cnt];
			if (unit.is_boss) {
				return unit;
			}
		}

		return null;
	}

	/// <summary>
	/// Closes once the boss is gone or no longer interactive. Otherwise the bar tracks the boss's
	/// HP percent.
	/// </summary>
	void Update()
	{
		if (boss == null || !boss.is_interactive) {
			UI.Close(this);
			return;
		}

		progress.fillAmount = boss.combat.GetHPPercent();
	}
}
}
