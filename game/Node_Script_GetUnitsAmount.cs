/*
 * Counts the units that conf.matcher selects relative to the agent's Unit, or relative to the
 * player when the agent has no Unit. The count is stored in the agent's Memory and the node
 * succeeds.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_GetUnitsAmount : ScriptNode<Script_GetUnitsAmount>
	{
		/// <summary>
		/// Kept as a field so that inspect can show the last count.
		/// </summary>
		float count;

		public Node_Script_GetUnitsAmount() : base()
		{
		}

		public override bhl.BHS execute(object agent)
		{
			Unit from_unit = (agent as GameObject).GetComponent<Unit>();

			if (from_unit == null)
			{
				from_unit = G.self.player;
			}

			count = ScriptUtils.GetUnitsByMatcher(from_unit, conf.matcher).Count;

			Memory m = (agent as GameObject).AsComponent<Memory>();
			m.Set (conf.var, new DynVal (count));
			return bhl.BHS.SUCCESS;
		}
		
		public override string inspect(object agent)
		{
			return "(" + conf.var + ":" + count + ")";
		}
	}
}
