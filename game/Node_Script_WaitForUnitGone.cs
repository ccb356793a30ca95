/*
 * Runs while the unit whose instance ID is stored in the agent's memory is still listed and
 * interactive. It succeeds once that unit is non-interactive or missing from G.self.units.
 */
using UnityEngine;
using bhl;

namespace game
{
	public class Node_Script_WaitForUnitGone : ScriptNode<Script_WaitForUnitGone>
	{
		public Node_Script_WaitForUnitGone() : base ()
		{
		}
		
		public override BHS execute(object agent)
		{
			int id = (int)((agent as GameObject).AsComponent<Memory>().Get (conf.unit_id));
			
			for (int i = 0; i < G.self.units.Count; ++i)
			{
				Unit u = G.self.units[i];
				
				if (u.GetInstanceID() == id)
				{
					return u.is_interactive ? bhl.BHS.RUNNING : bhl.BHS.SUCCESS;
				}
			}
			
			return BHS.SUCCESS;
		}
	}
}
