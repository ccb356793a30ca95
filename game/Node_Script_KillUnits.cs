using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Kills every live enemy of the hero in the location, as the victory screen does.
    /// </summary>
    public class Node_Script_KillUnits : ScriptNode<Script_KillUnits>
    {
        public override BHS execute(object agent)
        {
            var units = G.self.units;
            for (int i = 0; i < units.Count; ++i)
            {
                if (Combat.IsEnemy(G.self.player.combat.party, units[i].combat.party) && units[i].is_interactive)
                    units[i].Kill();
            }
            return BHS.SUCCESS;
        }
    }
}
