/*
 * Tries to trigger one of the agent character's abilities while a weapon is equipped. It fails
 * when there is no weapon, no valid ability, or when the chosen ability is missing, unset, healing
 * or still cooling down. It returns RUNNING while that ability is already active, and otherwise
 * uses it and succeeds.
 */
using bhl;

using System;
using System.Linq;

 namespace game {
    public class Node_Script_UseWeaponAbility : ScriptNode<Script_UseWeaponAbility> {

        public Node_Script_UseWeaponAbility() {
        }
        
        public override BHS execute(object agent) {
            var ch = agent.AsComponent<Character>();
            if (ch.equipment.GetWeaponCategory() == EnumEquipmentCategory.NONE) {
                return BHS.FAILURE;
            }
            
            var abs = ch.abilities;

            var valid_indices = abs.valid_indices;
            if (valid_indices.Count == 0) {
                return BHS.FAILURE;
            }

            // With find_valid_index set to 1, the index wraps into the valid list, so index 7 with
            // 3 valid entries picks valid_indices[1]. Otherwise conf.index is used directly as the
            // ability index.
            int ab_index = conf.find_valid_index == 1 ? (int)valid_indices[(int)((long)conf.index % abs.valid_indices.Count)] : (int)conf.index;
            Ability ab = abs.At(ab_index);
            if (ab == null || ab.index == -1 || ab.is_healing || ab.GetCooldownPercent() > 0) {
                return BHS.FAILURE;
            }
             
            if (ch.abilities.FindActive(ab.index) != null) {
                return BHS.RUNNING; // Wait for the ability to complete
            }

            ch.UseAbility(ab_index);
            return BHS.SUCCESS;
        }
    }
}
