/*
 * Uses the configured ability when the agent has a weapon equipped and the ability exists and is
 * off cooldown. It stays RUNNING while an activation of that ability is still active.
 */
using UnityEngine;

namespace game {
/********** Node_Script_UseAbilityByType **********/

public class Node_Script_UseAbilityByType : ScriptNode<Script_UseAbilityByType> {
    public Node_Script_UseAbilityByType() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        Character ch = agent.AsComponent<Character>();
        Abilities abs = agent.AsComponent<Abilities>();

        // With no weapon category equipped, the ability is never attempted.
        if(ch.equipment.GetWeaponCategory() == EnumEquipmentCategory.NONE) {
            return bhl.BHS.FAILURE;
        }

        Ability a = abs.Find(conf.ability);
        if(a == null) { return bhl.BHS.FAILURE; }
        if(a.is_cooling) { return bhl.BHS.FAILURE; }

        ActiveAbility active_a = ch.abilities.FindActive(a.index);
        // An already active instance means the ability is still in progress, so the node waits
        // instead of using it again.
        if(active_a != null) { return bhl.BHS.RUNNING; }

        ch.UseAbility(a.index, false);
        return bhl.BHS.SUCCESS;
    }
}

}
