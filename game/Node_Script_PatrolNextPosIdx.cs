/*
 * Keeps a patrol point index in memory. The index starts at the path point nearest the unit and
 * moves to the next point, wrapping to 0 after the last, once the unit is close to the current
 * point.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_PatrolNextPosIdx : ScriptNode<Script_PatrolNextPosIdx>
	{
		public override bhl.BHS execute(object agent)
		{
			Unit unit = (agent as GameObject).AsComponent<Unit>();
			Memory m = unit.memory;
			Vector3 upos = unit.transform.position;
			
			PolyTool path = ScriptUtils.ResolvePath((string)m.Get(conf.var_path)).EnsureComponent<PolyTool>();
			
			float idx = -1;

			DynVal var_idx;
			if (!m.TryGet (conf.var_idx, out var_idx))
			{
				idx = FindNearestIdx(path, upos);
				m.Set(conf.var_idx, idx);
			}
			else
			{
				idx = (float)var_idx;
			}

			Vector3 pt = path.points[(int)idx];
			
			// 0.2 is a squared distance, about 0.45 units; with 4 points, index 3 advances to 0.
			if ((pt - upos).sqrMagnitude < 0.2f)
			{
				idx = (((int)idx + 1) % path.points.Length);
			}
			
			m.Set(conf.var_idx, idx);
			
			return bhl.BHS.SUCCESS;
		}
		
		/// <summary>
		/// Scans all points for the smallest squared distance and returns -1 when the path has no
		/// points.
		/// </summary>
		private int FindNearestIdx(PolyTool path, Vector3 upos)
		{
			int idx = -1;
			float dist = 0;
			for (int i = 0; i < path.points.Length; ++i)
			{
				float d = (path.points[i] - upos).sqrMagnitude;
				
				if (idx == -1 || d < dist)
				{
					idx = i;
					dist = d;
				}
			}
			return idx;
		}
	}
}
