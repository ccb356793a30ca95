using UnityEngine;

namespace game
{
    /// <summary>
    /// What the hero was told to do: attack a unit, walk to a position or use an ability (by proto,
    /// and by slot index when ability_idx >= 0).
    /// </summary>
    public struct ActionTarget
    {
        public ActionType type;
        public Unit unit;
        public Vector3 position;
        public ProtoAbility ability;
        public int ability_idx;
        public bool is_autopilot;

        public static ActionTarget None()
        {
            ActionTarget at = default(ActionTarget);
            at.type = ActionType.NONE;
            at.ability_idx = -1;
            return at;
        }

        public bool Empty()
        {
            return type == ActionType.NONE;
        }

        public bool Equal(ActionTarget other)
        {
            if (type != other.type)
                return false;
            switch (type)
            {
            case ActionType.UNIT:
                return unit == other.unit;
            case ActionType.POSITION:
                return position == other.position;
            case ActionType.ABILITY:
                return ability != null && other.ability != null && ability.id == other.ability.id;
            }
            return true;
        }
    }
}
