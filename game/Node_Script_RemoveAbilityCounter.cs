using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Frees the slot of the counter named conf.name in the ability counters window, if the window is open.
    /// </summary>
    public class Node_Script_RemoveAbilityCounter : ScriptNode<Script_RemoveAbilityCounter>
    {
        public override BHS execute(object agent)
        {
            var w = UI.Find<AbilityCountersUI>();
            if (w != null && w.ability_counters != null)
                w.ability_counters.Remove(conf.name);
            return BHS.SUCCESS;
        }
    }
}
