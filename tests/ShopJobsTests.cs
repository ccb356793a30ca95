using game;
using UnityEngine;
using Xunit;
using static ScreenTests;

// The trader's jobs beyond buying (ScreenTests): selling, buying back and chests, through the
// shop window's own handlers in the booted game (GameWorld).
public class ShopJobsTests
{
	static ChoiceUI Choice()
	{
		ChoiceUI c = null;
		GameWorld.Frames(30, () => (c = UI.Find<ChoiceUI>()) != null);
		GameWorld.Frames(3, () => false);
		Assert.NotNull(c);
		return c;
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
			Click(Choice().GetChild("resume_btn"));
			Assert.Equal(in_bag - 1, Count(helmet));
			Assert.True(p.market.FindItemIdx(helmet).valid);
			UI.Close<GoldBuyUI>();

			SetGold(price);
			DoubleClick(slot);
			Click(Choice().GetChild("resume_btn"));
			Assert.Equal(in_bag, Count(helmet));
			Assert.Equal(0u, Count((uint)EnumStock.GOLD));
		}
		finally
		{
			UI.Close<GoldBuyUI>();
			UI.Close<ChoiceUI>();
			UI.Close<ShopUI>();
		}
	}
}
