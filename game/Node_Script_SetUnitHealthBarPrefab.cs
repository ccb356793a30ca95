using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Gives the target a health bar made from conf.prefab instead of its own (none for an empty name).
    /// </summary>
    public class Node_Script_SetUnitHealthBarPrefab : ScriptNode<Script_SetUnitHealthBarPrefab>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            go.GetComponent<Unit>().SetHealthBarPrefab(conf.prefab);
            return BHS.SUCCESS;
        }
    }
}
