/*
 * Activates or deactivates every unit whose proto id equals conf.proto_id, with a positive
 * conf.show meaning active, and always succeeds.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_ShowUnit : ScriptNode<Script_ShowUnit>
	{
		public override BHS execute(object agent)
		{
			for (int i = 0; i < G.self.units.Count; ++i)
			{
				var unit = G.self.units[i];
				if (unit.proto.id == conf.proto_id)
					unit.gameObject.SetActive(conf.show > 0);
			}

			return BHS.SUCCESS;
		}
	}
}
