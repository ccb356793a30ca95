/*
 * Stays RUNNING while the configured UI window can still be found, and succeeds once it is gone.
 */
using UnityEngine;

namespace game {
/********** Node_Script_WaitForUIGone **********/
public class Node_Script_WaitForUIGone : ScriptNode<Script_WaitForUIGone> {
    public Node_Script_WaitForUIGone() 
    {
    }

    public override bhl.BHS execute(object agent)
    {
        if(UI.Find(conf.ui_prefab) == null) { return bhl.BHS.SUCCESS; }
        return bhl.BHS.RUNNING;
    }
}

}
