using System.Collections.Generic;
using game;
using GameServer;
using UnityEngine;
using Xunit;

// The premium-currency jobs in the booted game (GameWorld): the bank and its store purchases,
// special offers, rewarded video and offerwall, and the server's pending rewards.
public class MoneyJobsTests
{
	/// <summary>
	/// Runs before every test. The tests share one booted game, so windows and dropped gold another
	/// test left behind are cleared first.
	/// </summary>
	public MoneyJobsTests()
	{
		GameWorld.Ensure();
		// Windows an earlier test left open (the popups share the resource dialogs' prefab).
		UI.Close<BillingSuccessUI>();
		while(UI.Find("gold_need_window") != null)
			UI.Close(UI.Find("gold_need_window"));
		// Gold an earlier test dropped reaches the bag first.
		GameWorld.Frames(600, () => !G.self.loots.Exists(l => l.item.proto_id == (uint)EnumStock.GOLD));
	}

	static void Open<T>() where T : UIWindowBase
	{
		// Closes the window first, so Shown waits for a fresh window rather than one left open.
		UI.Close<T>();
		UI.Open<T>();
		Shown<T>();
	}

	// The window open, past its Start.
	static T Shown<T>() where T : UIWindowBase
	{
		GameWorld.FramesUntil(120, () => UI.Find<T>() != null);
		// A few frames more, so Start has run and the labels are filled.
		for(int i = 0; i < 3; i++)
			EngineLoop.Frame();
		return UI.Find<T>();
	}

	// The active object under the window whose label child reads text.
	static GameObject Labelled(UIWindowBase w, string text)
	{
		// Hidden copies can carry the same text, so only active labels count. The parent is
		// returned because the label sits under the clickable object.
		foreach(UILabel l in w.GetComponentsInChildren<UILabel>())
			if(l.text == text && l.gameObject.activeInHierarchy)
				return l.transform.parent.gameObject;
		return null;
	}

	static uint Gems()
	{
		return G.self.player.inventory.GetTotalGems();
	}

	static Player Me()
	{
		lock(GameWorld.host.state)
			return GameWorld.host.state.ByTicket(G.RPC_TICKET);
	}

	[Fact]
	public void BankPurchaseRegistersWithTheServerAndCreditsDiamondsOnlyWhenPaid()
	{
		// Waits until Billing reports a valid user currency before any price is read.
		GameWorld.FramesUntil(300, Billing.UserCurrencyIsValid);
		// Short of diamonds: the packs are offered, and More opens the bank.
		Assert.False(Economics.Spend(EnumEventContext.BUY_STOCK, EnumStock.GEMS, Gems() + 7));
		// Asking for 7 more than the player holds makes the spend fail, with a shortfall of 7 for
		// the description.
		NoMoneyUI lack = Shown<NoMoneyUI>();
		Assert.StartsWith("You need 7 more diamonds", Text(lack.gameObject, "txt_description"));
		Assert.Equal("240 diamonds", Text(lack.gameObject, "item2/txt_item_name"));
		Labelled(lack, "More").SendMessage("OnClick");
		GameObject pack = Labelled(Shown<BillingGemsUI>(), "20 diamonds");
		Assert.Null(UI.Find<NoMoneyUI>());
		Assert.Equal("$1", pack.GetChild("txt_item_price").GetComponent<UILabel>().text);
		uint gems = Gems();
		int registered = Me().iap_payloads.Count;

		// The store answers unpaid: the purchase is registered, nothing arrives.
		pack.GetChild("item_buy_bgr").SendMessage("OnClick");
		// Waits for one more registered payload and for the preloader to go, then 30 frames for a
		// late credit to show.
		GameWorld.FramesUntil(120, () => Me().iap_payloads.Count > registered && MNP.preloader == null);
		for(int i = 0; i < 30; i++)
			EngineLoop.Frame();
		Assert.Equal(gems, Gems());
		Assert.Null(UI.Find<BillingSuccessUI>());

		// Paid: the server checks the receipt once and the diamonds arrive.
		AndroidInAppPurchaseManager.ApprovePurchase("gems_1");
		pack.GetChild("item_buy_bgr").SendMessage("OnClick");
		GameWorld.FramesUntil(300, () => UI.Find<BillingSuccessUI>() != null);
		// The "20 diamonds" pack adds exactly 20.
		Assert.Equal(gems + 20, Gems());
		// Recorded as complete (status 0) for the saved world.
		var saved = new List<DataClientBilling>();
		Billing.Save(ref saved);
		Assert.Contains(saved, b => b.sku == "gems_1" && b.gold == 20 && b.status == 0);
		UI.Close<BillingSuccessUI>();
		UI.Close<BillingGemsUI>();
	}

