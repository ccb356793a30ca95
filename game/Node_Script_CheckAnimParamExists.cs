/*
 * Succeeds only when Animator.IsParameterControlledByCurve reports the configured parameter as
 * curve-controlled; every other case fails.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_CheckAnimParamExists: ScriptNode<Script_CheckAnimParamExists>
	{
		public Node_Script_CheckAnimParamExists() : base()
		{
		}

		public override bhl.BHS execute(object agent)
		{
			Animator anim = (agent as GameObject).AsComponent<Animator>();

			if (!anim.IsParameterControlledByCurve(conf.name))
			{
				return bhl.BHS.FAILURE;
			}

			return bhl.BHS.SUCCESS;
		}
	}
}
