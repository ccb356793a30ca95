/*
 * Copies the progress of a tagged VFX into a memory variable on every tick and always stays
 * RUNNING. The mode can make the stored value only rise or only fall.
 */
using UnityEngine;

namespace game {

/********** Node_Script_VFXProgress2Var **********/
public class Node_Script_VFXProgress2Var : ScriptNode<Script_VFXProgress2Var> {
    public Node_Script_VFXProgress2Var() 
    {
    }

    /// <summary>
    /// The value stored on the previous tick. init seeds it from the effect's current progress, or
    /// 0 when no effect exists.
    /// </summary>
    float prev_value = 0;

    public override void init(object agent)
    {
        var vfx = VFX.FindByTag((int)conf.tag);
        prev_value = 0;
        if(vfx != null) {
            prev_value = vfx.GetProgress();
        }
    }

    public override bhl.BHS execute(object agent) 
    {
        VFX vfx = VFX.FindByTag((int)conf.tag);
        if(vfx == null) { return bhl.BHS.FAILURE; }
        float value = vfx.GetProgress();
        // Mode 1 keeps the maximum: with a previous value of 0.4 and a current value of 0.3, 0.4
        // is stored. Mode -1 keeps the minimum. Other modes store the raw progress.
        if(conf.mode == 1) {
            value = (value > prev_value) ? value : prev_value;
        } else if(conf.mode == -1) {
            value = (value < prev_value) ? value : prev_value;
        }
        var memory = agent.AsComponent<Memory>();
        memory.Set(conf.var, value);
        prev_value = value;
        // The node never finishes by itself. A parent has to stop it, and it fails only once the
        // effect disappears.
        return bhl.BHS.RUNNING;
    }
}

}
