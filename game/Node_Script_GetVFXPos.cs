/*
 * Finds a VFX by its configured tag and writes the world position of that VFX, or of a named
 * child, into a memory variable. It fails if no VFX has the tag.
 */
using UnityEngine;

namespace game {
/********** Node_Script_GetVFXPos **********/
public class Node_Script_GetVFXPos : ScriptNode<Script_GetVFXPos> {
    public Node_Script_GetVFXPos() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        VFX vfx = VFX.FindByTag((int)conf.tag);
        if(vfx == null) { return bhl.BHS.FAILURE; }
        Transform tfm = vfx.transform;
        // A non-empty child name moves the lookup down to that child, so the child's position is
        // stored instead of the root's.
        if(conf.child.Length > 0) { tfm = tfm.GetChild(conf.child); }
        var memory = agent.AsComponent<Memory>();
        memory.Set(conf.var, tfm.position);
        return bhl.BHS.SUCCESS;
    }
}

}
