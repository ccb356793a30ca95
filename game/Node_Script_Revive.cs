/*
 * Revives the player and resets loot, then restarts the level music two seconds later via a
 * coroutine. The node succeeds at once.
 */
using UnityEngine;
using System.Collections;

namespace game {

/********** Node_Script_Revive **********/
public class Node_Script_Revive : ScriptNode<Script_Revive> {
    public Node_Script_Revive() 
    {
    }

    /// <summary>
    /// Waits two seconds before switching music, giving the revive sound room to play first.
    /// </summary>
    IEnumerator CheckMusicAfterReviveSound() {
        yield return new WaitForSeconds(2);
        G.self.PlayActualMusic(); 
    }

    public override bhl.BHS execute(object agent) 
    {
        Loot.Revive();
        var player = G.self.player;
        player.Revive();
        // The coroutine runs on G.self, so it keeps going after this node has already returned
        // SUCCESS.
        G.self.StartCoroutine(CheckMusicAfterReviveSound());
        return bhl.BHS.SUCCESS;
    }
}

}
