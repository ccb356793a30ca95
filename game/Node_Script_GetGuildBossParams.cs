using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the level of the guild boss fight being played in the agent's memory.
    /// </summary>
    public class Node_Script_GetGuildBossParams : ScriptNode<Script_GetGuildBossParams>
    {
        public override BHS execute(object agent)
        {
            agent.AsComponent<Memory>().Set(conf.var_level, GuildBoss.GetLevel());
            return BHS.SUCCESS;
        }
    }
}
