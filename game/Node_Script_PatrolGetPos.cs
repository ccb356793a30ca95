/*
 * Reads a path name and a point index from the unit's memory, looks up that point on the path's
 * PolyTool and stores it in the destination variable.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_PatrolGetPos : ScriptNode<Script_PatrolGetPos>
	{
		public override bhl.BHS execute(object agent)
		{
			Unit unit = (agent as GameObject).AsComponent<Unit>();

			DynVal path_name = unit.memory.Get(conf.var_path);
			PolyTool path = ScriptUtils.ResolvePath(path_name.s).EnsureComponent<PolyTool>();
			
			int idx = unit.memory.Get(conf.var_idx).i;
			
			Vector3 pt = path.points[idx];
			
			unit.memory.Set(conf.var_dst, pt);
			
			return bhl.BHS.SUCCESS;
		}
	}
}
