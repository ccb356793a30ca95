using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Fixes the target's armor at conf.value whatever it wears; a negative value goes back to the armor
    /// of its equipment.
    /// </summary>
    public class Node_Script_ForceArmor : ScriptNode<Script_ForceArmor>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            go.GetComponent<CombatUnit>().ForceArmor(conf.value);
            return BHS.SUCCESS;
        }
    }
}
