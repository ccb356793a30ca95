using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the id of the first live, responsive ally of the agent (itself excluded, conf.filter
    /// applied) within conf.radius (anywhere for 0) in conf.var; the variable is unset when none is found.
    /// </summary>
    public class Node_Script_GetFriendlyUnitForMotivation : ScriptNode<Script_GetFriendlyUnitForMotivation>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            var matcher = new ConfMatcher();
            matcher.reset();
            matcher.party = EnumParty.QUERY_ALLIES;
            matcher.affect_boss = 1;
            matcher.filter = conf.filter;
            matcher.accept.type = EnumTargetType.NONE;
            matcher.except.type = EnumTargetType.SELF;

            var allies = u.GetUnitsByMatcher(matcher);
            for (int i = 0; i < allies.Count; ++i)
            {
                Unit ally = allies[i];
                if (ally.ai.state == EnumScriptState.DEAD || ally.flags.is_responsive.No())
                    continue;
                if (conf.radius > 0 && !Combat.IsAttackDistanceOk(u.transform.position, conf.radius, 0, ally.combat))
                    continue;
                u.memory.Set(conf.var, ally.GetInstanceID());
                return BHS.SUCCESS;
            }

            u.memory.Unset(conf.var);
            return BHS.FAILURE;
        }
    }
}
