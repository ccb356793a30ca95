using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Sets the factor every ability cooldown started from now on is multiplied by.
    /// </summary>
    public class Node_Script_SetCooldownMultiplier : ScriptNode<Script_SetCooldownMultiplier>
    {
        public override BHS execute(object agent)
        {
            Abilities.cooldown_multiplier = conf.value;
            return BHS.SUCCESS;
        }
    }
}
