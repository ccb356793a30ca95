/*
 * Condition that resolves the configured target relative to the agent and succeeds only when that
 * target unit's weapon reports the configured attack type. An unresolved target fails.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_CheckWeaponType : ScriptNode<Script_CheckWeaponType>
    {
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();

            var target = TargetUtils.Resolve(conf.target, u.gameObject);
            if (target == null)
            {
                return BHS.FAILURE;
            }

            var unit = target.AsComponent<Unit>();
            var cu = unit.combat;

            if (cu.weapon.GetAttackType() != conf.type)
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
}
