/*
 * Succeeds when any VFX with the configured tag can be found, and fails otherwise.
 */
using UnityEngine;

namespace game {
/********** Node_Script_HasVFX **********/
public class Node_Script_HasVFX : ScriptNode<Script_HasVFX> {
    public Node_Script_HasVFX() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        var vfx = VFX.FindByTag((int)conf.tag);
        return (vfx != null) ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
    }
}

}
