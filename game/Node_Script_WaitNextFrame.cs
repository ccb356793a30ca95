using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Returns RUNNING on the first execute after init and SUCCESS on every later one, so each run
    /// spends exactly one tick waiting before it finishes.
    /// </summary>
    public class Node_Script_WaitNextFrame : ScriptNode<Script_WaitNextFrame>
    {
        bool first_frame = true;
        public Node_Script_WaitNextFrame() {}
        public override void init(object agent)
        {
            first_frame = true;
        }
        public override BHS execute(object agent)
        {
            if (first_frame)
            {
                first_frame = false;
                return BHS.RUNNING;
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
