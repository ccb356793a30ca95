using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Waits for a random time: init draws the length from the configured millisecond range and
    /// converts it to seconds, and execute accumulates deltaTime until that length is reached.
    /// </summary>
    public class Node_Script_WaitRandom : ScriptNode<Script_WaitRandom>
    {
        float total_time;
        float timer_sec;
        public Node_Script_WaitRandom() {}
        public override void init(object agent)
        {
            // The integer overload of Random.Range excludes max, so a range of 500 to 1500 ms
            // gives a wait of 0.5 to 1.499 s.
            total_time = Random.Range((int)(float)conf.range_ms.min, (int)(float)conf.range_ms.max) / 1000f;
            timer_sec = 0;
        }
        public override BHS execute(object agent)
        {
            timer_sec += Time.deltaTime;
            if (timer_sec < total_time)
            {
                return BHS.RUNNING;
            }
            return BHS.SUCCESS;
        }
        public override string inspect(object agent)
        {
            return "(" + timer_sec+ " / "+ total_time + ")";
        }
    }
} // namespace
