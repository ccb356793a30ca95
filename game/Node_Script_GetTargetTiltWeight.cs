/*
 * Stores a weight between 0 and 1 in memory that grows as the agent's combat target gets closer;
 * with no target the weight is 0.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_GetTargetTiltWeight : ScriptNode<Script_GetTargetTiltWeight>
	{
		public override bhl.BHS execute(object agent)
		{
			Unit unit = (agent as GameObject).AsComponent<Unit>();
			float val = 0.0f;

			Unit target = unit.combat.target;
			
			if (target != null)
			{
				// This is a squared radius, about 4.9 units; at a squared distance of 6 the weight
				// is 1 - 6/24 = 0.75, and beyond 24 it clamps to 0.
				float radiusSqr = 24.0f;
				float d = (target.transform.position - unit.transform.position).sqrMagnitude;
				val = Mathf.Clamp01(1.0f - d / radiusSqr);
			}

			unit.memory.Set(conf.var, val);

			return bhl.BHS.SUCCESS;
		}
	}
}
