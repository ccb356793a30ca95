using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds when some enemy has the target as its current target.
    /// </summary>
    public class Node_Script_IsUnitUnderEnemyTarget : ScriptNode<Script_IsUnitUnderEnemyTarget>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            // Only enemies can take a unit as target, and each counts itself in its target's
            // attackers.
            return go.GetComponent<CombatUnit>().attackers > 0 ? BHS.SUCCESS : BHS.FAILURE;
        }
    }
}
