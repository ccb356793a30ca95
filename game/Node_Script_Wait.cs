using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Timer node: init fixes the wait length and resets the elapsed time, and execute adds each
    /// frame's deltaTime until the total is reached, then succeeds.
    /// </summary>
    public class Node_Script_Wait : ScriptNode<Script_Wait>
    {
        float total_time;
        float timer_sec;
        public Node_Script_Wait() {}
        public override void init(object agent)
        {
            total_time = GetTotalTime();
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
        float GetTotalTime ()
        {
            // ms takes precedence over sec; for example, ms 1500 gives 1.5 s whatever sec is. With
            // both at zero the wait is 0, so the first tick succeeds.
            if ((ulong)conf.ms > 0)
            {
                return (float)conf.ms / 1000f;
            }
            else if ((float)conf.sec > 0)
            {
                return (float)conf.sec;
            }
            return 0f;
        }
        public override string inspect(object agent)
        {
            return "(" + timer_sec+ " / "+ total_time + ")";
        }
    }
} // namespace
