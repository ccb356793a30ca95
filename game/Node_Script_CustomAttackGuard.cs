/*
 * Keeps the agent's custom attack script set to the configured one for as long as the node runs,
 * saving the previous script on init. execute re-applies the configured script on every tick where
 * it differs. defer restores the saved script only if the configured one is still in place.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_CustomAttackGuard : ScriptNode<Script_CustomAttackGuard>
    {
        Unit u = null;
        ConfScript prev;
        public Node_Script_CustomAttackGuard() {}
        public override void init(object agent)
        {
            u = agent.AsComponent<Unit>();
            prev = u.ai.custom_attack;
        }
        public override BHS execute(object agent)
        {
            if (!u.ai.custom_attack.IsEqual( conf.script))
            {
                u.ai.custom_attack = conf.script;
            }
            return BHS.RUNNING;
        }
        public override void defer(object agent)
        {
            var u = agent.AsComponent<Unit>();
            if (u.ai.custom_attack.IsEqual(conf.script))
            {
                u.ai.custom_attack = prev;
            }
        }
    }
} // namespace
