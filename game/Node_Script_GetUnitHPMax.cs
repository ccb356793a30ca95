using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the target's maximum hit points in conf.var.
    /// </summary>
    public class Node_Script_GetUnitHPMax : ScriptNode<Script_GetUnitHPMax>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            // Fails only when the target does not resolve. The value goes into the agent's Memory.
            agent.AsComponent<Memory>().Set(conf.var, go.GetComponent<CombatUnit>().HP_MAX);
            return BHS.SUCCESS;
        }
    }
}
