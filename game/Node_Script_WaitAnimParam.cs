/*
 * Runs until the named Animator float satisfies conf.op against conf.val, then succeeds. Meanwhile
 * it logs an error when the value keeps repeating for too long.
 */
using UnityEngine;

namespace game
{
	public class Node_Script_WaitAnimParam : ScriptNode<Script_WaitAnimParam>
	{
		float	not_changed_timer = 0;

		/// <summary>
		/// Negative infinity marks that no sample has been taken yet, so the first tick never
		/// counts as unchanged.
		/// </summary>
		float last_param = float.NegativeInfinity;

		public Node_Script_WaitAnimParam() : base()
		{
		}

		public override void init(object agent) 
		{
			last_param = float.NegativeInfinity;
			not_changed_timer = 0;
		}
		
		public override bhl.BHS execute(object agent)
		{
			Animator anim = (agent as GameObject).AsComponent<Animator>();

			float p = anim.GetFloat(conf.name);

			if (last_param != float.NegativeInfinity && last_param == p)
			{
				// Scaling by anim.speed means a paused Animator adds nothing; at speed 0.5 it
				// takes 10 real seconds of repeated values to pass 5.
				not_changed_timer += anim.speed * Time.deltaTime;
			}

			if (not_changed_timer > 5)
			{
				Log.Error("Parameter '" + conf.name + "'(" + p + ") is not changed for way too long!");
				not_changed_timer = 0;
			}

			last_param = p;

			if (ScriptUtils.Compare( last_param, conf.val, conf.op))
			{
				return bhl.BHS.SUCCESS;
			}
			
			return bhl.BHS.RUNNING;
		}
		
		public override string inspect(object agent)
		{
			return "(" + conf.name + ":" + last_param + ", " + not_changed_timer +")";
		}
	}
}
