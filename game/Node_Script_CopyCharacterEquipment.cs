/*
 * Copies the target party member's armour and main weapon onto the agent's unit by equipping the
 * same item objects. Fails when either unit is missing.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_CopyCharacterEquipment : ScriptNode<Script_CopyCharacterEquipment> {
        
        public override bhl.BHS execute(object agent) {
            Unit character = agent.AsComponent<Unit>();
            Unit party_member = TargetUtils.Resolve(conf.target, agent as UnityEngine.GameObject).AsComponent<Unit>();
            if (character == null || party_member == null) {
                return bhl.BHS.FAILURE;
            }
            // эквип
            party_member.equipment.ForeachArmor(
                (p, item) => character.equipment.Equip(item)
            );
            // The main weapon is not part of the armour loop, so it is equipped with a separate
            // call.
            InventoryItem weapon_main = party_member.equipment.GetWeaponItem();
            character.equipment.Equip(weapon_main);
            return bhl.BHS.SUCCESS;
        }
    }    
}
