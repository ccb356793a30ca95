using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Puts the agent's equipped quiver into its memory: arrows per stack, bonus damage at the
    /// quiver's level and seconds to restore an arrow. Fails without a quiver.
    /// </summary>
    public class Node_Script_GetQuiverParams : ScriptNode<Script_GetQuiverParams>
    {
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            EquipmentSlot slot = u.equipment.GetOffhandSlot();
            if (slot == null || slot.Empty())
                return BHS.FAILURE;
            var proto = slot.item.proto as ProtoQuiver;
            if (proto == null)
                return BHS.FAILURE;
            Quiver quiver = Quiver.Make(slot.item);
            if (!GameExtensions.IsEmpty(conf.stack_size))
                u.memory.Set(conf.stack_size, proto.stack_size);
            if (!GameExtensions.IsEmpty(conf.damage_bonus))
                u.memory.Set(conf.damage_bonus, quiver.GetValue(0));
            if (!GameExtensions.IsEmpty(conf.restore_tick))
                u.memory.Set(conf.restore_tick, proto.restore_secs);
            return BHS.SUCCESS;
        }
    }
}