	static string Text(GameObject go, string child)
	{
		return go.GetChild(child).GetComponent<UILabel>().text;
	}

	[Fact]
	public void StarterPackSwitchedOnLeadsTheOffersAndIsBoughtWithEveryReward()
	{
		GameWorld.FramesUntil(300, Billing.UserCurrencyIsValid);
		UI.Close<DebugUI>();
		GameWorld.Press(GameWorld.Hud(true).GetChild("btn_debug"));
		Labelled(Shown<DebugUI>(), "Starter Pack").SendMessage("OnClick");
		StarterPackUI w = Shown<StarterPackUI>();
		UI.Close<DebugUI>();
		Assert.Equal("Starter pack", Text(w.gameObject, "txt_window_title"));
		// It counts down the hours left to its end date, not an expired "00:00".
		Assert.Matches(@"^\d+:\d\d:\d\d$", Text(w.gameObject, "txt_date"));
		GameObject buy = w.GetChild("btn_buy");
		Assert.Equal("Buy $3", Text(buy, "txt_price"));

		Inventory inv = G.self.player.inventory;
		uint sword = Configs.ID("@item/weapon/sword_2");
		uint gold = inv.GetTotalAmount((uint)EnumStock.GOLD), gems = Gems(), swords = inv.GetTotalAmount(sword);
		// The first buy is not approved, so the diamonds stay as they were.
		buy.SendMessage("OnClick");
		for(int i = 0; i < 60; i++)
			EngineLoop.Frame();
		Assert.Equal(gems, Gems());
		AndroidInAppPurchaseManager.ApprovePurchase("starter_pack");
		buy.SendMessage("OnClick");
		GameWorld.FramesUntil(300, () => UI.Find<BillingSuccessUI>() != null);
		// The pack gives 100 diamonds, 5000 gold and one sword.
		Assert.Equal(gems + 100, Gems());
		Assert.Equal(gold + 5000, inv.GetTotalAmount((uint)EnumStock.GOLD));
		Assert.Equal(swords + 1, inv.GetTotalAmount(sword));
		// The sword is consumed so later tests start with the same count.
		inv.ConsumeItem(sword, 1);
		UI.Close<BillingSuccessUI>();
		UI.Close<StarterPackUI>();

		// The events window lists the active offers, highest priority first.
		Open<SpecialOffersUI>();
		var names = new List<string>();
		foreach(UILabel l in UI.Find<SpecialOffersUI>().GetChild("scroll_view/grid").GetComponentsInChildren<UILabel>())
			if(l.name == "txt_name" && l.gameObject.activeInHierarchy)
				names.Add(l.text);
		Assert.Equal(new[] { "Starter pack", "White mage's bonus", "Daily reward" }, names);
		UI.Close<SpecialOffersUI>();
	}

	[Fact]
	public void PromoBonusIsFoundFromTheOffersAndDropsItsGoldAtTheWhiteMageForAbilityUpgradesOnly()
	{
		Open<SpecialOffersUI>();
		SpecialOffersUI w = UI.Find<SpecialOffersUI>();
		Labelled(w, "White mage's bonus").SendMessage("OnClick");
		EngineLoop.Frame();
		Assert.Equal("100 Gold", Text(w.gameObject, "panels/starter_pack_panel/scroll_view/grid/item(Clone)/txt_item_name"));
		w.GetChild("panels/starter_pack_panel/btn_find").SendMessage("OnClick");
		// Find closes the offers window.
		GameWorld.FramesUntil(30, () => UI.Find<SpecialOffersUI>() == null);

		uint gold = (uint)EnumStock.GOLD, had = G.self.player.inventory.GetTotalAmount(gold);
		System.Func<bool> dropped = () => G.self.loots.Exists(l => l.item.proto_id == gold && l.item.amount == 100);
		// Brewing a potion drops nothing. Only an ability upgrade drops the bonus.
		PromoEvents.RollActivityReward(EnumTownActivity.POTION_BREW);
		for(int i = 0; i < 30; i++)
			EngineLoop.Frame();
		Assert.False(dropped());
		PromoEvents.RollActivityReward(EnumTownActivity.ABILITY_UPGRADE);
		GameWorld.FramesUntil(30, dropped);
		Transform mage = PromoEvents.GetActivityRewardDropTransform(EnumTownActivity.ABILITY_UPGRADE);
		Assert.Equal("@unit/town/white_mage", mage.GetComponent<Unit>().proto.strid);
		// The gold must land within 3 units of the white mage.
		Assert.True(Vector3.Distance(G.self.loots.Find(l => l.item.proto_id == gold).transform.position, mage.position) < 3f);
		// It is picked up by itself.
		GameWorld.FramesUntil(300, () => G.self.player.inventory.GetTotalAmount(gold) == had + 100);
	}

