using UnityEngine;

namespace game
{
    /// <summary>
    /// The outcome of one hit on a unit: what it lost, what armour and dodges took away, and who
    /// dealt it.
    /// </summary>
    public struct DamageInfo
    {
        public DamageStatus status;
        public float value;
        public float reduction;
        public GameObject hitter;
        public bool weapon;
        public bool force_knock_down;

        public int int_value
        {
            get { return Mathf.RoundToInt(value); }
        }
    }
}
