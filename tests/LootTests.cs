using System.Collections.Generic;
using game;
using Xunit;

// What a unit proto drops: its loot list rolled by the game's reward generator (amounts within the
// configured range, each entry at its chance), as the booted game rolls it.
public class LootTests
{
	[Fact]
	public void AUnitProtoDropsItsConfiguredLoot()
	{
		GameWorld.Ensure();
		var proto = new ProtoUnit();
		proto.reset();
		proto.level = 3;
		var gold = new ConfReward();
		gold.reset();
		gold.proto_id = (uint)EnumStock.GOLD;
		gold.amount = 10;
		gold.amount2 = 20;
		proto.loot.Add(gold);
		var rare = new ConfReward();
		rare.reset();
		rare.proto_id = (uint)EnumStock.MANA;
		rare.amount = 1;
		rare.p = 25;
		rare.p_max = 100;
		proto.loot.Add(rare);

		var go = new UnityEngine.GameObject("loot_owner");
		var loot = go.AddComponent<LootItems>();
		loot.Add(proto.loot, proto.level);
		Assert.Equal(2, loot.items.Count);
		Assert.All(loot.items, i => Assert.Equal(3u, i.level));

		int rares = 0;
		for(int n = 0; n < 400; n++)
		{
			for(int i = 0; i < loot.items.Count; i++)
			{
				List<ItemAmount> got = RewardGenerator.Generate(loot.items[i].reward);
				foreach(ItemAmount a in got)
				{
					if(a.proto_id == (uint)EnumStock.GOLD)
						Assert.InRange(a.amount, 10u, 20u);
					else if(a.proto_id == (uint)EnumStock.MANA)
						rares++;
					else
						Assert.Fail("unexpected drop " + a.proto_id);
				}
				if(i == 0)
					Assert.Single(got);
			}
		}
		// A quarter of 400 rolls, give or take.
		Assert.InRange(rares, 60, 140);
	}
}
