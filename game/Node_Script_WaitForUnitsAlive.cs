/*
 * Counts live units in G.self.units each tick and keeps running until the count is zero or, with a
 * positive conf.count, at most conf.count.
 */
using UnityEngine;
using bhl;

namespace game
{
	public class Node_Script_WaitForUnitsAlive : ScriptNode<Script_WaitForUnitsAlive> {
		
		public Node_Script_WaitForUnitsAlive() : base()
		{
		}

		public override BHS execute(object agent)
		{
			uint alive_units = 0;
			
			for (int i = 0; i < G.self.units.Count; ++i)
			{
				// A positive tag selects units by ntag; otherwise the count covers units hostile
				// to the player that are outside the FRIEND party.
				if (conf.tag > 0)
				{
					if (G.self.units[i].ntag == conf.tag)
					{
						// A count_disabled above 0 also counts disabled units, 0 counts only
						// interactive ones, and a negative value counts none.
						if (conf.count_disabled > 0)
						{
							if (G.self.units[i].is_disabled || G.self.units[i].is_interactive)
								alive_units += 1;
						}
						else if (conf.count_disabled == 0 && G.self.units[i].is_interactive)
						{
							alive_units += 1;
						}
					}
				}
				else if (Combat.IsEnemyToPlayer(G.self.units[i]) && G.self.units[i].party != EnumParty.FRIEND)
				{
					if (conf.count_disabled > 0)
					{
						if (G.self.units[i].is_disabled || G.self.units[i].is_interactive)
							alive_units += 1;
					}
					else if (conf.count_disabled == 0 && G.self.units[i].is_interactive)
					{
						alive_units += 1;
					}
				}
			}
			
			if (alive_units == 0)
				return BHS.SUCCESS;
			
			// With a count of 2, three live units keep the node running and two let it succeed.
			if (conf.count > 0 && alive_units <= conf.count)
				return BHS.SUCCESS;
			
			return BHS.RUNNING;
		}
	};
}
