using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_SetUnitMagicShield : ScriptNode<Script_SetUnitMagicShield>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            // Only a missing target fails; conf.value goes to SetMagicShield unchanged.
            go.AsComponent<CombatUnit>().SetMagicShield(conf.value);
            return BHS.SUCCESS;
        }
    }
}
