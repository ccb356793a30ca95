using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Flashes a booster icon of the agent in a colour: the named script icon, or without a name
    /// the drunk booster of type_id.
    /// </summary>
    public class Node_Script_BlinkBoosterIcon : ScriptNode<Script_BlinkBoosterIcon>
    {
        public override BHS execute(object agent)
        {
            Unit u = (agent as GameObject).GetComponent<Unit>();
            if (u == null)
                u = G.self.player;
            if (conf.only_for_player == 1 && u != G.self.player)
                return BHS.SUCCESS;
            var color = new Color((float)conf.color.r, (float)conf.color.g, (float)conf.color.b, (float)conf.color.a);
            if (!string.IsNullOrEmpty(conf.name))
                u.booster_icons.Blink(conf.name, color);
            else
                u.boosters.Blink(conf.type_id, color);
            return BHS.SUCCESS;
        }
    }
}
