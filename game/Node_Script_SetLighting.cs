using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Turns the location's and the units' lighting on (value 1) or off (value 0).
    /// </summary>
    public class Node_Script_SetLighting : ScriptNode<Script_SetLighting>
    {
        public override BHS execute(object agent)
        {
            G.self.SetLighting(conf.value != 0);
            return BHS.SUCCESS;
        }
    }
}
