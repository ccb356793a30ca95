using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Shows (show 1) or hides (show 0) the whole interface by switching its camera; windows stay open.
    /// </summary>
    public class Node_Script_ShowUI : ScriptNode<Script_ShowUI>
    {
        public override BHS execute(object agent)
        {
            UI.camera.enabled = conf.show != 0;
            return BHS.SUCCESS;
        }
    }
}
