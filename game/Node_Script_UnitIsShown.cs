/*
 * Succeeds when the first unit with proto id conf.proto_id is itself active. It fails when that
 * unit is inactive or no unit has the id, and later units with the same id are not checked.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_UnitIsShown : ScriptNode<Script_UnitIsShown>
	{
		public override BHS execute(object agent)
		{
			for (int i = 0; i < G.self.units.Count; ++i)
			{
				var unit = G.self.units[i];
				if (unit.proto.id == conf.proto_id)
				{
					if (unit.gameObject.activeSelf == false)
						return BHS.FAILURE;

					return BHS.SUCCESS;
				}
			}

			return BHS.FAILURE;
		}
	}
}
