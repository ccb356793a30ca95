using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Sets the target's hit points to a share of its maximum (0..1).
    /// </summary>
    public class Node_Script_SetUnitHPPercent : ScriptNode<Script_SetUnitHPPercent>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            go.AsComponent<CombatUnit>().SetHPPercent(conf.value);
            return BHS.SUCCESS;
        }
    }
}
