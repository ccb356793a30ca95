using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores what is left of the target's magic shield in the agent's memory.
    /// </summary>
    public class Node_Script_GetUnitMagicShield : ScriptNode<Script_GetUnitMagicShield>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.@var, go.AsComponent<CombatUnit>().magic_shield);
            return BHS.SUCCESS;
        }
    }
}
