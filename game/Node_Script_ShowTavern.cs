/*
 * Opens the FriendsUI window and succeeds immediately, without reading any configuration values.
 */
using UnityEngine;

namespace game {
/********** Node_Script_ShowTavern **********/
public class Node_Script_ShowTavern : ScriptNode<Script_ShowTavern> {
    public Node_Script_ShowTavern() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        UI.Open<FriendsUI>();
        return bhl.BHS.SUCCESS;
    }
}

}
