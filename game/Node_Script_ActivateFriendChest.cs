/*
 * Switches every chest whose tag matches the configured tag to the ACTIVATED script state, and
 * succeeds whether or not any chest matched.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_ActivateFriendChest : ScriptNode<Script_ActivateFriendChest> {
        public override bhl.BHS execute(object agent) {
            bool ok = false;
            for (int i = 0; i < G.self.chests.Count; i++) {
                Chest cht = G.self.chests[i];
                // ntag is cast to long before it is compared with conf.tag, and every matching
                // chest is changed, not just the first one.
                if ((long)cht.ntag == conf.tag) {
                    ok = true;
                    cht.ai.state = EnumScriptState.ACTIVATED;
                }
            }
            return bhl.BHS.SUCCESS;
        }
    }
}  
