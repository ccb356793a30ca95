/*
 * Stays RUNNING until the agent's BaseAI raises an event whose name equals conf.name, then
 * succeeds from that tick on.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_EventWait : ScriptNode<Script_EventWait>
	{
		bool fired = false;

		public override void init(object agent)
		{
			BaseAI ai = agent.AsComponent<BaseAI>();
			// Removing the handler before adding it keeps a single subscription if init runs
			// twice, and resetting the flag makes each run wait afresh.
			ai.OnEvent -= OnEvent;
			ai.OnEvent += OnEvent;
			fired = false;
		}

		public override void deinit(object agent)
		{
			BaseAI ai = agent.AsComponent<BaseAI>();
			ai.OnEvent -= OnEvent;
		}

		public override BHS execute(object agent)
		{
			if (fired == false)
				return BHS.RUNNING;

			return BHS.SUCCESS;
		}

		void OnEvent(string e)
		{
			if (e == conf.name)
				fired = true;
		}
	}
}
