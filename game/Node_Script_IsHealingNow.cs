using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds while a heal over time is still giving the agent hit points.
    /// </summary>
    public class Node_Script_IsHealingNow : ScriptNode<Script_IsHealingNow>
    {
        public override BHS execute(object agent)
        {
            CombatUnit cu = agent.AsComponent<CombatUnit>();
            return cu.GetFutureHPPercent() > cu.GetHPPercent() ? BHS.SUCCESS : BHS.FAILURE;
        }
    }
}
