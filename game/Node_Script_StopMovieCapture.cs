using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Ends a capture: game time follows real time again.
    /// </summary>
    public class Node_Script_StopMovieCapture : ScriptNode<Script_StopMovieCapture>
    {
        public override BHS execute(object agent)
        {
            Time.captureFramerate = 0;
            return BHS.SUCCESS;
        }
    }
}
