using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Checks whether a resolved target unit lies in a hit area in front of the agent, centred on a
    /// position that PosUtils derives from the agent's transform. Target type -1, a target that
    /// does not resolve, or one without a Unit component all give FAILURE.
    /// </summary>
    public class Node_Script_TargetLocatedInHitArea : ScriptNode<Script_TargetLocatedInHitArea>
    {
        public Node_Script_TargetLocatedInHitArea() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            Unit target_unit = null;
            var target_hit_pos = PosUtils.Apply(conf.pos, u.transform);
            var target_pos = Vector3.zero;
            if ((int)conf.target.type != -1)
            {
                var target_obj = TargetUtils.Resolve(conf.target, u.gameObject);
                if (target_obj == null)
                    return BHS.FAILURE;
                target_unit = target_obj.GetComponent<Unit>();
            }
            if (target_unit == null)
                return BHS.FAILURE;
            target_pos = target_unit.transform.position;
            // A sector strictly between 0 and 360 uses the cone test along the agent's forward;
            // every other sector value falls back to the circle test on the XZ plane.
            if (conf.sector > 0 && conf.sector < 360f)
            {
                if(!Combat.IsAttackSectorOk(target_hit_pos, u.transform.forward, conf.radius,
                    0f, conf.sector, target_unit.combat))
                {
                    return BHS.FAILURE;
                }
            }
            else
            {
                // The hit circle is the configured radius widened by 0.25, tested against a circle
                // of radius 1 around the target's position.
                if (!Collision.TestCircles(Extensions.FromXZ(target_hit_pos), conf.radius + 0.25f,
                    Extensions.FromXZ(target_pos), 1f))
                {
                    return BHS.FAILURE;
                }
            }
            return BHS.SUCCESS;
        }
    }
} // namespace
