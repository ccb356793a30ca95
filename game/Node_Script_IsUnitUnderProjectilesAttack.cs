using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds while a flying projectile threatens the agent: one shot at it, or at its party, whose
    /// course passes within the agent's radius.
    /// </summary>
    public class Node_Script_IsUnitUnderProjectilesAttack : ScriptNode<Script_IsUnitUnderProjectilesAttack>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            return IsUnderAttack(u, u.transform.position) ? BHS.SUCCESS : BHS.FAILURE;
        }

        /// <summary>
        /// Whether a projectile would pass within the unit's radius if the unit stood at pos; the
        /// course is the ground segment from the projectile to its destination.
        /// </summary>
        public static bool IsUnderAttack(Unit u, Vector3 pos)
        {
            var prjs = G.self.projectiles;
            for (int i = 0; i < prjs.Count; ++i)
            {
                Projectile p = prjs[i];
                if (p.is_dead || p.conf.inflictor.ptr == u.gameObject)
                    continue;
                if (p.conf.target.obj != u.gameObject && !Combat.IsPartyGroupMember(p.conf.target.party, u.party))
                    continue;
                Vector3 from = p.transform.position;
                Vector3 course = p.GetDest() - from;
                Vector3 to_pos = pos - from;
                course.y = 0f;
                to_pos.y = 0f;
                float t = course.sqrMagnitude > 0f ? Mathf.Clamp01(Vector3.Dot(to_pos, course) / course.sqrMagnitude) : 0f;
                float r = u.combat.radius;
                if ((to_pos - course * t).sqrMagnitude <= r * r)
                    return true;
            }
            return false;
        }
    }
}
