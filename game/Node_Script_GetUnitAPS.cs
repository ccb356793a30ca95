using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the target's attacks per second with its current weapon in conf.var.
    /// </summary>
    public class Node_Script_GetUnitAPS : ScriptNode<Script_GetUnitAPS>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.var, go.GetComponent<CombatUnit>().GetAPS());
            return BHS.SUCCESS;
        }
    }
}
