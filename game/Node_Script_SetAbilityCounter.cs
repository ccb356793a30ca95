using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Sets the value of the counter named conf.name; fails when the ability counters window is not open.
    /// </summary>
    public class Node_Script_SetAbilityCounter : ScriptNode<Script_SetAbilityCounter>
    {
        public override BHS execute(object agent)
        {
            var w = UI.Find<AbilityCountersUI>();
            if (w == null || w.ability_counters == null)
                return BHS.FAILURE;
            w.ability_counters.SetValue(conf.name, conf.val);
            return BHS.SUCCESS;
        }
    }
}
