/*
 * Computes a position from conf.pos relative to the agent's Transform and stores it in the
 * resolved target's Memory. It fails when the target is missing or PosUtils.TryApply fails.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_Pos2Var : ScriptNode<Script_Pos2Var>
	{	

		public override bhl.BHS execute(object agent)
		{
			GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
			if (target == null)
				return bhl.BHS.FAILURE;

			Transform src = (agent as GameObject).AsComponent<Transform>();
			Vector3 pos = Vector3.zero;

			if (!PosUtils.TryApply (conf.pos, src, ref pos))
			{
				return bhl.BHS.FAILURE;
			}

			Memory m = target.GetComponent<Memory>();
			m.Set(conf.var, new DynVal (pos));

			return bhl.BHS.SUCCESS;
		}
	}
}
