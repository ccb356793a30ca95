using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the proto id conf.proto in the target's memory under conf.var.
    /// </summary>
    public class Node_Script_ProtoId2Var : ScriptNode<Script_ProtoId2Var>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            go.GetComponent<Memory>().Set(conf.var, conf.proto);
            return BHS.SUCCESS;
        }
    }
}
