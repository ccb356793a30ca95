using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Records the frame count at init and succeeds only when execute runs on a frame whose count
    /// equals that value plus one; on every other frame it returns RUNNING.
    /// </summary>
    public class Node_Script_WaitFrame : ScriptNode<Script_WaitFrame>
    {
        int frame;
        public Node_Script_WaitFrame() {}
        public override void init(object agent)
        {
            frame = Time.frameCount;
        }
        public override BHS execute(object agent)
        {
            if (frame + 1 == Time.frameCount)
            {
                return BHS.SUCCESS;
            }
            return BHS.RUNNING;
        }
    }
} // namespace
