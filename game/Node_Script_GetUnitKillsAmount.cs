using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores how many units the target has killed in conf.var.
    /// </summary>
    public class Node_Script_GetUnitKillsAmount : ScriptNode<Script_GetUnitKillsAmount>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.var, go.GetComponent<CombatUnit>().kills);
            return BHS.SUCCESS;
        }
    }
}
