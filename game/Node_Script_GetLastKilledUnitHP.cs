using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the maximum hit points of the unit the target killed last.
    /// </summary>
    public class Node_Script_GetLastKilledUnitHP : ScriptNode<Script_GetLastKilledUnitHP>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.hp, go.AsComponent<CombatUnit>().last_killed_unit_hp);
            return BHS.SUCCESS;
        }
    }
}
