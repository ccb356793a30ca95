using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Shows an icon among the boosters of the agent (the hero when the agent is no unit); with
    /// only_for_player set, other units get none.
    /// </summary>
    public class Node_Script_AddBoosterIcon : ScriptNode<Script_AddBoosterIcon>
    {
        public override BHS execute(object agent)
        {
            Unit u = (agent as GameObject).GetComponent<Unit>();
            if (u == null)
                u = G.self.player;
            if (conf.only_for_player == 1 && u != G.self.player)
                return BHS.SUCCESS;
            u.booster_icons.AddIcon(conf.name, conf.info);
            return BHS.SUCCESS;
        }
    }
}
