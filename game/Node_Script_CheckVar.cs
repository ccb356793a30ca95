/*
 * Reads a named value from the agent's memory, using 0 when it is absent, and compares it with a
 * configured value.
 */
using UnityEngine;

namespace game {
/********** Node_Script_CheckVar **********/
public class Node_Script_CheckVar : ScriptNode<Script_CheckVar> {
    public Node_Script_CheckVar() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        var memory = agent.AsComponent<Memory>();
        // A variable that was never set reads as 0, so a check such as "> 0" fails for it.
        float value = (float)(memory.GetOr(conf.name, 0f));
        return ScriptUtils.Compare(value, conf.value, conf.op) ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
    }
}

}
