using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Announces for conf.ttl seconds an attack of conf.party (the agent's own party by default) on the
    /// sector of conf.radius and conf.angle in front of the agent; the sector turns and moves with it.
    /// </summary>
    public class Node_Script_AddAttackIntentionSector : ScriptNode<Script_AddAttackIntentionSector>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            EnumParty party = Combat.ResolveParty(u != null ? u.party : EnumParty.NONE, conf.party);
            G.self.attacks_intentions.AddAttackSector(party, agent.AsComponent<Transform>(), conf.radius, conf.angle, conf.ttl);
            return BHS.SUCCESS;
        }
    }
}
