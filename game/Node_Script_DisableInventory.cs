using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Hides (disable 1) or brings back (0) the bag button of the HUD.
    /// </summary>
    public class Node_Script_DisableInventory : ScriptNode<Script_DisableInventory>
    {
        public override BHS execute(object agent)
        {
            MainUI ui = UI.Find<MainUI>();
            if (ui != null && ui.btn_bag != null)
                ui.btn_bag.SetActive(conf.disable == 0);
            return BHS.SUCCESS;
        }
    }
}
