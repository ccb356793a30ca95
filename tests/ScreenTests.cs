using game;
using UnityEngine;
using Xunit;

// The screens' jobs, driven through the windows' own handlers in the booted game (GameWorld).
public class ScreenTests : KeepsTheBag
{
	internal static T Open<T>(UI.UIWindowInitializer<T> init = null) where T : UIWindowBase
	{
		UI.Close<T>();
		UI.Open<T>(init);
		GameWorld.Frames(120, () => UI.Find<T>() != null);
		T w = UI.Find<T>();
		Assert.NotNull(w);
		// Start and the first Update run on the next frames.
		GameWorld.Frames(3, () => false);
		return w;
	}

	internal static void Click(GameObject go)
	{
		UIEventListener.Get(go).onClick(go);
	}

	internal static void DoubleClick(GameObject go)
	{
		UICamera.Tap(go);
		UICamera.Tap(go);
	}

	internal static uint Count(uint proto_id)
	{
		return G.self.player.inventory.GetTotalAmount(proto_id);
	}

	internal static void SetGold(uint gold)
	{
		Inventory inv = G.self.player.inventory;
		uint have = inv.GetTotalAmount((uint)EnumStock.GOLD);
		if (have > 0)
			inv.ConsumeItem((uint)EnumStock.GOLD, have);
		if (gold > 0)
			Economics.Reward(EnumEventContext.DEBUG_ADD, EnumStock.GOLD, gold);
		Assert.Equal(gold, inv.GetTotalAmount((uint)EnumStock.GOLD));
	}

	internal static void Give(string strid)
	{
		Economics.Reward(EnumEventContext.DEBUG_ADD, G.conf.Get<ConfBase>(strid).id, 1);
	}

	[Fact]
	public void TheShopSellsForGoldAndRefusesWithoutEnough()
	{
		GameWorld.Ensure();
		try
		{
			ShopUI shop = Open<ShopUI>();
			ConfShopItem offer = G.conf.Get<ConfShop>("@config/shop").boosters[0];
			uint proto_id = offer.item.proto_id;
			// The boosters tab is the first: its first row (after the hidden template), first offer.
			GameObject btn = shop.GetChild("market/scroll_view_booster/grid").transform.GetChild(1).gameObject.GetChild("item1/buy_gem_btn");

			SetGold(offer.price + 5);
			uint before = Count(proto_id);
			Click(btn);
			Assert.Equal(5u, Count((uint)EnumStock.GOLD));
			Assert.Equal(before + 1, Count(proto_id));

			// Without the price the booster stays in the shop and the gold window offers more gold.
			Click(btn);
			Assert.Equal(5u, Count((uint)EnumStock.GOLD));
			Assert.Equal(before + 1, Count(proto_id));
			GameWorld.Frames(60, () => UI.Find<GoldBuyUI>() != null);
			Assert.NotNull(UI.Find<GoldBuyUI>());
		}
		finally
		{
			UI.Close<GoldBuyUI>();
			UI.Close<ShopUI>();
		}
	}

	[Fact]
	public void TheLoadingBarCatchesUpWithItsMilestone()
	{
		GameWorld.Ensure();
		try
		{
			LoadingUI loading = Open<LoadingUI>();
			UISprite bar = loading.GetChild("progress_bar/progress").GetComponent<UISprite>();
			// From 0 to 0.5 the bar smooths over 2.5 s; 5 s later it is nearly there.
			loading.SetLoadingMilestone("Loading", 0.5f);
			GameWorld.Frames(150, () => false);
			Assert.True(bar.fillAmount > 0.4f, "fill " + bar.fillAmount);
		}
		finally
		{
			UI.Close<LoadingUI>();
		}
	}