	// The starter pack's sword info stays open under the trader's shop, whose close closes it too:
	// Escape closes them without a throw, and the next one asks before quitting.
	[Fact]
	public void EscapeClosesTheShopAndAnOffersItemInfoLeftUnderItThenAsksBeforeQuitting()
	{
		string thrown = null;
		// Exceptions come through the log rather than reaching the test, so the log is watched for
		// them.
		Application.LogCallback log = (msg, stack, type) => { if(type == LogType.Exception) thrown = msg; };
		Application.logMessageReceived += log;
		try
		{
			Open<SpecialOffersUI>();
			SpecialOffersUI w = UI.Find<SpecialOffersUI>();
			Labelled(w, "Starter pack").SendMessage("OnClick");
			EngineLoop.Frame();
			UICamera.Tap(Labelled(w, "Knight Sword").GetChild("item_icon"));
			Shown<RegularItemInfoUI>();
			UI.Close<SpecialOffersUI>();
			Open<ShopUI>();
			// The first Escape closes the shop and the item info under it. Only the second one
			// asks before quitting.
			GameWorld.Type(KeyCode.Escape);
			Assert.Null(thrown);
			Assert.Null(UI.Find<ShopUI>());
			Assert.Null(UI.FindItemInfo());
			Assert.Null(UI.Find<QuitAlertUI>());
			GameWorld.Type(KeyCode.Escape);
			Assert.NotNull(Shown<QuitAlertUI>());
		}
		finally
		{
			// Unhooks the log and closes whatever is still open, even when an assert fails.
			Application.logMessageReceived -= log;
			UI.Close<QuitAlertUI>();
			UI.Close<ShopUI>();
			UI.CloseItemInfo();
		}
	}

	// What the server side grants (insider gifts, offerwall currency, season rewards): a pending.
	static uint Grant(uint source, uint type, uint proto_id, uint amount)
	{
		lock(GameWorld.host.state)
		{
			Player me = GameWorld.host.state.ByTicket(G.RPC_TICKET);
			// next_id++ under the state lock gives each pending its own id.
			uint id = GameWorld.host.state.next_id++;
			me.pendings.Add(new DataPending { id = id, player_id = me.id, source = source, type = type, proto_id = proto_id, amount = amount, extra = "" });
			return id;
		}
	}

	static bool Received(uint id)
	{
		return Me().pendings.Find(p => p.id == id).is_received == 1;
	}

	[Fact]
	public void OfferwallClosedFetchesTheOfferwallRewardWhichIsClaimedOnce()
	{
		GameWorld.FramesUntil(300, () => TapjoyOfferwall.inited && Billing.UserCurrencyIsValid());
		uint id = Grant(DataPending.SOURCE.TAPJOY, DataPending.TYPE.POPUP, (uint)EnumStock.GEMS, 30);
		uint gems = Gems();
		Open<BillingGemsUI>();
		UI.Find<BillingGemsUI>().GetChild("window/get_free").SendMessage("OnClick");
		TapjoyPendingsUI w = Shown<TapjoyPendingsUI>();
		UI.Close<BillingGemsUI>();
		w.GetChild("ok_btn").SendMessage("OnClick");
		GameWorld.FramesUntil(120, () => UI.Find<TapjoyPendingsUI>() == null);
		Assert.Equal(gems + 30, Gems());
		Assert.True(Received(id));

		// Nothing is left to claim.
		G.self.RequestPendings();
		// A second fetch must find nothing left, with no popup and no extra diamonds.
		for(int i = 0; i < 60; i++)
			EngineLoop.Frame();
		Assert.Null(UI.Find<TapjoyPendingsUI>());
		Assert.Equal(gems + 30, Gems());
	}

