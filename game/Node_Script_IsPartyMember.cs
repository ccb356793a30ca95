using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds when the agent's party belongs to conf.party, which may name several parties (a group).
    /// </summary>
    public class Node_Script_IsPartyMember : ScriptNode<Script_IsPartyMember>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            return Combat.IsPartyGroupMember(conf.party, u.party) ? BHS.SUCCESS : BHS.FAILURE;
        }
    }
}
