/*
 * Stays RUNNING until either the regular or the forced user interaction trigger is set. Unlike the
 * name-checking variant, any trigger counts.
 */
using UnityEngine;

namespace game {
/********** Node_Script_WaitInteractionTrigger **********/
public class Node_Script_WaitInteractionTrigger : ScriptNode<Script_WaitInteractionTrigger> {
    public Node_Script_WaitInteractionTrigger() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        if(G.self.user_interaction_trigger != null || G.self.forced_user_interaction_trigger != null) { return bhl.BHS.SUCCESS; }
        return bhl.BHS.RUNNING;
    }
}

}