	[Fact]
	public void EquippingFromTheBagMovesTheItemIntoItsSlot()
	{
		GameWorld.Ensure();
		try
		{
			ProtoItem helmet = G.conf.Get<ProtoItem>("@item/armor/helmet_1");
			Equipment eq = G.self.player.equipment;
			EquipmentSlot slot = eq.FindSlot(helmet.equipment_slot);
			if (!slot.Empty())
				eq.UnequipToInventory(slot.item);
			Give("@item/armor/helmet_1");
			uint in_bag = Count(helmet.id);

			EquipmentUI ui = Open<EquipmentUI>();
			Inventory.Index idx = ui.ev.inv_view.inv.FindItemIdx(helmet.id);
			Assert.True(idx.valid);
			DoubleClick(ui.ev.inv_view.slots[idx.i]);
			// The window edits a copy of the hero and writes it back on its next frame.
			GameWorld.Frames(3, () => false);

			Assert.Equal(helmet.id, eq.FindSlot(helmet.equipment_slot).item.proto_id);
			Assert.Equal(in_bag - 1, Count(helmet.id));
		}
		finally
		{
			UI.Close<EquipmentUI>();
		}
	}

	static int SlotOf(Inventory inv, uint proto_id, int level = -1)
	{
		for (int i = 0; i < inv.TOTAL_SLOTS; i++)
		{
			InventoryItem it = inv.GetSlot(i);
			if (it.proto_id == proto_id && (level < 0 || (int)it.level == level))
				return i;
		}
		return -1;
	}

	[Fact]
	public void TheBlacksmithTakesTheIngredientsAndMakesTheUpgradedItem()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			Inventory inv = p.inventory;
			uint sword_id = G.conf.ValidID("@item/weapon/sword_1");
			uint helmet_id = G.conf.ValidID("@item/armor/helmet_1");
			InventoryItem sword = LootSpawn.CreateItem(sword_id, 1, 2);
			Assert.True(inv.AddItem(sword).IsEmpty());
			for (int n = 0; n < 2; n++)
				Assert.True(inv.AddItem(LootSpawn.CreateItem(helmet_id, 1, 2)).IsEmpty());
			uint helmets = Count(helmet_id);
			uint swords = Count(sword_id);
			SetGold(100000);
			int jobs = p.craft_prod.jobs.Count;

			// The blacksmith's window, as the town opens it; the sword is picked for the upgrade and
			// two helmets go in as its ingredients, by a double tap in the bag and by a drag from it.
			CraftUI ui = Open<CraftUI>(w => w.type = EnumItemList.CRAFTING);
			Inventory bag = ui.ev.inv_view.inv;
			DoubleClick(ui.ev.inv_view.slots[SlotOf(bag, sword_id, (int)sword.level)]);
			DoubleClick(ui.ev.inv_view.slots[SlotOf(bag, helmet_id)]);
			UICamera.DragStart(ui.ev.inv_view.slots[SlotOf(bag, helmet_id)]);
			UICamera.Drop(ui.GetChild("craft_list/upgrade/drag_surf"));
			uint cost = uint.Parse(ui.GetChild("craft_list/upgrade/txt_gold").GetComponent<UILabel>().text);
			Click(ui.GetChild("craft_list/upgrade/craft_btn"));
			GameWorld.Frames(3, () => false);

			Assert.Equal(jobs + 1, p.craft_prod.jobs.Count);
			CraftJob job = p.craft_prod.jobs[jobs];
			Assert.Equal(helmets - 2, Count(helmet_id));
			Assert.Equal(swords - 1, Count(sword_id));
			Assert.Equal(100000 - cost, Count((uint)EnumStock.GOLD));

			// Done on time, the upgraded sword is taken from its job slot.
			GameWorld.Frames(30 * 600, () => job.ready);
			Assert.True(job.ready);
			GameWorld.Frames(3, () => false);
			Click(ui.GetChild("craft_list/slot_" + (jobs + 1) + "_take_btn"));
			GameWorld.Frames(3, () => false);
			Assert.Equal(jobs, p.craft_prod.jobs.Count);
			InventoryItem weapon = p.equipment.FindSlot(EnumEquipmentSlot.right_hand).item;
			bool equipped = weapon.proto_id == sword_id && weapon.level == sword.level + 1;
			Assert.True(equipped || SlotOf(inv, sword_id, (int)sword.level + 1) >= 0);
		}
		finally
		{
			UI.Close<CraftUI>();
		}
	}
}
