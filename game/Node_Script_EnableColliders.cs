using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Switches the agent's body, movement and selection colliders on (enable 1) or off (enable 0).
    /// </summary>
    public class Node_Script_EnableColliders : ScriptNode<Script_EnableColliders>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            u.MakeCollideable(conf.enable != 0);
            u.MakeClickable(conf.enable != 0);
            return BHS.SUCCESS;
        }
    }
}
