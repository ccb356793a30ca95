using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds when the agent Unit has a combat target and CanAttack accepts it, with check_sector
    /// equal to 1 turning on the sector check. Having no target gives FAILURE.
    /// </summary>
    public class Node_Script_UnitCanAttackTarget : ScriptNode<Script_UnitCanAttackTarget>
    {
        public Node_Script_UnitCanAttackTarget() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            var target = u.combat.target;
            if (target == null)
            {
                return BHS.FAILURE;
            }
            // A positive radius passes radius and radius_min to CanAttack explicitly; otherwise
            // the overload without a radius is used.
            if (conf.radius > 0)
            {
                if (!u.combat.CanAttack(target, conf.radius, conf.radius_min, (conf.check_sector == (uint)1)))
                {
                    return BHS.FAILURE;
                }
            }
            else
            {
                if (!u.combat.CanAttack(target, (conf.check_sector == (uint)1)))
                {
                    return BHS.FAILURE;
                }
            }
            return BHS.SUCCESS;
        }
        public override string inspect(object agent)
        {
            return "" + conf.radius+ " "+ conf.check_sector;
        }
    }
} // namespace
