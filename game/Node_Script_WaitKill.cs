using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Waits until the target kills a unit after init (with by_weapon, a kill by its weapon).
    /// </summary>
    public class Node_Script_WaitKill : ScriptNode<Script_WaitKill>
    {
        uint kills;

        uint Count(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return kills;
            var combat = go.AsComponent<CombatUnit>();
            return conf.by_weapon == 1 ? combat.weapon_kills : combat.kills;
        }

        public override void init(object agent)
        {
            kills = Count(agent);
        }

        public override BHS execute(object agent)
        {
            if (Count(agent) == kills)
                return BHS.RUNNING;
            return BHS.SUCCESS;
        }
    }
}
