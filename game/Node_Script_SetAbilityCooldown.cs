/*
 * Sets the cooldown of the agent's configured ability from a configured value and multiplier, and
 * always succeeds.
 */
using UnityEngine;

namespace game {
/********** Node_Script_SetAbilityCooldown **********/

public class Node_Script_SetAbilityCooldown : ScriptNode<Script_SetAbilityCooldown> {
    public Node_Script_SetAbilityCooldown() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        Abilities ab = agent.AsComponent<Abilities>();
        ab.SetAbilityCooldown(conf.ability, (float)conf.value, (float)conf.multiply);
        return bhl.BHS.SUCCESS;
    }
}

}
