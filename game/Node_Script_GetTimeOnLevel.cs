using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the seconds spent on the current level (the level statistics' clock) in conf.var.
    /// </summary>
    public class Node_Script_GetTimeOnLevel : ScriptNode<Script_GetTimeOnLevel>
    {
        public override BHS execute(object agent)
        {
            agent.AsComponent<Memory>().Set(conf.var, G.self.level_stats.time_on_level);
            return BHS.SUCCESS;
        }
    }
}
