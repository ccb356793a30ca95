/*
 * Shows or hides a child under the object in the agent's shield slot when is_shield is non-zero,
 * or in its weapon slot otherwise. It always succeeds.
 */
using UnityEngine;
using bhl;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Node_Script_EnableWeaponChild : ScriptNode<Script_EnableWeaponChild> {
public Node_Script_EnableWeaponChild() : base() {}
public override bhl.BHS execute(object agent) {
            Equipment equipment = agent.AsComponent<Equipment>();
            EquipmentSlot slot = ((conf.is_shield != 0) ? equipment.GetShieldSlot() : equipment.GetWeaponSlot());
            // A missing slot or child is not an error. The node simply succeeds without changing
            // anything.
            if (slot == null) {
                return bhl.BHS.SUCCESS;
            }
            GameObject child = slot.obj.FindChild(conf.path);
            if (child == null) {
                return bhl.BHS.SUCCESS;
            }
            if (conf.enable == 1) {
                child.ForeachComponentR<ParticleSystem>(delegate(Component c) {
                    var particles = c as ParticleSystem;
                    particles.Clear();
                });
            }
            child.SetActive(conf.enable == 1);
            return bhl.BHS.SUCCESS;
        }
}
}
