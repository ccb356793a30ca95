using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the target weapon's base damage range (before attack tweaks and bonuses) in conf.min and
    /// conf.max.
    /// </summary>
    public class Node_Script_GetUnitBaseDamage : ScriptNode<Script_GetUnitBaseDamage>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            ConfRange dmg = go.GetComponent<CombatUnit>().GetBaseDamage();
            var m = agent.AsComponent<Memory>();
            m.Set(conf.min, (float)dmg.min);
            m.Set(conf.max, (float)dmg.max);
            return BHS.SUCCESS;
        }
    }
}
