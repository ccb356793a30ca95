using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Sets the engine's capture frame rate: above 0 game time advances 1/val s a frame, whatever the real
    /// frame time; 0 returns to real time.
    /// </summary>
    public class Node_Script_SetCaptureFrameRate : ScriptNode<Script_SetCaptureFrameRate>
    {
        public override BHS execute(object agent)
        {
            Time.captureFramerate = conf.val;
            return BHS.SUCCESS;
        }
    }
}
