/*
 * Raises the global user-input request flag on init and clears it on deinit. execute stays RUNNING
 * until something clears the flag.
 */
using UnityEngine;

namespace game {
/********** Node_Script_RequestUserInput **********/
public class Node_Script_RequestUserInput : ScriptNode<Script_RequestUserInput> {
    public Node_Script_RequestUserInput() 
    {
    }

    public override void init(object agent)
    {
        G.self.user_input_req.active = true;
    }

    public override void deinit(object agent)
    {
        G.self.user_input_req.active = false;

    }

    public override bhl.BHS execute(object agent) 
    {
        // The node finishes only once user_input_req.active has become false while it runs.
        if(!G.self.user_input_req.active) { return bhl.BHS.SUCCESS; }
        return bhl.BHS.RUNNING;
    }
}

}
