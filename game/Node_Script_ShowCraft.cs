/*
 * Opens the craft window with its type set from the config through the open callback, then
 * succeeds.
 */
using UnityEngine;

namespace game {
/********** Node_Script_ShowCraft **********/
public class Node_Script_ShowCraft : ScriptNode<Script_ShowCraft> {
    public Node_Script_ShowCraft() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        UI.Open<CraftUI>((wnd) => {
            wnd.type = conf.type;
        });
        return bhl.BHS.SUCCESS;
    }
}

}
