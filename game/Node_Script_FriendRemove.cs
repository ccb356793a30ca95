/*
 * Calls FriendCharacter.RemoveIfActive once and always returns success, so this node never waits
 * or fails.
 */
using bhl;
using UnityEngine;

namespace game {
    public class Node_Script_FriendRemove : ScriptNode<Script_FriendRemove> {
        public Node_Script_FriendRemove() {
        }

        public override BHS execute(object agent) {
            FriendCharacter.RemoveIfActive();
            return BHS.SUCCESS;
        }
    }
}
