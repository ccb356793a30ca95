/*
 * Removes the VFX with the configured tag and always succeeds, whether or not such an effect
 * existed.
 */
using UnityEngine;

namespace game {
/********** Node_Script_KillVFX **********/
public class Node_Script_KillVFX : ScriptNode<Script_KillVFX> {
    public Node_Script_KillVFX() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        VFX.RemoveByTag((int)conf.tag);

        return bhl.BHS.SUCCESS;
    }
}

}
