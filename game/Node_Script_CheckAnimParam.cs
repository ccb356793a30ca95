/*
 * Reads a named float parameter from the agent's Animator and compares it with conf.val through
 * conf.op, returning SUCCESS on a match and FAILURE otherwise, so it never returns RUNNING.
 */
using UnityEngine;

namespace game
{
	//it checks once
	public class Node_Script_CheckAnimParam : ScriptNode<Script_CheckAnimParam>
	{
		/// <summary>
		/// Holds the last read value for inspect only.
		/// </summary>
		float last_param = -1;

		public Node_Script_CheckAnimParam() : base()
		{
		}
		
		public override bhl.BHS execute(object agent)
		{
			Animator anim = (agent as GameObject).AsComponent<Animator>();

			float p = anim.GetFloat(conf.name);
			last_param = p;

			if (ScriptUtils.Compare( last_param, conf.val, conf.op))
			{
				return bhl.BHS.SUCCESS;
			}
			
			return bhl.BHS.FAILURE;
		}
		
		public override string inspect(object agent)
		{
			// Shows -1 until the first execute stores a value read from the Animator.
			return "(" + conf.name + ":" + last_param + ")";
		}
	}
}
