using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores how many hits have landed on the target so far in conf.var.
    /// </summary>
    public class Node_Script_GetUnitHitCount : ScriptNode<Script_GetUnitHitCount>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.var, go.GetComponent<Unit>().hit_count);
            return BHS.SUCCESS;
        }
    }
}
