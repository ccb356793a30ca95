using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Resets the cooldowns of the target's abilities (except the healing one with except_healing), or
    /// restarts them at total_time_mult of their length when that is above 0; show_unit_vfx shows the
    /// reset on the unit.
    /// </summary>
    public class Node_Script_ResetAllCooldowns : ScriptNode<Script_ResetAllCooldowns>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            go.GetComponent<Abilities>().ResetAllCooldowns(conf.except_healing != 0, conf.show_unit_vfx != 0, conf.total_time_mult);
            return BHS.SUCCESS;
        }
    }
}
