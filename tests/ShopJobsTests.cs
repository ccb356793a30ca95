using game;
using UnityEngine;
using Xunit;
using static ScreenTests;
using static TownJobsTests;

// The trader's jobs beyond buying (ScreenTests): selling, buying back and chests, through the
// shop window's own handlers in the booted game (GameWorld).
public class ShopJobsTests : KeepsTheBag
{
	[Fact]
	public void AShopChestPreviewedShowsWhatItsPurchaseGivesOneOfAndIsNotSoldWithoutTheGold()
	{
		GameWorld.Ensure();
		try
		{
			Inventory inv = G.self.player.inventory;
			// The chest tab with the full preview (A/B group 1).
			G.self.pmemory.Set(ShopUI.var_AB_GROUP, 1);
			ShopUI ui = Open<ShopUI>();
			Click(ui.GetChild("market/tab2"));
			GameObject row = ui.GetChild("market/scroll_view_lockbox/grid").transform.GetChild(1).gameObject;
			GameObject buy = row.GetChild("item1/buy_btn");
			uint price = uint.Parse(buy.GetChild("txt_price").GetComponent<UILabel>().text);
			SetGold(price);

			// The preview shows the chest's rewards and takes nothing.
			Click(row.GetChild("item1/icon"));
			LockboxUI box = GameWorld.Wait<LockboxUI>();
			var rewards = new System.Collections.Generic.List<InventoryItem>();
			for (int i = 1; box.GetChild("items/item" + i).activeSelf; i++)
				rewards.Add(box.GetChild("items/item" + i).GetComponent<InventoryItemRef>().item);
			Assert.NotEmpty(rewards);
			Assert.Equal(price, Count((uint)EnumStock.GOLD));
			UI.Close<LockboxUI>();

			// One coin short it is not bought.
			SetGold(price - 1);
			Click(buy);
			GameWorld.Frames(10, () => false);
			Assert.Null(UI.Find<LockboxUI>());
			Assert.Equal(price - 1, Count((uint)EnumStock.GOLD));
			UI.Close<GoldBuyUI>();

			// Bought, it opens at once and gives one of the rewards shown.
			SetGold(price);
			var before = rewards.ConvertAll(r => r.proto_id == (uint)EnumStock.GOLD ? 0 : Count(r.proto_id));
			Click(buy);
			GameWorld.Frames(60, () => UI.Find<LockboxUI>() != null);
			GameWorld.Frames(30, () => false);
			int got = 0;
			for (int i = 0; i < rewards.Count; i++)
				if (Count(rewards[i].proto_id) > before[i])
					got++;
			Assert.Equal(1, got);
		}
		finally
		{
			UI.Close<GoldBuyUI>();
			UI.Close<LockboxUI>();
			UI.Close<ShopUI>();
		}
	}

