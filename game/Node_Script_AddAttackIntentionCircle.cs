using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Announces for conf.ttl seconds an attack of conf.party (the agent's own party by default) on the
    /// circle of conf.radius around the point in conf.pos_var (the agent's position when unset), so that
    /// units can step out of it.
    /// </summary>
    public class Node_Script_AddAttackIntentionCircle : ScriptNode<Script_AddAttackIntentionCircle>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            Vector3 pos = agent.AsComponent<Transform>().position;
            if (!conf.pos_var.IsEmpty())
                pos = agent.AsComponent<Memory>().GetOr(conf.pos_var, pos);
            EnumParty party = Combat.ResolveParty(u != null ? u.party : EnumParty.NONE, conf.party);
            G.self.attacks_intentions.AddAttackCircle(party, pos, conf.radius, conf.ttl);
            return BHS.SUCCESS;
        }
    }
}
