/*
 * Checks whether the current user interaction trigger, or a forced one, belongs to a game object
 * whose name equals the configured name. On deinit it clears a matching forced trigger so that
 * trigger is used up once the node ends.
 */
using UnityEngine;

namespace game {
/********** Node_Script_CheckInteractionTrigger **********/
public class Node_Script_CheckInteractionTrigger : ScriptNode<Script_CheckInteractionTrigger> {
    public Node_Script_CheckInteractionTrigger() 
    {
    }

    public override void deinit(object agent)
    {
        // Only a forced trigger with a matching name is cleared. A forced trigger meant for
        // another node is left for that node.
        if(G.self.forced_user_interaction_trigger != null) {
            if(G.self.forced_user_interaction_trigger.gameObject.name == conf.name) {
                G.self.forced_user_interaction_trigger = null;
            }
        }
    }

    public override bhl.BHS execute(object agent) 
    {
        // The regular trigger is checked first. Either trigger matching by name is enough to
        // succeed.
        if(G.self.user_interaction_trigger != null) {
            if(G.self.user_interaction_trigger.gameObject.name == conf.name) { return bhl.BHS.SUCCESS; }
        }
        if(G.self.forced_user_interaction_trigger != null) {
            if(G.self.forced_user_interaction_trigger.gameObject.name == conf.name) { return bhl.BHS.SUCCESS; }
        }
        return bhl.BHS.FAILURE;
    }

    public override string inspect(object agent)
    {
        return string.Format("(name: {0})", conf.name);
    }
}

}
