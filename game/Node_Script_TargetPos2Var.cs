using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the target's position in the agent's conf.var.
    /// </summary>
    public class Node_Script_TargetPos2Var : ScriptNode<Script_TargetPos2Var>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.var, go.transform.position);
            return BHS.SUCCESS;
        }
    }
}
