using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// While the guard runs, the agent's brain is sped up so the action conf.action fits the attack rate
    /// (conf.aps, or the weapon's when 0), as APSTemp does; deinit takes the speed-up back.
    /// </summary>
    public class Node_Script_APSGuard : ScriptNode<Script_APSGuard>
    {
        float tweak;

        public override void init(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            float aps = conf.aps > 0 ? conf.aps : unit.combat.GetAPS();
            float skill_time = unit.actions.GetAction(conf.action).time;
            // The action's length over one attack interval, minus one: a 0.75 s action at 2
            // attacks a second gives 0.5.
            tweak = skill_time * aps - 1.0f;
            if (tweak > 0f)
                unit.ai.speed.Tweak(tweak);
        }

        public override void deinit(object agent)
        {
            if (tweak > 0f)
                agent.AsComponent<Unit>().ai.speed.UnTweak(tweak);
            tweak = 0f;
        }

        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
