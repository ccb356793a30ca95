using game;
using UnityEngine;
using Xunit;
using static ScreenTests;

// The town masters' timed jobs (jeweller, mage, healer), driven through their windows' own handlers
// in the booted game (GameWorld).
public class TownJobsTests : KeepsTheBag
{
	/// <summary>
	/// Sets a stock to exactly the given amount: all of it held is consumed first, then the amount
	/// is rewarded. Zero leaves it empty.
	/// </summary>
	internal static void SetStock(EnumStock stock, uint amount)
	{
		Inventory inv = G.self.player.inventory;
		uint have = inv.GetTotalAmount((uint)stock);
		if (have > 0)
			inv.ConsumeItem((uint)stock, have);
		if (amount > 0)
			Economics.Reward(EnumEventContext.DEBUG_ADD, stock, amount);
	}

	/// <summary>
	/// Index of the bag slot holding the first item of this prototype; the windows' slot views are
	/// indexed the same way.
	/// </summary>
	static int SlotOf(Inventory inv, uint proto_id)
	{
		return inv.FindItemIdx(proto_id).i;
	}

	[Fact]
	public void TheJewellerDrainsAJewelIntoManaOnTime()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint jewel_id = G.conf.ValidID("@item/mana_jewel/jewel_1");
			InventoryItem jewel = LootSpawn.CreateItem(jewel_id, 1, 1);
			Assert.True(p.inventory.AddItem(jewel).IsEmpty());
			// Counted after the add, so a started drain leaves exactly one fewer.
			uint jewels = Count(jewel_id);
			SetStock(EnumStock.MANA, 0);
			SetGold(10000);
			// Taken before the drain, so the XP gain can be matched to the jewel's mana.
			uint xp = ManaLimit.current_xp;
			int jobs = p.mana_drain_prod.jobs.Count;

			// The jewel goes into the drain slot by a double tap in the bag, then Extract.
			ManaDrainUI ui = Open<ManaDrainUI>();
			DoubleClick(ui.inv_view.slots[SlotOf(ui.inv_view.inv, jewel_id)]);
			// The price is read from the window after the pick, so the test follows whatever the
			// configs charge.
			uint cost = uint.Parse(ui.GetChild("txt_gold").GetComponent<UILabel>().text);
			Click(ui.GetChild("drain_btn"));
			// Waits up to 60 frames for the job to appear.
			GameWorld.Frames(60, () => p.mana_drain_prod.jobs.Count > jobs);

			Assert.Equal(jobs + 1, p.mana_drain_prod.jobs.Count);
			CraftJob job = p.mana_drain_prod.jobs[jobs];
			Assert.Equal(jewels - 1, Count(jewel_id));
			Assert.Equal(10000 - cost, Count((uint)EnumStock.GOLD));
			Assert.False(job.ready);

