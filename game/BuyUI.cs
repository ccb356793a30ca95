/*
 * Shows "buy with diamonds" confirmation windows. Each subclass's static Show works out the gem
 * price and opens the window through UI.Open, filling price, onBuy and the optional follow-up
 * callback inside the open callback. Start then lays out the shared prefab. Pressing the buy
 * button runs onBuy with the stored price, and only when it returns true does the follow-up run
 * and the window close. Gold purchases carry a static stats context that is cleared after a
 * successful buy or on release, and the inventory window ignores new Show calls while one open is
 * still pending.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

namespace game {
/// <summary>
/// Base of the "buy with diamonds" confirmations (gold, mana, evolvers, slots, rating, inventory
/// expansion). The opener sets price and onBuy; the buy button calls onBuy(price), and when it
/// succeeds userOnBuy runs and the window closes. They share prefabs, so they are opened by type
/// and not registered.
/// </summary>
public class BuyUI : UIWindowBase
{
	/// <summary>
	/// Returning false means the purchase did not happen: the window stays open and userOnBuy is
	/// skipped.
	/// </summary>
	public delegate bool BuyCb(uint price);
	public delegate void UserBuyCb();

	public uint price;
	public BuyCb onBuy;
	public UserBuyCb userOnBuy;

	/// <summary>
	/// Call from Start, after the opener has set price, because the price label is written only
	/// once here. The cancel button is wired only when the prefab has one.
	/// </summary>
	protected void Init(string buy_btn)
	{
		UI.MarkAsFloater(this);
		UI.MarkExclusive(this);
		MakeButton("close_btn", CloseSelf);
		var cancel = FindChild("cancel_btn");
		if (cancel != null)
			MakeButton(cancel, CloseSelf);
		var btn = MakeButton(buy_btn, OnBuy);
		var txt_price = btn.FindChild("txt_price");
		if (txt_price != null)
			txt_price.SetText(price.ToString());
	}

	void OnBuy(GameObject btn)
	{
		// With no onBuy set, a click counts as success: userOnBuy runs and the window closes
		// without anything being spent.
		if (onBuy != null && !onBuy(price))
			return;
		if (userOnBuy != null)
			userOnBuy();
		UI.Close(this);
	}
}

public class GoldBuyUI : BuyUI
{
	public static readonly string[] PREFABS = new string[]{"gold_need_window"};
	public ObscuredUInt gold_to_buy;

	/// <summary>
	/// Static, so it is shared by every GoldBuyUI. Callers set it before Show to name the stats
	/// event, and null falls back to "buy_gold_generic".
	/// </summary>
	static string nstats_context = null;

	void Start()
	{
		Init("buy_btn");
		GetChild("get_btn").SetActive(false);
		GetChild("txt_description").GetComponent<UILabel>().text = L.T("Not enough gold. Buy more with diamonds?");
		UILabel txt_amount = GetChild("txt_amount").GetComponent<UILabel>();
		txt_amount.text = gold_to_buy.ToString();
	}

	public static void SetStatsContext(string context)
	{
		nstats_context = context;
	}
	public static void RemoveStatsContext()
	{
		nstats_context = null;
	}

	bool DoBuyGold(uint price)
	{
		// A failed spend returns before EventCommit and before the context is cleared, so a retry
		// in the same window begins the event again under the same context.
		if (nstats_context != null)
			NStats.EventBegin(nstats_context);
		else
			NStats.EventBegin("buy_gold_generic");
		if(!Economics.Spend(EnumEventContext.BUY_GOLD, EnumStock.GEMS, price))
			return false;
		Economics.Reward(EnumEventContext.BUY_GOLD, EnumStock.GOLD, (uint)gold_to_buy);
		NStats.EventCommit();
		RemoveStatsContext();
		return true;
	}
	/// <summary>
	/// Clearing here stops a context set for this window from labelling a gold purchase opened
	/// later.
	/// </summary>
	public override void OnRelease()
	{
		RemoveStatsContext();
		base.OnRelease();
	}
	public static void Show(uint gold_to_buy, BuyUI.UserBuyCb on_purchase=null)
	{
		// The price is fixed when the window opens, so the label and the amount charged both match
		// the requested gold amount.
		uint price = CostCalc.GetGemsToBuyGold(gold_to_buy);
		UI.Open<GoldBuyUI>(delegate(GoldBuyUI wnd){
			wnd.price = price;
			// Bound to this window instance, so DoBuyGold reads this window's gold_to_buy.
			wnd.onBuy = wnd.DoBuyGold;
			wnd.gold_to_buy = gold_to_buy;
			wnd.userOnBuy = on_purchase;
		});
	}
}


public class ManaBuyUI : BuyUI
{
	public static readonly string[] PREFABS = new string[]{"gold_need_window"};
	public ObscuredUInt mana_to_buy;

	void Start()
	{
		Init("buy_btn");
		GetChild("get_btn").SetActive(false);
		// Reuses the gold prefab: the gold amount label is hidden and the mana label is shown in
		// its place.
		GetChild("txt_amount").SetActive(false);
		GameObject txt_mana_amount = GetChild("txt_mana_amount");
		txt_mana_amount.SetActive(true);
		txt_mana_amount.SetText(mana_to_buy.ToString());
		GetChild("txt_description").SetText(L.T("Not enough mana. Buy more with diamonds?"));
		// Swaps the gold icon for the mana sprite and sets its size.
		UISprite icon = GetChild("gold_icon").GetComponent<UISprite>();
		icon.spriteName = "mana_icon";
		icon.width = 93;
		icon.height = 97;
	}

	bool DoBuyMana(uint price)
	{
		// Uses a fixed event name; there is no caller-supplied context as with gold.
		NStats.EventBegin("enchant/buy_mana");
		if(!Economics.Spend(EnumEventContext.BUY_MANA, EnumStock.GEMS, price))
			return false;
		Economics.Reward(EnumEventContext.BUY_MANA, EnumStock.MANA, (uint)mana_to_buy);
		NStats.EventCommit();
		return true;
	}
	public static void Show(uint mana_to_buy, BuyUI.UserBuyCb on_purchase=null)
	{
		uint price = CostCalc.GetGemsToBuyMana(mana_to_buy);
		UI.Open<ManaBuyUI>(delegate(ManaBuyUI wnd){
			wnd.price = price;
			wnd.onBuy = wnd.DoBuyMana;
			wnd.mana_to_buy = mana_to_buy;
			wnd.userOnBuy = on_purchase;
		});
	}
}


public class EvolverBuyUI: BuyUI
{
	public static readonly string[] PREFABS = new string[]{"gold_need_window"};
	public uint proto_id;
	public ObscuredUInt amount_to_buy;
	public ProtoResource evolver;

	void Start()
	{
		Init("buy_btn");
		GetChild("get_btn").SetActive(false);
		GetChild("txt_amount").SetActive(false);
		GetChild("level").SetActive(false);
		// Gem evolvers show the amount on the level label, in the text style Loot picks for that
		// evolver. Any other resource uses the mana amount label.
		if(evolver is ProtoGemEvolver)
		{
			EnumFTextStyle ftp = Loot.ChooseFtextStyle(evolver as ProtoGemEvolver);
			UILabel lvl = game.FText.SelectChildLabel(GetChild("level").transform, ftp);
			GetChild("level").SetActive(true);
			lvl.text = amount_to_buy.ToString();
		}
		else
		{
			GameObject txt_mana_amount = GetChild("txt_mana_amount");
			txt_mana_amount.SetActive(true);
			txt_mana_amount.SetText(amount_to_buy.ToString());
		}
		GetChild("txt_description").SetText(string.Format(L.T("Not enough {0}. Buy more with diamonds?"), evolver.name));
		SetAtlasIcon(GetChild("gold_icon"), evolver.icon);
		UISprite icon = GetChild("buy_btn/gem_icon").GetComponent<UISprite>();
		icon.spriteName = "gem_icon";
	}

	bool DoBuyResource(uint price)
	{
		NStats.EventBegin("evolve/buy_evolver");
		if(!Economics.Spend(EnumEventContext.BUY_EVOLVER, EnumStock.GEMS, price))
			return false;
		// Unlike gold and mana, the bought resource is not granted through Economics.Reward. It is
		// made into an inventory item and dropped, from a point offset from the icon, for
		// collection into the player's inventory.
		var inv = InventoryItem.Make(proto_id, (uint)amount_to_buy);
		Vector3 world_pos = GetChild("gold_icon").transform.TestLocalTranslate(-40, 15, 0);
		Loot.DropCollectFromUI(UI.GetGroundPosition(world_pos),
				inv, G.self.player.inventory);
		NStats.EventCommit();
		return true;
	}
	public static void Show(uint resource_proto_id, uint amount_to_buy, BuyUI.UserBuyCb on_purchase=null)
	{
		ProtoResource evolver = G.conf.Get<ProtoResource>(resource_proto_id);
		uint price = CostCalc.GetAbilityEvolveResourceGemsPrice(resource_proto_id, amount_to_buy);
		UI.Open<EvolverBuyUI>(delegate(EvolverBuyUI wnd){
				wnd.evolver = evolver;
				wnd.price = price;
				wnd.onBuy = wnd.DoBuyResource;
				wnd.amount_to_buy = amount_to_buy;
				wnd.proto_id = resource_proto_id;
				wnd.userOnBuy = on_purchase;
		});
	}
}


public class ExpandInventoryUI : BuyUI
{
	public enum Type
	{
		INVENTORY,
		CHEST,
		CANT_UNEQUIP,
		CANT_EQUIP
	}
	/// <summary>
	/// Set when Show starts an open and cleared in the open callback, so further Show calls made
	/// before the window is set up are ignored.
	/// </summary>
	static bool is_loading = false;

	public static readonly string[] PREFABS = new string[]{"equipment_expand_window"};
	private Type type = Type.INVENTORY;

	void Start()
	{
		Init("upgrade_btn");
		GetChild("upgrade_btn/txt_buy").GetComponent<UILabel>().text = L.T("Expand");

		bool cant_expand = false;
		// Chest windows skip this check. For the other types, when no inventory upgrades remain,
		// the expand button is hidden and the cancel button is moved to the centre. The INVENTORY
		// text then changes to a plain "not enough space" message.
		if (type != Type.CHEST && G.self.player.inventory.UpgradeSlotsCount() <= 0) {
			cant_expand = true;
			GetChild("upgrade_btn").SetActive(false);
			var cancel_btn = GetChild ("cancel_btn");
			cancel_btn.transform.localPosition = new Vector3 (0, cancel_btn.transform.localPosition.y, 0);
		}

		UI.CloseItemInfo ();

		UILabel txt_description = GetChild("txt_description").GetComponent<UILabel>();
		if (type == Type.CANT_EQUIP) {
			txt_description.text = L.T ("You cannot equip this item. Not enough space in the inventory to store unequipped items.");
		} else if (type == Type.CANT_UNEQUIP) {
			txt_description.text = L.T ("Not enough space in the inventory to store unequipped items.");
		} else if (type == Type.CHEST) {
			txt_description.text = L.T ("Are you sure you want to expand storage for {0} diamonds?", price);
		} else {
			txt_description.text = !cant_expand ? L.T ("Are you sure you want to expand your inventory for {0} diamonds?"
					, price)
				: L.T ("Not enough space in the inventory");
		}

	}

	public static void Show(BuyUI.BuyCb onBuy, uint price, Type type = Type.INVENTORY)
	{
		if (is_loading)
			return;
		is_loading = true;
		UI.Open<ExpandInventoryUI>(delegate(ExpandInventoryUI wnd)
		{
			wnd.onBuy = onBuy;
			wnd.price = price;
			wnd.type = type;
			is_loading = false;
		});
	}

	static bool UpgradePlayerInventory(uint price)
	{
		if (!Economics.Spend(EnumEventContext.UPGRADE_INV, EnumStock.GEMS, price))
			return false;
		// When the equipment window is open, the upgrade goes through its inventory view's
		// inventory. Otherwise the player's inventory is upgraded directly.
		EquipmentUI ev = UI.Find<EquipmentUI>();
		if(ev != null)
			ev.ev.inv_view.inv.UpgradeSlots();
		else
			G.self.player.inventory.UpgradeSlots();
		return true;
	}
	public static void Show(Type type)
	{
		// The price is 0 when no upgrades remain. Start hides the expand button in that case,
		// except for CHEST.
		uint price = G.self.player.inventory.UpgradeSlotsCount() <= 0 ? 0 :
			G.self.player.inventory.GetUpgradeCost();
		// CHEST callers that need a different purchase use the other overload and pass their own
		// callback.
		Show(UpgradePlayerInventory, price, type);
	}
}

} // ns game
