using System.Collections.Generic;
using System.Linq;
using game;
using Xunit;

// The item rules on the booted game (GameWorld) with the shipped configs: a chest's loot rolled from
// its proto.
public class ItemJobsTests : KeepsTheBag
{
	static uint Id(string strid)
	{
		return G.conf.ValidID(strid);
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

	// The blacksmith's upgrade raises the level, so a gem put in as an ingredient stays out of the
	// product's sockets, and taken out again it leaves the gem the item itself holds.
	[Fact]
	public void AGemTakenOutOfAnUpgradesIngredientsLeavesTheProductsOwnGem()
	{
		GameWorld.Ensure();
		uint sword_id = Id("@item/weapon/sword_1"), gem = Id("@item/gem/cleave_1");
		InventoryItem sword = LootSpawn.CreateItem(sword_id, 1, 1);
		sword.gem_sockets[0] = new ItemSocket(gem, 1);
		Assert.True(G.self.player.inventory.AddItem(sword).IsEmpty());
		ProtoCraft recipe = CraftRecipes.GetAll(EnumItemList.CRAFTING).Single(r => r.source.proto_id == sword_id && r.source.socket1 == gem);

		var ingreds = new List<CraftIngredient>(new CraftIngredient[recipe.items.Count]);
		CraftProduction.ResetIngredients(recipe, ingreds);
		Assert.True(CraftProduction.AddToIngredients(recipe, ingreds, 0, LootSpawn.CreateItem(gem, 1)));
		CraftProduction.RemoveFromIngredients(recipe, G.self.player.inventory, ingreds, 0);
		Assert.Equal(gem, recipe.product.socket1);
	}
}
