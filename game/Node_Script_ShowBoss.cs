/*
 * Opens either the boss title screen or the boss health bar, depending on show_title, and
 * succeeds.
 */
using UnityEngine;

namespace game {
/********** Node_Script_ShowBoss **********/
public class Node_Script_ShowBoss : ScriptNode<Script_ShowBoss> {
    public Node_Script_ShowBoss() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        // Only show_title == 1 opens the title screen. Any other value opens the health bar.
        if(conf.show_title == 1) {
            UI.Open<BossBeginsUI>();
        } else {
            UI.Open<BossHealthUI>();
        }

        return bhl.BHS.SUCCESS;
    }
}

}
