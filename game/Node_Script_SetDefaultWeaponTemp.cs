/*
 * Replaces the agent Unit's default weapon with the configured one on init and restores the weapon
 * saved at that moment in defer, so the change lasts only for the node's run.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_SetDefaultWeaponTemp : ScriptNode<Script_SetDefaultWeaponTemp>
    {
        ProtoWeapon prev;
        public Node_Script_SetDefaultWeaponTemp() {}
        public override void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            prev = u.equipment.default_weapon;
            u.equipment.SetDefaultWeapon(conf.weapon);
        }
        public override void defer(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.equipment.SetDefaultWeapon(prev);
        }
    }
} // namespace