	[Fact]
	public void TheBoosterChestIsSoldForManaOnceADayThenOnlyForcedForDiamonds()
	{
		GameWorld.Ensure();
		try
		{
			ConfShopItem offer = G.conf.Get<ConfShop>("@config/shop").boosters.Find(b => b.for_mana > 0);
			var limit = (LimitId)offer.for_mana_limit;
			uint elixir = G.conf.ValidID("@item/booster/evasion_1"), potion = G.conf.ValidID("@item/potion/heal_1");
			uint elixirs = Count(elixir), potions = Count(potion);
			Assert.False(Limits.Reached(limit));
			uint mana = CostCalc.GetBuyBoostersChestForManaCost();
			SetStock(EnumStock.MANA, mana);

			// The first row of the boosters tab holds the chest third; bought for mana it opens whole.
			ShopUI ui = Open<ShopUI>();
			GameObject item = ui.GetChild("market/scroll_view_booster/grid").transform.GetChild(1).gameObject.GetChild("item3");
			Click(item.GetChild("buy_btn"));
			GameWorld.Frames(60, () => Count(elixir) > elixirs && Count(potion) > potions);
			Assert.Equal(0u, Count((uint)EnumStock.MANA));
			Assert.Equal(elixirs + 1, Count(elixir));
			Assert.Equal(potions + 1, Count(potion));
			Assert.True(Limits.Reached(limit));
			UI.Close<LockboxUI>();

			// The day's one used, it is only offered for diamonds, in a window of its own: refused one
			// short, then bought.
			item = ui.GetChild("market/scroll_view_booster/grid").transform.GetChild(1).gameObject.GetChild("item3");
			Assert.False(item.GetChild("buy_btn").activeSelf);
			Click(item.GetChild("buy_gem_btn"));
			ForceBuyManaLockboxUI force = GameWorld.Wait<ForceBuyManaLockboxUI>();
			SetStock(EnumStock.GEMS, offer.price - 1);
			Click(force.GetChild("buy_btn"));
			GameWorld.Frames(10, () => false);
			Assert.NotNull(UI.Find<NoMoneyUI>());
			Assert.Null(UI.Find<LockboxUI>());
			UI.Close<NoMoneyUI>();
			SetStock(EnumStock.GEMS, offer.price);
			SetGold(offer.price);
			Click(force.GetChild("buy_btn"));
			GameWorld.Frames(60, () => Count(elixir) > elixirs + 1);
			Assert.Equal(0u, Count((uint)EnumStock.GEMS));
			Assert.Equal(offer.price, Count((uint)EnumStock.GOLD));
			Assert.Equal(elixirs + 2, Count(elixir));
			Assert.Equal(potions + 2, Count(potion));
		}
		finally
		{
			UI.Close<NoMoneyUI>();
			UI.Close<ForceBuyManaLockboxUI>();
			UI.Close<LockboxUI>();
			UI.Close<ShopUI>();
		}
	}

	[Fact]
	public void AnItemSoldByADoubleTapIsBoughtBackForItsPriceButNotWithoutIt()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint helmet = G.conf.ValidID("@item/armor/helmet_1");
			Give("@item/armor/helmet_1");
			uint in_bag = Count(helmet);
			InventoryItem item = p.inventory.GetSlot(p.inventory.FindItemIdx(helmet).i);
			uint price = CostCalc.GetSellPrice(item);
			Assert.True(price > 0);
			SetGold(0);

			ShopUI ui = Open<ShopUI>();
			DoubleClick(ui.inv_view.slots[p.inventory.FindItemIdx(helmet).i]);
			GameWorld.Frames(60, () => Count((uint)EnumStock.GOLD) > 0);
			Assert.Equal(in_bag - 1, Count(helmet));
			Assert.Equal(price, Count((uint)EnumStock.GOLD));
			Inventory.Index sold = p.market.FindItemIdx(helmet);
			Assert.True(sold.valid);

			// Bought back from the sold list after a confirmation; one coin short it stays there.
			GameWorld.Frames(3, () => false);
			GameObject slot = ui.market_view.slots[sold.i];
			SetGold(price - 1);
			DoubleClick(slot);
			Click(GameWorld.Wait<ChoiceUI>().GetChild("resume_btn"));
			Assert.Equal(in_bag - 1, Count(helmet));
			Assert.True(p.market.FindItemIdx(helmet).valid);
			UI.Close<GoldBuyUI>();

