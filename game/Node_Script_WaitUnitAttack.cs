/*
 * Records the resolved target's attack count at init and keeps running until that count differs,
 * so it succeeds after the target's first attack since the node started.
 */
using UnityEngine;
using bhl;

namespace game
{
	public class Node_Script_WaitUnitAttack : ScriptNode<Script_WaitUnitAttack>
	{
		uint attacks;
		
		public Node_Script_WaitUnitAttack() : base ()
		{
		}

 		public override void init(object agent)
		{
			GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
			Unit ntarget = target.GetComponent<Unit>();
			
			attacks = ntarget.combat.attacks;
		}

		public override BHS execute(object agent)
		{
			GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
			Unit ntarget = target.GetComponent<Unit>();
			
			if (attacks == ntarget.combat.attacks)
				return BHS.RUNNING;
			
			return BHS.SUCCESS;
		}
	}
}
