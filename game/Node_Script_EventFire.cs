/*
 * Fires the named event on the agent's BaseAI and succeeds at once.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_EventFire : ScriptNode<Script_EventFire>
	{
		public override BHS execute(object agent)
		{
			BaseAI ai = agent.AsComponent<BaseAI>();

			ai.EventFire(conf.name);

			return BHS.SUCCESS;
		}
	}
}