			SetGold(price);
			DoubleClick(slot);
			Click(GameWorld.Wait<ChoiceUI>().GetChild("resume_btn"));
			Assert.Equal(in_bag, Count(helmet));
			Assert.Equal(0u, Count((uint)EnumStock.GOLD));
			// The window's bag shows it in the slot it came back to, with its rating.
			GameWorld.Frames(3, () => false);
			Assert.True(ui.inv_view.slots[p.inventory.FindItemIdx(helmet).i].GetChild("txt_rating").activeSelf);
		}
		finally
		{
			UI.Close<GoldBuyUI>();
			UI.Close<ChoiceUI>();
			UI.Close<ShopUI>();
		}
	}

	[Fact]
	public void ASoldElixirsInfoInTheBuyBackListBuysItBackAndLeavesTheBagsElixirs()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint elixir = G.conf.ValidID("@item/booster/evasion_1");
			Give("@item/booster/evasion_1");
			Give("@item/booster/evasion_1");
			uint in_bag = Count(elixir);
			ShopUI ui = Open<ShopUI>();
			DoubleClick(ui.inv_view.slots[p.inventory.FindItemIdx(elixir).i]);
			GameWorld.Frames(60, () => p.market.FindItemIdx(elixir).valid);
			GameWorld.Frames(3, () => false);
			int sold = p.market.FindItemIdx(elixir).i;
			SetGold(10000);

			// Its info offers no drop and buys it back, as a regular item's does.
			Click(ui.market_view.slots[sold]);
			BoosterItemInfoUI info = GameWorld.Wait<BoosterItemInfoUI>();
			Assert.False(info.GetChildRecursive("drop_btn").activeSelf);
			Assert.Equal("Price:", info.GetChildRecursive("sell").GetText("txt_sell"));
			Click(info.GetChildRecursive("equip_btn"));
			Click(GameWorld.Wait<ChoiceUI>().GetChild("resume_btn"));
			Assert.Equal(in_bag, Count(elixir));
			Assert.False(p.market.GetSlot(sold).IsValid());
		}
		finally
		{
			UI.Close<ChoiceUI>();
			UI.CloseItemInfo();
			UI.Close<ShopUI>();
		}
	}

	[Fact]
	public void AnItemDraggedOntoTheSellPaneIsSoldAndDraggedBackIsBoughtBack()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint helmet = G.conf.ValidID("@item/armor/helmet_1");
			Give("@item/armor/helmet_1");
			uint in_bag = Count(helmet);
			int idx = p.inventory.FindItemIdx(helmet).i;
			uint price = CostCalc.GetSellPrice(p.inventory.GetSlot(idx));
			SetGold(price);

			ShopUI ui = Open<ShopUI>();
			// Dropped on an empty bag slot it moves there, and the window's bag shows it there.
			int to = 0;
			while (p.inventory.GetSlot(to).IsValid())
				to++;
			UICamera.DragStart(ui.inv_view.slots[idx]);
			UICamera.Drop(ui.inv_view.slots[to]);
			GameWorld.Frames(3, () => false);
			Assert.Equal(to, p.inventory.FindItemIdx(helmet).i);
			Assert.True(ui.inv_view.slots[to].GetChild("txt_rating").activeSelf);
			Assert.False(ui.inv_view.slots[idx].GetChild("icon").activeSelf);
			idx = to;
			// The sell pane is no bag slot: the helmet dropped there is sold, and dropped from the
			// sold list onto the bag's pane it is bought back.
			UICamera.DragStart(ui.inv_view.slots[idx]);
			UICamera.Drop(ui.GetChild("market/shop_drag_pane"));
			GameWorld.Frames(60, () => Count((uint)EnumStock.GOLD) > price);
			Assert.Equal(in_bag - 1, Count(helmet));
			Assert.Equal(2 * price, Count((uint)EnumStock.GOLD));
			GameWorld.Frames(3, () => false);
			// Moved within the sold list, the list shows it in its new slot.
			for (to = 0; p.market.GetSlot(to).IsValid(); to++) {}
			UICamera.DragStart(ui.market_view.slots[p.market.FindItemIdx(helmet).i]);
			UICamera.Drop(ui.market_view.slots[to]);
			GameWorld.Frames(3, () => false);
			Assert.True(ui.market_view.slots[to].GetChild("txt_rating").activeSelf);
			UICamera.DragStart(ui.market_view.slots[p.market.FindItemIdx(helmet).i]);
			UICamera.Drop(ui.GetChild("market/inv_drag_pane"));
			Click(GameWorld.Wait<ChoiceUI>().GetChild("resume_btn"));
			Assert.Equal(in_bag, Count(helmet));
			Assert.Equal(price, Count((uint)EnumStock.GOLD));
		}
		finally
		{
			UI.Close<ChoiceUI>();
			UI.Close<ShopUI>();
		}
	}
}
