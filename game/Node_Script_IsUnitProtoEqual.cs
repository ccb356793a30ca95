using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_IsUnitProtoEqual : ScriptNode<Script_IsUnitProtoEqual>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            Unit u = go.GetComponent<Unit>();
            // Fails, rather than throwing, when the target carries no Unit component.
            return u != null && u.proto.id == conf.proto ? BHS.SUCCESS : BHS.FAILURE;
        }
    }
}
