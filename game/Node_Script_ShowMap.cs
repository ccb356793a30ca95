/*
 * Opens the map window and succeeds at once, without waiting for the window to close.
 */
using UnityEngine;

namespace game {
/********** Node_Script_ShowMap **********/
public class Node_Script_ShowMap : ScriptNode<Script_ShowMap> {
    public Node_Script_ShowMap() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        UI.Open<MapUI>();
        return bhl.BHS.SUCCESS;
    }
}

}
