/*
 * Succeeds when a VFX with the configured tag exists, and fails otherwise.
 */
using UnityEngine;

namespace game {
/********** Node_Script_IsVFX **********/
public class Node_Script_IsVFX : ScriptNode<Script_IsVFX> {
    public Node_Script_IsVFX() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        VFX vfx = VFX.FindByTag((int)conf.tag);
        return (vfx != null) ? bhl.BHS.SUCCESS : bhl.BHS.FAILURE;
    }
}

}
