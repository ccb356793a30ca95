/*
 * Opens the storage window and returns success at once, with no configuration values read.
 */
using UnityEngine;

namespace game {
/********** Node_Script_ShowStorage **********/
public class Node_Script_ShowStorage : ScriptNode<Script_ShowStorage> {
    public Node_Script_ShowStorage() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        UI.Open<StorageUI>();
        return bhl.BHS.SUCCESS;
    }
}

}
