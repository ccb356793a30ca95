/*
 * Sets the named Animator float on the agent to the configured value and succeeds in the same
 * tick.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_SetAnimParam : ScriptNode<Script_SetAnimParam>
	{
		public Node_Script_SetAnimParam() : base()
		{
		}
		
		public override bhl.BHS execute(object agent)
		{
			Animator anim = (agent as GameObject).AsComponent<Animator>();
			anim.SetFloat(conf.name, conf.val);
			return bhl.BHS.SUCCESS;
		}
	}
}
