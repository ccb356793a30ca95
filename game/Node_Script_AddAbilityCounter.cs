using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Shows a counter named conf.name with conf.icon and conf.val in the ability counters window, opening
    /// the window first when needed; runs until the window is up.
    /// </summary>
    public class Node_Script_AddAbilityCounter : ScriptNode<Script_AddAbilityCounter>
    {
        public override void init(object agent)
        {
            if (UI.Find<AbilityCountersUI>() == null)
                UI.Open<AbilityCountersUI>();
        }

        public override BHS execute(object agent)
        {
            // The window opens asynchronously and makes its counters on Start.
            var w = UI.Find<AbilityCountersUI>();
            if (w == null || w.ability_counters == null)
                return BHS.RUNNING;
            w.ability_counters.Add(conf.name, conf.icon, conf.val);
            return BHS.SUCCESS;
        }
    }
}
