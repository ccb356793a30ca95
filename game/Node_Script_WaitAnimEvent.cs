/*
 * Keeps running until the agent's AI has recorded the configured animation event, then succeeds;
 * init resets the wait timer.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_WaitAnimEvent : ScriptNode<Script_WaitAnimEvent>
	{
		float	wait_time;

		public Node_Script_WaitAnimEvent() : base()
		{
		}

		public override void init(object agent) 
		{
			wait_time = 0;
		}
		
		public override bhl.BHS execute(object agent)
		{
			AI ai = (agent as GameObject).AsComponent<AI>();

			if (ai.anim_events.Contains(conf.name))
				return bhl.BHS.SUCCESS;

			// After more than 5 seconds an error is logged and the timer restarts, so the log
			// repeats about every 5 seconds while the wait goes on.
			wait_time += Time.deltaTime;
			if (wait_time > 5) {
				Log.Error ("Too long waiting for anim event " + conf.name); 
				wait_time = 0;
			}
			return bhl.BHS.RUNNING;
		}
		
		public override string inspect(object agent)
		{
			return "(" + conf.name + ")";
		}
	}
}
