/*
 * Opens the friend info window for the Character on the agent object, looked up by its id. Fails
 * when the agent has no Character.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_OpenFriendInfoUI : ScriptNode<Script_OpenFriendInfoUI> {
        public override bhl.BHS execute(object agent) {
            Character friend_character = (agent as GameObject).GetComponent<Character>();
            if (friend_character != null) {
                // The id is cast to uint for the stranger lookup.
                var info = Stranger.GetInfo((uint)friend_character.id);
                FriendInfoUI.Show(info, true, false);
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.FAILURE;
        }
    }        
}
