/*
 * At init, counts the units that match by tag or, when is_boss is 1, by being a boss. Each tick it
 * counts the interactive ones among them. It succeeds when none remain or when at least conf.count
 * have gone since init.
 */
using UnityEngine;
using bhl;

namespace game
{
	public class Node_Script_WaitForUnitsGone : ScriptNode<Script_WaitForUnitsGone> {
		uint total_units;
		uint alive_units;
		
		public Node_Script_WaitForUnitsGone() : base()
		{
		}
		
		/// <summary>
		/// The baseline counts matching units whether or not they are interactive.
		/// </summary>
		public override void init(object agent) 
		{
			total_units = 0;
			for (int i = 0; i < G.self.units.Count; ++i)
			{
				Unit u = G.self.units[i];
				if ((conf.tag != 0 && u.ntag == conf.tag) ||
				    (conf.is_boss == 1 && u.is_boss))
				{
					++total_units;
				}
			}
		}
		
		public override BHS execute(object agent)
		{
			alive_units = 0;
			
			for (int i = 0; i < G.self.units.Count; ++i)
			{
				Unit u = G.self.units[i];
				if ((conf.tag != 0 && u.ntag == conf.tag) || 
				    (conf.is_boss == 1 && u.is_boss))
				{
					if (u.is_interactive)
					{
						++alive_units;
					}
				}
			}

			// Unsigned subtraction: if alive_units exceeds total_units, gone is taken as zero so
			// it cannot wrap.
			uint gone = total_units > alive_units ? total_units - alive_units : 0;
			
			if (alive_units == 0)
				return BHS.SUCCESS;
			
			// With 5 units at init, 3 still alive and a count of 2, gone is 2 and the node
			// succeeds.
			if (conf.count > 0 && gone >= conf.count)
				return BHS.SUCCESS;
			
			return BHS.RUNNING;
		}
		
		public override string inspect(object agent)
		{
			return "(tag:" + conf.tag + "; alive:" + alive_units + "; is_boss" + conf.is_boss + ")";
		}
	};
}
