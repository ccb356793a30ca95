/*
 * Resolves a target and sets whether the configured ability is held on it. It fails only when the
 * target cannot be resolved.
 */
using UnityEngine;

namespace game {
/********** Node_Script_HoldAbility **********/

public class Node_Script_HoldAbility : ScriptNode<Script_HoldAbility> {
    public Node_Script_HoldAbility() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        GameObject go = TargetUtils.Resolve(conf.target, agent as GameObject);
        if(go == null) { return bhl.BHS.FAILURE; }
        Abilities ab = go.GetComponent<Abilities>();
        // Only hold == 1 holds the ability. Any other value releases it.
        ab.HoldAbility(conf.ability, conf.hold == 1);
        return bhl.BHS.SUCCESS;
    }
}

}
