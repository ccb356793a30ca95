using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Sets the counter and progress (0..1) shown on a booster icon of the agent.
    /// </summary>
    public class Node_Script_UpdateBoosterIcon : ScriptNode<Script_UpdateBoosterIcon>
    {
        public override BHS execute(object agent)
        {
            Unit u = (agent as GameObject).GetComponent<Unit>();
            if (u == null)
                u = G.self.player;
            if (conf.only_for_player == 1 && u != G.self.player)
                return BHS.SUCCESS;
            u.booster_icons.UpdateIcon(conf.name, conf.counter, conf.progress);
            return BHS.SUCCESS;
        }
    }
}
