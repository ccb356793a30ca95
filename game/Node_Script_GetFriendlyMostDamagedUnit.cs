using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the id of the agent's visible ally (itself excluded) with the lowest HP percent in conf.var.
    /// Allies at full health are never chosen; the variable is unset when none is found.
    /// </summary>
    public class Node_Script_GetFriendlyMostDamagedUnit : ScriptNode<Script_GetFriendlyMostDamagedUnit>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            var matcher = new ConfMatcher();
            matcher.reset();
            matcher.party = EnumParty.QUERY_ALLIES;
            matcher.affect_boss = 1;
            matcher.accept.type = EnumTargetType.NONE;
            matcher.except.type = EnumTargetType.SELF;

            Unit found = null;
            var allies = u.GetUnitsByMatcher(matcher);
            for (int i = 0; i < allies.Count; ++i)
            {
                Unit ally = allies[i];
                if (!G.self.wcamera.IsPartiallyInBounds(ally))
                    continue;
                float min_hp = found != null ? found.combat.HP_PERCENT : 1f;
                if (ally.combat.HP_PERCENT < min_hp)
                    found = ally;
            }

            if (found == null)
            {
                u.memory.Unset(conf.var);
                return BHS.FAILURE;
            }
            u.memory.Set(conf.var, found.GetInstanceID());
            return BHS.SUCCESS;
        }
    }
}
