using System.Collections.Generic;
using System.Linq;
using game;
using Xunit;

// The item rules on the booted game (GameWorld) with the shipped configs: a chest's loot rolled from
// its proto, and the blacksmith's timed upgrade that takes its ingredients and makes the upgraded item.
public class ItemJobsTests : KeepsTheBag
{
	static uint Id(string strid)
	{
		return G.conf.ValidID(strid);
	}

	// The bag slot holding this very item (same proto, rolls and level), or -1.
	static int SlotOf(Inventory inv, InventoryItem item)
	{
		for(int i = 0; i < inv.TOTAL_SLOTS; i++)
			if(inv.GetSlot(i).IsValid() && inv.GetSlot(i).IsCompatible(item))
				return i;
		return -1;
	}

	static InventoryItem Spawn(string strid, uint loot_level)
	{
		return LootSpawn.CreateItem(Id(strid), 1, loot_level);
	}

	[Fact]
	public void AChestProtoRollsOneGearPieceAndGoldAtItsLevel()
	{
		GameWorld.Ensure();
		for(int n = 0; n < 20; n++)
		{
			InventoryItem box = InventoryItem.Make(Id("@item/lockbox/common_1"), 1);
			box.loot_level = 4;
			List<InventoryItem> rewards = LockboxRewards.GenerateRewards(ref box);
			Assert.Equal(2, rewards.Count);

			InventoryItem gear = rewards.Single(r => r.proto is ProtoEquipment);
			Assert.Equal(4, (int)gear.loot_level);
			if(gear.proto is ProtoWeapon)
			{
				ConfWeaponBaseDamage d = ((ProtoWeapon)gear.proto).base_damage;
				Assert.InRange((int)gear.extra_value_1, (int)d.min[0], (int)d.min[1]);
				Assert.InRange((int)gear.extra_value_2, (int)d.max[0], (int)d.max[1]);
			}
			else
			{
				ProtoArmor armor = Assert.IsType<ProtoArmor>(gear.proto);
				Assert.InRange((int)gear.extra_value_1, (int)armor.base_armor[0], (int)armor.base_armor[1]);
			}

			InventoryItem gold = rewards.Single(r => r.proto_id == (uint)EnumStock.GOLD);
			Assert.InRange(gold.amount, 50, 100);
		}
	}

	[Fact]
	public void TheBlacksmithTakesTheIngredientsAndMakesTheUpgradedItemOnTime()
	{
		GameWorld.Ensure();
		Character p = G.self.player;
		Inventory inv = p.inventory;
		InventoryItem sword = Spawn("@item/weapon/sword_1", 2);
		uint helmet = Id("@item/armor/helmet_1");
		Assert.True(inv.AddItem(sword).IsEmpty());
		for(int n = 0; n < 2; n++)
			Assert.True(inv.AddItem(Spawn("@item/armor/helmet_1", 2)).IsEmpty());
		uint helmets = inv.GetTotalAmount(helmet);

		ProtoCraft recipe = CraftRecipes.GetAll(EnumItemList.CRAFTING, p)
			.First(r => InventoryItem.Load(r.source).IsCompatible(sword));
		Assert.Equal((uint)sword.level + 1, recipe.product.level);

		// The source and two helmets leave the bag for the craft.
		var ingreds = Enumerable.Repeat(new CraftIngredient(), recipe.items.Count).ToList();
		CraftProduction.ResetIngredients(recipe, ingreds);
		for(int n = 0; n < 2; n++)
		{
			int i = inv.FindItemIdx(helmet).i;
			InventoryItem h = inv.GetSlot(i);
			Assert.True(inv.ConsumeItem(i, h));
			Assert.True(CraftProduction.AddToIngredients(recipe, ingreds, -1, h));
		}
		Assert.True(CraftProduction.ValidateSpecialIngredients(recipe, ingreds));
		int s = SlotOf(inv, sword);
		Assert.True(inv.ConsumeItem(s, inv.GetSlot(s)));
		Assert.True(Economics.Spend(EnumEventContext.START_CRAFT, EnumStock.GOLD, recipe.cost));

		CraftJob job = p.craft_prod.NewJob(recipe);
		Assert.NotNull(job);
		Assert.Equal(helmets - 2, inv.GetTotalAmount(helmet));
		// (another test's loot may hold a like sword elsewhere in the bag)
		Assert.False(inv.GetSlot(s).IsValid());
		Assert.False(job.ready);

		GameWorld.Frames(30 * (int)recipe.time / 2, () => job.ready);
		Assert.False(job.ready);
		GameWorld.Frames(30 * (int)recipe.time + 30, () => job.ready);
		Assert.True(job.ready);

		p.craft_prod.RemoveJob(job);
		Assert.True(inv.AddItem(job.product).IsEmpty());
		InventoryItem upgraded = sword;
		upgraded.level = sword.level + 1;
		int u = SlotOf(inv, upgraded);
		Assert.True(u >= 0);
		Assert.True(Weapon.Make(inv.GetSlot(u)).GetAvgDamage() > Weapon.Make(sword).GetAvgDamage());
	}
}
