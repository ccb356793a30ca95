/*
 * Records the resolved target's weapon attack count at init and re-resolves the target every tick.
 * It keeps running while the count is unchanged and succeeds once it differs.
 */
using UnityEngine;
using bhl;

namespace game
{
	public class Node_Script_WaitUnitWeaponAttack : ScriptNode<Script_WaitUnitWeaponAttack>
	{
		uint weapon_attacks;
		
		public Node_Script_WaitUnitWeaponAttack() : base ()
		{
		}
		
		public override void init(object agent)
		{
			GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
			Unit ntarget = target.GetComponent<Unit>();
			
			weapon_attacks = ntarget.combat.weapon_attacks;
		}
		
		public override BHS execute(object agent)
		{
			GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);
			Unit ntarget = target.GetComponent<Unit>();
			
			if (weapon_attacks == ntarget.combat.weapon_attacks)
				return BHS.RUNNING;
			
			return BHS.SUCCESS;
		}
	}
}
