using System.Collections.Generic;
using game;
using Xunit;

public class ShuffleBagTests
{
	[Fact]
	public void EachCycleDrawsEveryCopyOnce()
	{
		var bag = new ShuffleBag<string>(4);
		bag.Add("a", 3);
		bag.Add("b", 1);
		// Three cycles of four draws each; every cycle must yield three "a" and one "b", in any
		// order.
		for(int cycle = 0; cycle < 3; cycle++)
		{
			var counts = new Dictionary<string, int> { { "a", 0 }, { "b", 0 } };
			for(int i = 0; i < 4; i++)
				counts[bag.Next()]++;
			Assert.Equal(3, counts["a"]);
			Assert.Equal(1, counts["b"]);
		}
	}
}
