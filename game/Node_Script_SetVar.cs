/*
 * Writes a named variable into a resolved unit's memory. A non-empty string config wins over the
 * numeric value.
 */
using UnityEngine;

namespace game {
/********** Node_Script_SetVar **********/
public class Node_Script_SetVar : ScriptNode<Script_SetVar> {
    public Node_Script_SetVar() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        GameObject go = TargetUtils.Resolve(conf.target, agent as GameObject);
        if(go == null) { return bhl.BHS.FAILURE; }
        Unit u = go.GetComponent<Unit>();
        // Because an empty string selects the numeric branch, an empty string can never be stored.
        // The float value is written instead.
        if(conf.str.Length > 0) {
            u.memory.Set(conf.name, conf.str);
        } else {
            u.memory.Set(conf.name, (float)conf.value);
        }
        return bhl.BHS.SUCCESS;
    }
}

}
