using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Sets the share of each hit (0..1) that the target's magic shield takes.
    /// </summary>
    public class Node_Script_SetUnitMagicShieldDamageAbsorption : ScriptNode<Script_SetUnitMagicShieldDamageAbsorption>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            go.AsComponent<CombatUnit>().SetMagicShieldDamageAbsorption(conf.value);
            return BHS.SUCCESS;
        }
    }
}
