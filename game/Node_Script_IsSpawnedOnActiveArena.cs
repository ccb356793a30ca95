using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds when the agent was spawned by the arena the location has active now.
    /// </summary>
    public class Node_Script_IsSpawnedOnActiveArena : ScriptNode<Script_IsSpawnedOnActiveArena>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            var arena = G.self.curr_loc.active_arena;
            return arena != null && u.spawn_arena == arena ? BHS.SUCCESS : BHS.FAILURE;
        }
    }
}
