/*
 * Swaps in the configured custom attack script when the node starts, and in defer puts back the
 * script saved at init, whatever it was changed to in the meantime.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_SetCustomAttackTemp : ScriptNode<Script_SetCustomAttackTemp>
    {
        ConfScript prev;
        public Node_Script_SetCustomAttackTemp() {}
        public override void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            prev = u.ai.custom_attack;
            u.ai.custom_attack = conf.script;
        }
        public override void defer(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.ai.custom_attack = prev;
        }
    }
} // namespace
