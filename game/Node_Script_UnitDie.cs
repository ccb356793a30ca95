using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Fades the agent Unit out over conf.duration seconds, staying RUNNING while alpha is above
    /// zero, then sets is_dead and succeeds. With a duration of zero or less, the unit is marked
    /// dead on the first tick.
    /// </summary>
    public class Node_Script_UnitDie : ScriptNode<Script_UnitDie>
    {
        float alpha = 1f;
        public Node_Script_UnitDie() {}
        public override void init(object agent)
        {
            alpha = 1f;
        }
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (conf.duration > 0f && alpha > 0f)
            {
                // Example: a duration of 2 at 0.5 s per frame lowers alpha to 0.75, 0.5, 0.25 and
                // 0, and the fifth tick sets is_dead.
                alpha -= (Time.deltaTime / conf.duration);
                u.SetAlpha(alpha);
                return BHS.RUNNING;
            }
            u.is_dead = true;
            return BHS.SUCCESS;
        }
    }
} // namespace
