using UnityEngine;

namespace game
{
    /// <summary>
    /// Where a unit should stand to attack its target; err is 0 when valid (1: no unit, 2: no
    /// target, 3: no position assigned yet).
    /// </summary>
    public struct CombatInfo
    {
        public int err;
        public CombatUnit target;
        public Vector2 target_pos2D;
    }
}
