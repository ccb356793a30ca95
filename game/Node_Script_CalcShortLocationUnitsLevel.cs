using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Works out once the level of an autobalanced short location's units for the hero's current power
    /// (from conf.base_level), remembers it as the best dungeon difficulty and stores it in conf.var.
    /// </summary>
    public class Node_Script_CalcShortLocationUnitsLevel : ScriptNode<Script_CalcShortLocationUnitsLevel>
    {
        public override BHS execute(object agent)
        {
            int level = PlayerPowerCalculator.CalcPlayerLevelForAutobalancedLocation((int)conf.base_level);
            PlayerPowerCalculator.RefreshSavedMaxDungeonDifficulty(level);
            agent.AsComponent<Memory>().Set(conf.var, level);
            return BHS.SUCCESS;
        }
    }
}
