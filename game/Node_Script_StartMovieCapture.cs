using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Starts a capture: game time advances by 1/frame_rate s a frame so every frame can be recorded.
    /// </summary>
    public class Node_Script_StartMovieCapture : ScriptNode<Script_StartMovieCapture>
    {
        public override BHS execute(object agent)
        {
            Time.captureFramerate = (int)conf.frame_rate;
            return BHS.SUCCESS;
        }
    }
}
