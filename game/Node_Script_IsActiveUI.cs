/*
 * Checks whether a UI window, or a child inside it, is present and active. An empty prefab name
 * means the UI root, and an empty child name means the window alone is enough.
 */
using UnityEngine;

namespace game {
/********** Node_Script_IsActiveUI **********/
public class Node_Script_IsActiveUI : ScriptNode<Script_IsActiveUI> {
    public Node_Script_IsActiveUI() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        GameObject top = null;
        // An empty prefab name targets the UI root, which is assumed present, so only the child
        // check can fail then.
        if(conf.ui_prefab.Length == 0) {
            top = UI.root.gameObject;
        } else {
            UIWindowBase w = UI.Find(conf.ui_prefab);
            if(w != null) {
                top = w.gameObject;
            }
        }

        if(top == null) { return bhl.BHS.FAILURE; }
        if(conf.ui_child.Length == 0) { return bhl.BHS.SUCCESS; }

        GameObject child = top.FindChild(conf.ui_child);
        // The child must be active in the hierarchy, so a child under an inactive parent fails.
        if(child != null && child.activeInHierarchy) { return bhl.BHS.SUCCESS; }

        return bhl.BHS.FAILURE;
    }
}
}
