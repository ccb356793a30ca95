using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Sets the prefab of the ring the target character draws under its current target.
    /// </summary>
    public class Node_Script_SetCharacterTargetSelectionPrefab : ScriptNode<Script_SetCharacterTargetSelectionPrefab>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            Character c = go != null ? go.GetComponent<Character>() : null;
            if (c == null)
                return BHS.FAILURE;
            c.SetSelectionPrefab(conf.prefab);
            return BHS.SUCCESS;
        }
    }
}
