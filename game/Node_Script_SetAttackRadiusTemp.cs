/*
 * Temporarily overrides the agent's attack radius: init saves the old value and sets the
 * configured one, and defer restores it. A configured radius of zero or less makes both steps do
 * nothing, so the radius is left untouched.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_SetAttackRadiusTemp : ScriptNode<Script_SetAttackRadiusTemp>
    {
        float prev;
        public Node_Script_SetAttackRadiusTemp() {}
        public override void init(object agent)
        {
            if (conf.radius > 0f)
            {
                var cu = agent.AsComponent<CombatUnit>();
                prev = cu.attack_radius;
                cu.attack_radius = conf.radius;
            }
        }
        public override void defer(object agent)
        {
            if (conf.radius > 0f)
            {
                var cu = agent.AsComponent<CombatUnit>();
                cu.attack_radius = prev;
            }
        }
    }
} // namespace
