using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores in conf.var a walkable point near the agent, conf.min_step to conf.max_step away, out of
    /// the course of the projectiles flying at it; fails when there is none.
    /// </summary>
    public class Node_Script_GetProjectilesAvoidPos : ScriptNode<Script_GetProjectilesAvoidPos>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            Vector3 pos = Vector3.zero;
            if (!Node_Script_GetAttacksIntentionsAvoidPos.FindSafePos(u, conf.min_step, conf.max_step,
                    p => !Node_Script_IsUnitUnderProjectilesAttack.IsUnderAttack(u, p), ref pos))
                return BHS.FAILURE;
            u.memory.Set(conf.var, pos);
            return BHS.SUCCESS;
        }
    }
}