	[Fact]
	public void ServerPendingsArePoppedUpOrAppliedAtOnceEachOnlyOnce()
	{
		uint sp = Configs.ID("@script/offer/starter_pack");
		// The starter pack is switched off first, so the SPECIAL pending can be seen to switch it
		// on.
		SpecialOffers.SetActive(sp, false);
		Inventory inv = G.self.player.inventory;
		uint gold = inv.GetTotalAmount((uint)EnumStock.GOLD);
		// The letter count before the grants is the baseline for the mailbox checks.
		int letters = WallHelper.CountNewAndValid((uint)G.time_stamp);
		uint gift = Grant(DataPending.SOURCE.INSIDER, DataPending.TYPE.POPUP, (uint)EnumStock.GOLD, 250);
		uint offer = Grant(DataPending.SOURCE.INSIDER, DataPending.TYPE.SPECIAL, sp, 0);
		uint season = Grant(DataPending.SOURCE.GAME, DataPending.TYPE.MESSAGE, Configs.ID("@special_messages/pvp_season"), 0);
		G.self.RequestPendings();

		// The gift waits in its popup until claimed.
		PendingsUI w = Shown<PendingsUI>();
		Assert.Equal("250", Text(w.gameObject, "txt_amount"));
		// The gold arrives only on claim, not when the popup shows.
		Assert.Equal(gold, inv.GetTotalAmount((uint)EnumStock.GOLD));
		w.GetChild("get_btn").SendMessage("OnClick");
		// Then the offer is switched on and the season's reward is posted to the mailbox.
		GameWorld.FramesUntil(300, () => Received(season));
		GameWorld.FramesUntil(30, () => WallHelper.CountNewAndValid((uint)G.time_stamp) > letters);
		Assert.Equal(gold + 250, inv.GetTotalAmount((uint)EnumStock.GOLD));
		Assert.True(Received(gift) && Received(offer));
		Assert.True(SpecialOffers.IsActive(sp));
		Assert.Equal(letters + 1, WallHelper.CountNewAndValid((uint)G.time_stamp));

		// The season's letter hands out its diamonds.
		uint gems = Gems();
		Open<MailboxUI>();
		MailboxUI mail = UI.Find<MailboxUI>();
		Labelled(mail, "Arena season is over").SendMessage("OnClick");
		mail.GetChild("letter_container/claim_btn").SendMessage("OnClick");
		GameWorld.FramesUntil(300, () => Gems() == gems + 10);
		UI.Close<MailboxUI>();

		G.self.RequestPendings();
		for(int i = 0; i < 60; i++)
			EngineLoop.Frame();
		Assert.Null(UI.Find<PendingsUI>());
		Assert.Equal(gold + 250, inv.GetTotalAmount((uint)EnumStock.GOLD));
		// Once claimed, the season letter no longer counts as new, and no pending comes back.
		Assert.Equal(letters, WallHelper.CountNewAndValid((uint)G.time_stamp));
	}

	[Fact]
	public void PendingsFetchedTwiceWhileTheBagIsOpenPopUpOnceEachAfterIt()
	{
		Inventory inv = G.self.player.inventory;
		uint gold = inv.GetTotalAmount((uint)EnumStock.GOLD);
		uint first = Grant(DataPending.SOURCE.INSIDER, DataPending.TYPE.POPUP, (uint)EnumStock.GOLD, 100);
		uint second = Grant(DataPending.SOURCE.INSIDER, DataPending.TYPE.POPUP, (uint)EnumStock.GOLD, 200);
		// Fetched at a return to the game and again at the next, while the bag is open.
		Open<EquipmentUI>();
		// Both fetches happen while the bag is open. Each pending must still pop up only once
		// after the bag closes.
		for(int n = 0; n < 2; n++)
		{
			G.self.RequestPendings();
			for(int i = 0; i < 60; i++)
				EngineLoop.Frame();
		}
		UI.Close<EquipmentUI>();

		foreach(var (id, amount) in new[] { (first, "100"), (second, "200") })
		{
			PendingsUI w = Shown<PendingsUI>();
			Assert.Equal(amount, Text(w.gameObject, "txt_amount"));
			w.GetChild("get_btn").SendMessage("OnClick");
			// Waits for the server to mark this pending received before the next popup is
			// expected.
			GameWorld.FramesUntil(300, () => Received(id));
			for(int i = 0; i < 3; i++)
				EngineLoop.Frame();
		}
		for(int i = 0; i < 60; i++)
			EngineLoop.Frame();
		Assert.Null(UI.Find<PendingsUI>());
		Assert.Equal(gold + 300, inv.GetTotalAmount((uint)EnumStock.GOLD));
	}

