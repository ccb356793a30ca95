/*
 * Condition node that asks the agent's Abilities component whether the configured ability is in
 * the configured status, mapping true to SUCCESS and false to FAILURE.
 */
using UnityEngine;

namespace game {
/********** Node_Script_CheckAbilityStatus **********/

public class Node_Script_CheckAbilityStatus : ScriptNode<Script_CheckAbilityStatus> {
    public Node_Script_CheckAbilityStatus() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        Abilities ab = agent.AsComponent<Abilities>();
        return ab.CheckAbilityStatus(conf.ability, conf.status) ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
    }
}

}
