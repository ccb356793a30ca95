/*
 * Popup shown when keystones are short for a dungeon. It offers to earn them or to buy them with
 * gems. The caller sets keystone, amount and both callbacks before Start runs. Start then derives
 * the region and gem price, fills the texts and wires the buttons. A buy spends gems, grants the
 * keystones, commits a stats event and then calls onPlayAfterKeystonesExchanged.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class KeystonesNeedUI : UIWindow<KeystonesNeedUI> {
	public static readonly string[] PREFABS = new[] {
		"ticket_need_window",
	};

	public ProtoKeystone keystone;
	public ObscuredUInt amount;

	public delegate void PlayAfterKeystonesExchangedCb();
	public TreasureSearchInfoUI.HighlightKeystonesEarnCb onHighlightKeystonesEarn;
	public PlayAfterKeystonesExchangedCb onPlayAfterKeystonesExchanged;

	ObscuredUInt price_in_gems;
	private ProtoWorldRegion region;
	string buy_event;

	void Start() {
		region = G.conf.Get<ProtoWorldRegion>(keystone.region);

		UI.MarkAsFloater(this);
		UI.MarkExclusive(this);

		MakeButton("close_btn", CloseSelf);

		GetChild("cancel_btn/txt_cancel").SetText(L.T("Earn"));
		GetChild("buy_btn/txt_buy").SetText(L.T("Buy"));
		// Total price is the amount times the per-keystone price; for example, 3 keystones at 20
		// gems each gives 60.
		price_in_gems = (ObscuredUInt)(amount * keystone.price_in_gems);
		GetChild("buy_btn/txt_price").SetText(price_in_gems.ToString());

		SetAtlasIcon(GetChild("runestone_needed/icon"), keystone.small_icon);
		GetChild("runestone_needed/txt_amount").SetText(amount.ToString());

		MakeButton("cancel_btn", OnEarn);
		MakeButton("buy_btn", OnBuy);

		GetChild("txt_title").SetText(L.T("Not enough keystones"));
		var descr = L.P("You need {0} keystone to enter the dungeon.", "You need {0} keystones to enter the dungeon.", amount)
			+ " " + L.T("Earn keystones by defeating bosses in the {0} or buy instantly with diamonds.", region.name);
		GetChild("txt_description").SetText(descr);

		// Only the last segment of strid names the event; for example, "x/y/z" gives
		// "/dungeon/buy_keystones/z".
		var parts = keystone.strid.Split('/');
		buy_event = "/dungeon/buy_keystones/" + parts[parts.Length-1];
	}

	void OnEarn(GameObject btn) {
		CloseSelf(null);
		// The window closes first, then the caller is told which region to highlight; this
		// callback must be assigned.
		this.onHighlightKeystonesEarn(region);
	}

	void OnBuy(GameObject btn) {
		// The event is begun before the spend, and it is committed only when the spend succeeds.
		NStats.EventBegin(buy_event);
		// If Spend returns false, the window stays open and no keystones are granted.
		if (Economics.Spend(EnumEventContext.DUNGEON_KEYSTONES_EXCHANGE, EnumStock.GEMS, price_in_gems)) {
			CloseSelf(null);
			Economics.Reward(EnumEventContext.DUNGEON_KEYSTONES_EXCHANGE, keystone.id, amount);
			NStats.EventCommit();
			onPlayAfterKeystonesExchanged();
		}
	}
}

} // namespace
