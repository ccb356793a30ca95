using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the proto id of the target's equipped focus; fails without one.
    /// </summary>
    public class Node_Script_GetFocusProtoId : ScriptNode<Script_GetFocusProtoId>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            EquipmentSlot slot = go.AsComponent<Unit>().equipment.GetOffhandSlot();
            if (slot == null || slot.Empty() || !(slot.item.proto is ProtoFocus))
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.@var, slot.item.proto_id);
            return BHS.SUCCESS;
        }
    }
}
