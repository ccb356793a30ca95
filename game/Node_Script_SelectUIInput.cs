/*
 * Finds a UI input field, either under a named open window or under the UI root, and marks it
 * selected. It succeeds only when the chosen object carries a UIInput component, and fails if the
 * window or the named child is missing.
 */
using UnityEngine;

namespace game {
/********** Node_Script_SelectUIInput **********/
public class Node_Script_SelectUIInput : ScriptNode<Script_SelectUIInput> {
    public Node_Script_SelectUIInput() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        GameObject top = null;
        if(conf.ui_prefab.Length == 0) {
            top = UI.root.gameObject;
        } else {
            UIWindowBase w = UI.Find(conf.ui_prefab);
            if(w != null) {
                top = w.gameObject;
            }
        }

        if(top == null) { return bhl.BHS.FAILURE; }

        GameObject child = null;
        // An empty child name uses the top object itself as the input to select.
        if(conf.ui_child.Length == 0) {
            child = top;
        } else {
            child = top.FindChild(conf.ui_child);
        }

        if(child == null) { return bhl.BHS.FAILURE; }

        // The component is read from the chosen object itself, not its children, so an input
        // nested deeper under it fails.
        UIInput inp = child.GetComponent<UIInput>();
        if(inp != null) {
            inp.isSelected = true;
            return bhl.BHS.SUCCESS;
        }
        return bhl.BHS.FAILURE;
    }
}

}
