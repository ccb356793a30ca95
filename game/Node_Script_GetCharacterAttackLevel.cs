using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the target's attack level (its weapon's level, or the forced one) in conf.var.
    /// </summary>
    public class Node_Script_GetCharacterAttackLevel : ScriptNode<Script_GetCharacterAttackLevel>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.var, (uint)go.GetComponent<CombatUnit>().attack_level);
            return BHS.SUCCESS;
        }
    }
}
