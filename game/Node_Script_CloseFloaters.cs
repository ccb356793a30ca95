/*
 * Closes the UI floaters through UI.CloseFloaters and always succeeds.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_CloseFloaters : ScriptNode<Script_CloseFloaters> {
        public override bhl.BHS execute(object agent) {
            UI.CloseFloaters();
            return bhl.BHS.SUCCESS;
        }
    }
}    
