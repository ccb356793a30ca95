using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds only when the configured target resolves to a GameObject with a Unit whose
    /// can_be_target is set. Target type -1 skips resolution and leaves the unit null, so that case
    /// always fails.
    /// </summary>
    public class Node_Script_TargetIsValid : ScriptNode<Script_TargetIsValid>
    {
        public Node_Script_TargetIsValid() {}
        public override BHS execute(object agent)
        {
            Unit target = null;
            if ((int)conf.target.type != -1)
            {
                var go = TargetUtils.Resolve(conf.target, agent as GameObject);
                target = go != null ? go.GetComponent<Unit>() : null;
            }
            if (target == null || !target.can_be_target)
            {
                return BHS.FAILURE;
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
