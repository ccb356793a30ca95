using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Puts the agent's equipped focus into its memory: seconds per restore and the share it
    /// restores, the share of damage its shield absorbs and the shield's size at the focus level.
    /// Fails without a focus.
    /// </summary>
    public class Node_Script_GetFocusParams : ScriptNode<Script_GetFocusParams>
    {
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            EquipmentSlot slot = u.equipment.GetOffhandSlot();
            if (slot == null || slot.Empty())
                return BHS.FAILURE;
            var proto = slot.item.proto as ProtoFocus;
            if (proto == null)
                return BHS.FAILURE;
            Focus focus = Focus.Make(slot.item);
            if (!GameExtensions.IsEmpty(conf.restore_tick))
                u.memory.Set(conf.restore_tick, proto.restore_secs);
            if (!GameExtensions.IsEmpty(conf.restore_tick_percent))
                u.memory.Set(conf.restore_tick_percent, (float)proto.restore_percent);
            if (!GameExtensions.IsEmpty(conf.damage_absorption))
                u.memory.Set(conf.damage_absorption, (float)proto.absorbs_share);
            if (!GameExtensions.IsEmpty(conf.shield_max))
                u.memory.Set(conf.shield_max, focus.GetValue(0));
            return BHS.SUCCESS;
        }
    }
}
