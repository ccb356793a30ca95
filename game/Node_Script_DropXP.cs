/*
 * Hands the agent's Unit to XP.CollectFromUnit and always succeeds.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_DropXP: ScriptNode<Script_DropXP>
	{
		public override bhl.BHS execute(object agent)
		{
			Unit u = (agent as GameObject).AsComponent<Unit>();
			XP.CollectFromUnit(u);
			
			return bhl.BHS.SUCCESS;
		}
	}
}
