using game;
using UnityEngine;
using Xunit;
using static ScreenTests;

// The mage's timed job, driven through its window's own handlers in the booted game (GameWorld).
public class MageJobsTests : KeepsTheBag
{
	[Fact]
	public void TheMageUpgradesAGemATierForManaOnTimeButNotWithoutTheMana()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint gem_id = G.conf.ValidID("@item/gem/cleave_1");
			Assert.True(p.inventory.AddItem(LootSpawn.CreateItem(gem_id, 1)).IsEmpty());
			uint gems = Count(gem_id);
			SetGold(500);
			int jobs = p.ability_upgrade_prod.jobs.Count;
			// With a free slot in the sword's set the collected gem is put to use there.
			p.abilities.Clear();

			// The gem goes in by a double tap in the mage's bag (the window MageShow opens).
			AbilityUpgradeUI ui = Open<AbilityUpgradeUI>();
			DoubleClick(ui.inv_view.slots[ui.inv_view.inv.FindItemIdx(gem_id).i]);
			ProtoCraft recipe = ui.selected_upgrade;
			Assert.Equal(1u, recipe.product.level);
			Assert.True(recipe.rating_cost > 0);
			GameObject upgrade = ui.GetChild("evolve/evolve_btn");

			// One mana short: nothing starts and nothing is taken.
			TownJobsTests.SetStock(EnumStock.MANA, recipe.rating_cost - 1);
			Click(upgrade);
			Assert.Equal(jobs, p.ability_upgrade_prod.jobs.Count);
			Assert.Equal(gems, Count(gem_id));
			UI.Close<ManaBuyUI>();

			TownJobsTests.SetStock(EnumStock.MANA, recipe.rating_cost);
			Click(upgrade);
			Assert.Equal(jobs + 1, p.ability_upgrade_prod.jobs.Count);
			CraftJob job = p.ability_upgrade_prod.jobs[jobs];
			Assert.Equal(gems - 1, Count(gem_id));
			Assert.Equal(0u, Count((uint)EnumStock.MANA));
			Assert.Equal(500 - recipe.cost, Count((uint)EnumStock.GOLD));
			Assert.False(job.ready);

			// Done on time, the collected gem is the next tier.
			GameWorld.Frames(30 * (int)job.duration + 60, () => job.ready);
			Assert.True(job.ready);
			GameWorld.Frames(3, () => false);
			Click(ui.GetChild("slot_" + (jobs + 1) + "_take_btn"));
			GameWorld.Frames(60, () => p.abilities.GetAsItem(0, EnumEquipmentCategory.WEAPON_MELEE).IsValid());
			Assert.Equal(jobs, p.ability_upgrade_prod.jobs.Count);
			InventoryItem got = p.abilities.GetAsItem(0, EnumEquipmentCategory.WEAPON_MELEE);
			Assert.Equal(gem_id, got.proto_id);
			Assert.Equal(1, (int)got.level);
		}
		finally
		{
			UI.Close<ManaBuyUI>();
			UI.Close<AbilityUpgradeUI>();
			G.self.player.abilities.Clear();
		}
	}

	[Fact]
	public void AGemEquippedInAbilitySlot0EvolvesWithItsExtraGemFromBagSlot0()
	{
		GameWorld.Ensure();
		try
		{
			Character p = G.self.player;
			uint gem_id = G.conf.ValidID("@item/gem/cleave_1"), evolver = G.conf.ValidID("@item/evolver/evolver_1");
			// The fully upgraded gem in ability slot 0, its extra gem in bag slot 0, the evolver in the bag.
			p.abilities.Clear();
			p.abilities.EquipUnsafe(LootSpawn.CreateItem(gem_id, 1, 0, 2), 0, EnumEquipmentCategory.WEAPON_MELEE);
			p.inventory.ConsumeItem(0, p.inventory.GetSlot(0));
			Assert.True(p.inventory.AddItem(LootSpawn.CreateItem(gem_id, 1), new Inventory.Index(0)).IsEmpty());
			Assert.True(p.inventory.AddItem(LootSpawn.CreateItem(evolver, 1)).IsEmpty());
			uint gems = Count(gem_id), evolvers = Count(evolver);
			SetGold(500);
			int jobs = p.ability_upgrade_prod.jobs.Count;

			AbilityUpgradeUI ui = Open<AbilityUpgradeUI>();
			DoubleClick(ui.GetChild("types/item_meele1"));
			Click(ui.GetChild("evolve/evolve_btn"));
			Assert.Equal(jobs + 1, p.ability_upgrade_prod.jobs.Count);
			Assert.Equal(gems - 1, Count(gem_id));
			Assert.Equal(evolvers - 1, Count(evolver));
			p.ability_upgrade_prod.RemoveJob(p.ability_upgrade_prod.jobs[jobs]);
		}
		finally
		{
			UI.Close<ErrorMessageUI>();
			UI.Close<AbilityUpgradeUI>();
			G.self.player.abilities.Clear();
		}
	}

	// The mage's pointer to a gem's better version (config/ability2location's tiers): the sword gem's
	// is the next tier's; a bow gem, which no tier lists, has none.
	[Fact]
	public void AGemsBetterVersionIsTheNextTiersOrNoneWhereNoTierListsItsClass()
	{
		GameWorld.Ensure();
		var l2a = new Location2Ability();
		Assert.Equal(G.conf.ValidID("@item/gem/cleave_2"), l2a.FindMoreQualityVersion(G.conf.Get<ProtoGem>("@item/gem/cleave_1")));
		var bow_gem = new ProtoGem();
		bow_gem.suits_for.Add(EnumEquipmentCategory.WEAPON_RANGED);
		Assert.Equal(0u, l2a.FindMoreQualityVersion(bow_gem));
	}
}
