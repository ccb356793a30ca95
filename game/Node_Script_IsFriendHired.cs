/*
 * Condition node that succeeds when a friend character is hired and fails otherwise.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_IsFriendHired: ScriptNode<Script_IsFriendHired> {

        public override bhl.BHS execute(object agent) {

            if (FriendCharacter.IsHired()) {
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.FAILURE;
        }
    }
}
