/*
 * Succeeds when the agent has the configured ability and that ability is not cooling down.
 */
using UnityEngine;

namespace game {
/********** Node_Script_IsAbilityReady **********/

public class Node_Script_IsAbilityReady : ScriptNode<Script_IsAbilityReady> {
    public Node_Script_IsAbilityReady() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        Abilities abs = agent.AsComponent<Abilities>();
        Ability ab = abs.Find(conf.ability);
        // A missing ability counts as not ready.
        if(ab == null) { return bhl.BHS.FAILURE; }
        return ab.is_cooling ? bhl.BHS.FAILURE : bhl.BHS.SUCCESS;
    }
}

}
