using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Takes everything off the target (its default weapon stays) and recomputes its combat values.
    /// </summary>
    public class Node_Script_ResetCharacterEquipment : ScriptNode<Script_ResetCharacterEquipment>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            Unit u = go.GetComponent<Unit>();
            u.equipment.Clear();
            u.combat.Refresh();
            return BHS.SUCCESS;
        }
    }
}
