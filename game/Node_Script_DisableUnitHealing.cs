using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Blocks (disable 1) or allows (0) the target's healing ability.
    /// </summary>
    public class Node_Script_DisableUnitHealing : ScriptNode<Script_DisableUnitHealing>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            go.AsComponent<Unit>().abilities.healing_disabled = conf.disable == 1;
            return BHS.SUCCESS;
        }
    }
}