	T Call<T>(T p) where T : IRpc
	{
		// Runs the RPC as a coroutine on G.self and waits up to 300 frames for it to finish.
		G.self.StartCoroutine(G.self.rpc.Call(p));
		GameWorld.FramesUntil(300, () => p.isDone());
		Assert.True(p.isSuccess(), p.CLASS_NAME() + " failed");
		return p;
	}

	[Fact]
	public void AFriendInviteComesByTheMailboxAndAcceptingItAnswersTheSender()
	{
		// A second player, made on the server, sends the invite.
		var other = Call(new RPC_CREATE_PLAYER()).rsp;
		var invite = new RPC_SYNC_WALL();
		invite.req.ticket = other.ext_id;
		var letter = new DataWall();
		letter.reset();
		letter.type = EnumWallType.INVITE;
		letter.recipient_id = G.PLAYER_ID;
		letter.payload.AddRange(new[] { "Rowan", "7", "900", "40", "12" });
		invite.req.outgoing.Add(letter);
		Call(invite);

		bool synced = false;
		G.self.StartCoroutine(Then(G.self.SyncWall(), () => synced = true));
		GameWorld.FramesUntil(300, () => synced);
		Open<MailboxUI>();
		MailboxUI w = UI.Find<MailboxUI>();
		Labelled(w, "Friend request!").SendMessage("OnClick");
		// The first payload string is the name the invite shows.
		Assert.Equal("Rowan", Text(w.gameObject, "invite_container/scroll_view/grid/letter/txt_name"));
		w.GetChild("invite_container/claim_btn").SendMessage("OnClick");
		Assert.True(FriendsList.IsFriend(other.player_id));
		// Accepting queues an answer to the sender, and outgoing empties once it has been sent.
		GameWorld.FramesUntil(300, () => Wall.outgoing.Count == 0);
		UI.Close<MailboxUI>();

		var answer = new RPC_SYNC_WALL();
		answer.req.ticket = other.ext_id;
		var got = Call(answer).rsp.incoming;
		Assert.Contains(got, l => l.type == EnumWallType.INVITE_RSP && l.player_id == G.PLAYER_ID);
		// The friend is removed so later tests see the same friends list.
		FriendsList.Remove(other.player_id);
	}

	static System.Collections.IEnumerator Then(System.Collections.IEnumerator co, System.Action then)
	{
		yield return G.self.StartCoroutine(co);
		then();
	}

	[Fact]
	public void RewardedVideoWithoutFillPlaysNothingAndACreditedViewGivesItsDiamondsOnce()
	{
		uint gems = Gems();
		// Without fill, PlayVideo opens nothing.
		Assert.False(G.self.adcolony.IsVideoReady());
		G.self.adcolony.PlayVideo();
		for(int i = 0; i < 30; i++)
			EngineLoop.Frame();
		Assert.Null(UI.Find<AdColonyRewardUI>());

		// The network's answer for a view it credits (and one it does not).
		AdColony.OnV4VCResult(false, "diamonds", 5);
		// The uncredited result gives nothing. Only the credited one opens the window, and its
		// diamonds arrive on OK.
		AdColony.OnV4VCResult(true, "diamonds", 5);
		AdColonyRewardUI w = Shown<AdColonyRewardUI>();
		Assert.Equal(gems, Gems());
		w.GetChild("ok_btn").SendMessage("OnClick");
		GameWorld.FramesUntil(30, () => UI.Find<AdColonyRewardUI>() == null);
		Assert.Equal(gems + 5, Gems());
	}

	[Fact]
	public void MissingManaIsSoldForDiamondsAndTheBuyChargesThem()
	{
		try
		{
			// Short of mana, the lack is offered at a price in diamonds that the buy then takes.
			TownJobsTests.SetStock(EnumStock.MANA, 0);
			TownJobsTests.SetStock(EnumStock.GEMS, 100);
			Assert.False(Economics.Spend(EnumEventContext.BUY_STOCK, EnumStock.MANA, 50));
			ManaBuyUI buy = Shown<ManaBuyUI>();
			Assert.True(buy.price > 0);
			Assert.Equal(buy.price.ToString(), buy.GetChild("buy_btn/txt_price").GetComponent<UILabel>().text);
			ScreenTests.Click(buy.GetChild("buy_btn"));
			Assert.Equal(50u, ScreenTests.Count((uint)EnumStock.MANA));
			// The diamonds drop by exactly the price shown on the button.
			Assert.Equal(100 - buy.price, ScreenTests.Count((uint)EnumStock.GEMS));
		}
		finally
		{
			// Closes the mana window even when an assert fails.
			UI.Close<ManaBuyUI>();
		}
	}
}
