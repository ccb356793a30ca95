/*
 * Pushes the counters UI and succeeds at once.
 */
using UnityEngine;

namespace game {
/********** Node_Script_ShowCounters **********/
public class Node_Script_ShowCounters : ScriptNode<Script_ShowCounters> {
    public Node_Script_ShowCounters() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        CountersUI.Push();
        return bhl.BHS.SUCCESS;
    }
}

}
