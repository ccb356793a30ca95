using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the target's hit points as a share of its maximum (0..1).
    /// </summary>
    public class Node_Script_GetUnitHPPercent : ScriptNode<Script_GetUnitHPPercent>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.@var, go.AsComponent<CombatUnit>().GetHPPercent());
            return BHS.SUCCESS;
        }
    }
}
