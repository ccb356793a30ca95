/*
 * Handles a defeat. It removes the friend character if active. On the PvP arena it stays RUNNING
 * while the arena friend is active, then closes the timer UI and ends the fight as lost. Elsewhere
 * it opens the defeat window.
 */
using UnityEngine;

namespace game {
/********** Node_Script_Defeat **********/
public class Node_Script_Defeat : ScriptNode<Script_Defeat> {
    public Node_Script_Defeat() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        // The friend character is removed on every call, including the calls that return RUNNING.
        FriendCharacter.RemoveIfActive();
        if(PvpArena.IsOnArena()) {
            if(PvpArena.Friend.Active()) {
                return bhl.BHS.RUNNING;
            } else {
                UI.Close<ArenaTimerUI>();
                PvpArena.EndFight(false);
                return bhl.BHS.SUCCESS;
            }
        } else {
            UI.Open<DefeatUI>();
            return bhl.BHS.SUCCESS;
        }
    }
}

}
