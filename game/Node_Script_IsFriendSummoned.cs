/*
 * Condition node that succeeds when a friend character is summoned and fails otherwise.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_IsFriendSummoned: ScriptNode<Script_IsFriendSummoned> {

        public override bhl.BHS execute(object agent) {

            if (FriendCharacter.IsSummoned()) {
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.FAILURE;
        }
    }    
}