			// Done on time, the mana is taken from its job slot.
			GameWorld.Frames(30 * (int)job.duration + 60, () => job.ready);
			Assert.True(job.ready);
			// A few frames so the window catches up with the finished job before its take button
			// is clicked.
			GameWorld.Frames(3, () => false);
			// Slot buttons count from 1, so the job at index jobs sits in slot jobs + 1.
			Click(ui.GetChild("slot_" + (jobs + 1) + "_take_btn"));
			GameWorld.Frames(60, () => Count((uint)EnumStock.MANA) > 0);
			Assert.Equal(jobs, p.mana_drain_prod.jobs.Count);
			// Mana was zeroed above, so the whole stock is the jewel's mana.
			Assert.Equal(ManaJewel.Make(jewel).Mana, Count((uint)EnumStock.MANA));
			Assert.Equal(xp + ManaJewel.Make(jewel).Mana, ManaLimit.current_xp);
		}
		finally
		{
			UI.Close<ManaDrainUI>();
		}
	}

	[Fact]
	public void TheJewellerExtractsAGemIntoTheMagesEvolver()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint gem = G.conf.ValidID("@item/gem/cleave_1"), evolver = G.conf.ValidID("@item/evolver/evolver_1");
			Assert.True(p.inventory.AddItem(LootSpawn.CreateItem(gem, 1, 1)).IsEmpty());
			uint evolvers = Count(evolver), xp = ManaLimit.current_xp;
			SetGold(10000);
			int jobs = p.mana_drain_prod.jobs.Count;
			// A new job needs a free slot; one more slot is bought if all are taken.
			if (!p.mana_drain_prod.CanAddNewJob())
				p.mana_drain_prod.UpgradeSlots();

			ManaDrainUI ui = Open<ManaDrainUI>();
			DoubleClick(ui.inv_view.slots[SlotOf(ui.inv_view.inv, gem)]);
			Click(ui.GetChild("drain_btn"));
			GameWorld.Frames(60, () => p.mana_drain_prod.jobs.Count > jobs);
			CraftJob job = p.mana_drain_prod.jobs[jobs];
			GameWorld.Frames(30 * (int)job.duration + 60, () => job.ready);
			GameWorld.Frames(3, () => false);
			Click(ui.GetChild("slot_" + (jobs + 1) + "_take_btn"));
			GameWorld.Frames(60, () => Count(evolver) > evolvers);
			Assert.Equal(evolvers + 1, Count(evolver));
			// The gem's rating raises the mana limit's XP too.
			Assert.True(ManaLimit.current_xp > xp);
		}
		finally
		{
			UI.Close<ManaDrainUI>();
		}
	}

	[Fact]
	public void ShortOfGoldTheExtractionOffersTheShortfallForDiamondsAndGoesOnOnceBought()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint jewel_id = G.conf.ValidID("@item/mana_jewel/jewel_1");
			Assert.True(p.inventory.AddItem(LootSpawn.CreateItem(jewel_id, 1, 1)).IsEmpty());
			SetStock(EnumStock.MANA, 0);
			int jobs = p.mana_drain_prod.jobs.Count;
			if (!p.mana_drain_prod.CanAddNewJob())
				p.mana_drain_prod.UpgradeSlots();

			ManaDrainUI ui = Open<ManaDrainUI>();
			DoubleClick(ui.inv_view.slots[SlotOf(ui.inv_view.inv, jewel_id)]);
			uint cost = uint.Parse(ui.GetChild("txt_gold").GetComponent<UILabel>().text);
			// Ten coins short, with exactly the diamonds for ten coins, so after the purchase gold
			// and diamonds both end at zero.
			SetGold(cost - 10);
			uint gems = CostCalc.GetGemsToBuyGold(10);
			SetStock(EnumStock.GEMS, gems);
			Click(ui.GetChild("drain_btn"));
			GoldBuyUI buy = GameWorld.Wait<GoldBuyUI>();
			// Nothing starts while the shortfall is only offered.
			Assert.Equal(jobs, p.mana_drain_prod.jobs.Count);
			Assert.Equal("10", buy.GetChild("txt_amount").GetComponent<UILabel>().text);

			Click(buy.GetChild("buy_btn"));
			GameWorld.Frames(60, () => p.mana_drain_prod.jobs.Count > jobs);
			Assert.Equal(jobs + 1, p.mana_drain_prod.jobs.Count);
			Assert.Equal(0u, Count((uint)EnumStock.GEMS));
			Assert.Equal(0u, Count((uint)EnumStock.GOLD));
			// Removed so later tests start from the same job count.
			p.mana_drain_prod.RemoveJob(p.mana_drain_prod.jobs[jobs]);
		}
		finally
		{
			UI.Close<GoldBuyUI>();
			UI.Close<ManaDrainUI>();
		}
	}

	[Fact]
	public void TheBlacksmithSellsTheMissingRatingAndASpeedUpAndASlotForDiamondsAndNotifiesTheJob()
	{
		GameWorld.Ensure();
		Character p = G.self.player;
		var kept = new System.Collections.Generic.List<DataItem>();
		// The equipment is restored in the finally block, since this test equips a sword.
		p.equipment.Save(ref kept);
		try
		{
			uint sword_id = G.conf.ValidID("@item/weapon/sword_1");
			p.equipment.Equip(LootSpawn.CreateItem(sword_id, 1, 2));
			SetGold(100000);
			int jobs = p.craft_prod.jobs.Count;

			// No ingredients: the rating is offered for diamonds, refused one short, then bought.
			CraftUI ui = Open<CraftUI>(w => w.type = EnumItemList.CRAFTING);
			DoubleClick(ui.GetChild("craft_list/preview/right_side/right_hand"));
			Click(ui.GetChild("craft_list/upgrade/craft_btn"));
			RatingBuyUI rating = GameWorld.Wait<RatingBuyUI>();
			// One diamond short of the rating's price.
			SetStock(EnumStock.GEMS, rating.price - 1);
			Click(rating.GetChild("buy_btn"));
			Assert.Equal(jobs, p.craft_prod.jobs.Count);
			GameWorld.Wait<NoMoneyUI>();
			UI.Close<NoMoneyUI>();
			SetStock(EnumStock.GEMS, rating.price);
			Click(rating.GetChild("buy_btn"));
			Assert.Equal(jobs + 1, p.craft_prod.jobs.Count);
			Assert.Equal(0u, Count((uint)EnumStock.GEMS));
			CraftJob job = p.craft_prod.jobs[jobs];
			Assert.False(job.ready);
			// The preview's damage is the hand's, now without the sword (and with it back, below).
			UILabel damage = ui.GetChild("craft_list/preview/txt_damage").GetComponent<UILabel>();
			// Compares the shown damage with what it shows after the combat stats are recomputed,
			// so a stale preview fails.
			System.Action same = () => { GameWorld.Frames(3, () => false); string shown = damage.text; p.combat.Refresh(); Assert.Equal(damage.text, shown); };
			same();

			// The game going to the background schedules a notice for the job.
			var notices = UM_NotificationController.instance.scheduled;
			// Cleared so only a notice scheduled by this pause can match.
			notices.Clear();
			EngineLoop.ApplicationPause(true);
			Assert.Contains(notices, n => n.title == "Equipment upgrade complete!");

			// Sped up for diamonds it is done at once.
			GameWorld.Frames(3, () => false);
			SetStock(EnumStock.GEMS, job.boost_cost);
			Click(ui.GetChild("craft_list/slot_" + (jobs + 1) + "_job_btn"));
			Assert.True(job.ready);
			Assert.Equal(0u, Count((uint)EnumStock.GEMS));
			// Finishing the job by a boost withdraws its scheduled notice.
			Assert.DoesNotContain(notices, n => n.title == "Equipment upgrade complete!");
			// Resumed so the rest of the test, and later tests, run unpaused.
			EngineLoop.ApplicationPause(false);
			GameWorld.Frames(3, () => false);
			Click(ui.GetChild("craft_list/slot_" + (jobs + 1) + "_take_btn"));
			same();
			Assert.Equal(jobs, p.craft_prod.jobs.Count);

			// The next locked slot is bought for diamonds.
			int slots = p.craft_prod.TOTAL_SLOTS;
			// At least one locked slot must remain to be bought.
			Assert.True(slots < p.craft_prod.MAX_SLOTS);
			// Slots count from 1, so slots + 1 is the first locked slot's button.
			Click(ui.GetChild("craft_list/slot_" + (slots + 1) + "_job_btn"));
			SlotBuyUI slot = GameWorld.Wait<SlotBuyUI>();
			SetStock(EnumStock.GEMS, slot.price);
			Click(slot.GetChild("buy_btn"));
			Assert.Equal(slots + 1, p.craft_prod.TOTAL_SLOTS);
			Assert.Equal(0u, Count((uint)EnumStock.GEMS));
		}
		finally
		{
			UI.Close<NoMoneyUI>();
			UI.Close<RatingBuyUI>();
			UI.Close<SlotBuyUI>();
			UI.Close<CraftUI>();
			p.equipment.Load(kept);
		}
	}

	[Fact]
	public void TheBlacksmithTakesAGoldPriceGrowingWithTheRatingAndOffersItsShortfallForDiamonds()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint[] swords = { G.conf.ValidID("@item/weapon/sword_1"), G.conf.ValidID("@item/weapon/sword_2") };
			foreach (uint sword in swords)
				Assert.True(p.inventory.AddItem(LootSpawn.CreateItem(sword, 1, 1)).IsEmpty());
			int jobs = p.craft_prod.jobs.Count;
			if (!p.craft_prod.CanAddNewJob())
				p.craft_prod.UpgradeSlots();

			// Each sword's upgrade shows its gold price; the better sword's is the higher.
			CraftUI ui = Open<CraftUI>(w => w.type = EnumItemList.CRAFTING);
			Inventory bag = ui.ev.inv_view.inv;
			uint[] prices = new uint[2];
			for (int n = 0; n < 2; n++)
			{
				DoubleClick(ui.ev.inv_view.slots[SlotOf(bag, swords[n])]);
				prices[n] = uint.Parse(ui.GetChild("craft_list/upgrade/txt_gold").GetComponent<UILabel>().text);
				// Back returns to the list for the second pick; the second sword stays picked for
				// the upgrade below.
				if (n == 0)
					Click(ui.GetChild("craft_list/upgrade/back_btn"));
			}
			// Both prices are at least one coin, and the second sword's is strictly higher.
			Assert.InRange(prices[0], 1u, prices[1] - 1);

			// Ten coins short, the ten are offered for diamonds; bought, the upgrade takes the price.
			SetGold(prices[1] - 10);
			SetStock(EnumStock.GEMS, CostCalc.GetGemsToBuyGold(10));
			Click(ui.GetChild("craft_list/upgrade/craft_btn"));
			GoldBuyUI buy = GameWorld.Wait<GoldBuyUI>();
			Assert.Equal("10", buy.GetChild("txt_amount").GetComponent<UILabel>().text);
			Click(buy.GetChild("buy_btn"));
			// The ten bought coins bring the gold exactly to the price.
			Assert.Equal(prices[1], Count((uint)EnumStock.GOLD));
			// Pressed again, with gold enough, the missing rating is offered for diamonds.
			Click(ui.GetChild("craft_list/upgrade/craft_btn"));
			RatingBuyUI rating = GameWorld.Wait<RatingBuyUI>();
			SetStock(EnumStock.GEMS, rating.price);
			Click(rating.GetChild("buy_btn"));
			Assert.Equal(jobs + 1, p.craft_prod.jobs.Count);
			Assert.Equal(0u, Count((uint)EnumStock.GOLD));
			p.craft_prod.RemoveJob(p.craft_prod.jobs[jobs]);
		}
		finally
		{
			UI.Close<GoldBuyUI>();
			UI.Close<RatingBuyUI>();
			UI.Close<CraftUI>();
		}
	}

	// With a staff in hand, closing after a pick: the window's last Update drew the released hero copy.
	[Fact]
	public void TheBlacksmithClosesAfterAPickWithAStaffInHand()
	{
		GameWorld.Ensure();
		Character p = G.self.player;
		var kept = new System.Collections.Generic.List<DataItem>();
		p.equipment.Save(ref kept);
		// Exceptions thrown in a component's Update are logged by Unity rather than raised here,
		// so the log is watched for them.
		string thrown = null;
		Application.LogCallback log = (msg, stack, type) => { if (type == LogType.Exception) thrown = msg; };
		Application.logMessageReceived += log;
		try
		{
			p.equipment.Equip(LootSpawn.CreateItem(G.conf.ValidID("@item/weapon/staff_1"), 1, 1));
			uint cap = G.conf.ValidID("@item/armor/helmet_1");
			Assert.True(p.inventory.AddItem(LootSpawn.CreateItem(cap, 1, 1)).IsEmpty());
			CraftUI ui = Open<CraftUI>(w => w.type = EnumItemList.CRAFTING);
			DoubleClick(ui.ev.inv_view.slots[SlotOf(ui.ev.inv_view.inv, cap)]);
			Click(ui.GetChild("craft_list/close_btn"));
			GameWorld.Frames(3, () => false);
			Assert.Null(thrown);
		}
		finally
		{
			// Unhooked so the handler does not outlive this test.
			Application.logMessageReceived -= log;
			UI.Close<CraftUI>();
			p.equipment.Load(kept);
		}
	}

	[Fact]
	public void TheHealerBrewsAPotionBoostedWithDiamondsButNotWithoutThem()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			PotionsUI ui = Open<PotionsUI>();
			GameWorld.Frames(3, () => false);
			// The rows are the potions to brew: the brewer's level-up (its product a book) is none.
			Assert.DoesNotContain(ui.GetChild("scroll_view/grid").GetComponentsInChildren<ConfComponent>(), c => c.conf is ProtoRecipe r && r.product.proto_id == PotionCraftRecipesList.GetUpgradeRecipe()?.product.proto_id);
			// The first recipe row after the hidden template.
			GameObject row = ui.GetChild("scroll_view/grid").transform.GetChild(1).gameObject;
			ProtoRecipe recipe = (ProtoRecipe)row.GetComponent<ConfComponent>().conf;
			uint potion = recipe.product.proto_id;
			uint potions = Count(potion);
			// Three coins over the cost, so the three left prove the exact charge.
			SetGold(recipe.cost + 3);
			// One diamond short of the boost.
			SetStock(EnumStock.GEMS, recipe.boost_cost - 1);
			int jobs = p.potion_prod.jobs.Count;

			Click(row.GetChild("recipe_btn"));
			GameWorld.Frames(60, () => p.potion_prod.jobs.Count > jobs);
			Assert.Equal(jobs + 1, p.potion_prod.jobs.Count);
			Assert.Equal(3u, Count((uint)EnumStock.GOLD));
			RecipeJob job = p.potion_prod.jobs[jobs];
			GameWorld.Frames(3, () => false);
			Assert.False(job.ready);

			// One diamond short the boost is refused and the bank is offered.
			GameObject boost = ui.GetChild("slot_" + (jobs + 1) + "_job_btn");
			Click(boost);
			Assert.False(job.ready);
			// The refused boost takes no diamonds.
			Assert.Equal(recipe.boost_cost - 1, Count((uint)EnumStock.GEMS));
			GameWorld.Wait<NoMoneyUI>();
			UI.Close<NoMoneyUI>();

			SetStock(EnumStock.GEMS, recipe.boost_cost);
			Click(boost);
			Assert.True(job.ready);
			Assert.Equal(0u, Count((uint)EnumStock.GEMS));
			GameWorld.Frames(3, () => false);
			Click(ui.GetChild("slot_" + (jobs + 1) + "_take_btn"));
			GameWorld.Frames(60, () => Count(potion) > potions);
			Assert.Equal(jobs, p.potion_prod.jobs.Count);
			Assert.Equal(potions + recipe.product.amount, Count(potion));
		}
		finally
		{
			UI.Close<NoMoneyUI>();
			UI.Close<PotionsUI>();
		}
	}

	[Fact]
	public void TheJewellerLevelsUpOnceItsXpIsFullRaisingTheManaLimitButNotWithoutGold()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint level = ManaLimit.current_level;
			// The jewel must have a next level to reach.
			Assert.True(level + 1 < ManaLimit.conf.upgrades.Count);
			ConfManaUpgrade next = ManaLimit.conf.upgrades[(int)level + 1];
			// Fills the XP to exactly what the next level asks.
			ManaLimit.AddManaXp(next.mana_xp);

			ManaDrainUI ui = Open<ManaDrainUI>();
			Click(ui.GetChild("levelup_btn"));
			GameWorld.Frames(60, () => UI.Find<ManaUpgradeUI>() != null);
			ManaUpgradeUI up = UI.Find<ManaUpgradeUI>();
			Assert.NotNull(up);

			// One coin short: nothing starts and the window stays.
			SetGold(next.cost - 1);
			GameWorld.Press(up.GetChild("upgrade_btn"));
			Assert.False(p.mana_drain_prod.is_upgrading);
			Assert.Equal(next.cost - 1, Count((uint)EnumStock.GOLD));
			// Closes any gold offer the shortfall opened before the second try.
			UI.Close<GoldBuyUI>();

			SetGold(next.cost);
			GameWorld.Press(up.GetChild("upgrade_btn"));
			Assert.True(p.mana_drain_prod.is_upgrading);
			Assert.Equal(0u, Count((uint)EnumStock.GOLD));

			// Allows 30 frames per unit of the upgrade time, plus 60 to spare.
			GameWorld.Frames(30 * (int)next.time + 60, () => !p.mana_drain_prod.is_upgrading);
			Assert.False(p.mana_drain_prod.is_upgrading);
			Assert.Equal(level + 1, ManaLimit.current_level);
			Assert.Equal(next.mana_limit, ManaLimit.Get());
		}
		finally
		{
			UI.Close<ManaUpgradeUI>();
			UI.Close<GoldBuyUI>();
			UI.Close<ManaDrainUI>();
		}
	}
}
