using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds while a live unit with conf.tag (any unit with tag 0) is in the location.
    /// </summary>
    public class Node_Script_CheckAnyUnitExists : ScriptNode<Script_CheckAnyUnitExists>
    {
        public override BHS execute(object agent)
        {
            var units = G.self.units;
            for (int i = 0; i < units.Count; ++i)
            {
                Unit u = units[i];
                if ((conf.tag == 0 || u.ntag == conf.tag) && u.is_interactive)
                    return BHS.SUCCESS;
            }
            return BHS.FAILURE;
        }
    }
}
