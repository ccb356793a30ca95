using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_RemoveBoosterIcon : ScriptNode<Script_RemoveBoosterIcon>
    {
        public override BHS execute(object agent)
        {
            Unit u = (agent as GameObject).GetComponent<Unit>();
            // An agent without a Unit acts as the player, so the only_for_player check then
            // passes.
            if (u == null)
                u = G.self.player;
            if (conf.only_for_player == 1 && u != G.self.player)
                return BHS.SUCCESS;
            u.booster_icons.RemoveIcon(conf.name);
            return BHS.SUCCESS;
        }
    }
}
