using System.Collections.Generic;
using game;
using GameServer;
using UnityEngine;
using Xunit;

// The premium-currency jobs in the booted game (GameWorld): the bank and its store purchases,
// special offers, rewarded video and offerwall, and the server's pending rewards.
public class MoneyJobsTests
{
	public MoneyJobsTests()
	{
		GameWorld.Ensure();
	}

	static void Frames(int max, System.Func<bool> done)
	{
		for(int i = 0; i < max && !done(); i++)
			EngineLoop.Frame();
		Assert.True(done(), "not reached in " + max + " frames");
	}

	static void Open<T>() where T : UIWindowBase
	{
		UI.Close<T>();
		UI.Open<T>();
		Frames(120, () => UI.Find<T>() != null);
		for(int i = 0; i < 3; i++)
			EngineLoop.Frame();
	}

	// The active object under the window whose label child reads text.
	static GameObject Labelled(UIWindowBase w, string text)
	{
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
		lock(GameWorld.Server.state)
			return GameWorld.Server.state.ByTicket(G.RPC_TICKET);
	}

	[Fact]
	public void BankPurchaseRegistersWithTheServerAndCreditsDiamondsOnlyWhenPaid()
	{
		Frames(300, Billing.UserCurrencyIsValid);
		Open<BillingGemsUI>();
		GameObject pack = Labelled(UI.Find<BillingGemsUI>(), "20 diamonds");
		Assert.Equal("$1", pack.GetChild("txt_item_price").GetComponent<UILabel>().text);
		uint gems = Gems();
		int registered = Me().iap_payloads.Count;

		// The store answers unpaid: the purchase is registered, nothing arrives.
		pack.GetChild("item_buy_bgr").SendMessage("OnClick");
		Frames(120, () => Me().iap_payloads.Count > registered && MNP.preloader == null);
		for(int i = 0; i < 30; i++)
			EngineLoop.Frame();
		Assert.Equal(gems, Gems());
		Assert.Null(UI.Find<BillingSuccessUI>());

		// Paid: the server checks the receipt once and the diamonds arrive.
		AndroidInAppPurchaseManager.ApprovePurchase("gems_1");
		pack.GetChild("item_buy_bgr").SendMessage("OnClick");
		Frames(300, () => UI.Find<BillingSuccessUI>() != null);
		Assert.Equal(gems + 20, Gems());
		// Recorded as complete (status 0) for the saved world.
		var saved = new List<DataClientBilling>();
		Billing.Save(ref saved);
		Assert.Contains(saved, b => b.sku == "gems_1" && b.gold == 20 && b.status == 0);
		UI.Close<BillingSuccessUI>();
		UI.Close<BillingGemsUI>();
	}
}
