using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores in conf.var a walkable point near the agent, conf.min_step to conf.max_step away, that no
    /// announced enemy attack covers; fails when there is none.
    /// </summary>
    public class Node_Script_GetAttacksIntentionsAvoidPos : ScriptNode<Script_GetAttacksIntentionsAvoidPos>
    {
        const int RINGS = 4;
        const int DIRS = 8;

        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            Vector3 pos = Vector3.zero;
            if (!FindSafePos(u, conf.min_step, conf.max_step, p => !G.self.attacks_intentions.IsUnitUnderAttack(u, p), ref pos))
                return BHS.FAILURE;
            u.memory.Set(conf.var, pos);
            return BHS.SUCCESS;
        }

        /// <summary>
        /// Tries 8 directions (from a random one) on 4 rings from min_step to max_step around the
        /// unit, nearest ring first; res gets the first walkable point is_safe accepts.
        /// </summary>
        public static bool FindSafePos(Unit u, float min_step, float max_step, System.Func<Vector3, bool> is_safe, ref Vector3 res)
        {
            Vector3 pos = u.transform.position;
            float angle0 = Random.Range(0f, 360f);
            for (int ring = 0; ring < RINGS; ++ring)
            {
                float step = Mathf.Lerp(min_step, max_step, ring / (float)(RINGS - 1));
                for (int i = 0; i < DIRS; ++i)
                {
                    Vector3 p = pos + Quaternion.AngleAxis(angle0 + i * 360f / DIRS, Vector3.up) * (Vector3.forward * step);
                    if (PosUtils.IsTraversablePosition(p, u.nav_tags_bits) && is_safe(p))
                    {
                        res = p;
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
