using System;
using UnityEngine;

namespace game
{
    /// <summary>
    /// A stat that modifiers tweak: the base value plus every tweak applied, clamped to [min, max].
    /// Persistent tweaks (equipment, permanent script bonuses) are kept apart from temporary ones so
    /// that while force_persistent is on (power rating) only they count.
    /// </summary>
    public class ModVar
    {
        public static bool force_persistent = false;

        float base_value;
        float min;
        float max;
        float persistent_sum;
        float temp_sum;
        Action<float> on_change;

        public ModVar(float base_value, float min = 0f, float max = float.PositiveInfinity)
        {
            this.base_value = base_value;
            this.min = min;
            this.max = max;
        }

        /// <summary>
        /// Item modifiers are applied as persistent tweaks, so include_items changes nothing here.
        /// </summary>
        public float Get(bool include_items = false)
        {
            float v = base_value + persistent_sum + (force_persistent ? 0f : temp_sum);
            return Mathf.Clamp(v, min, max);
        }

        /// <summary>
        /// Rolls against the value taken as a chance (0..1).
        /// </summary>
        public bool Dice(bool include_items = false)
        {
            float chance = Get(include_items);
            return chance > 0f && UnityEngine.Random.value < chance;
        }

        public void Tweak(float value, bool persistent = false)
        {
            if (persistent)
                persistent_sum += value;
            else
                temp_sum += value;
            Changed();
        }

        public void UnTweak(float value, bool persistent = false)
        {
            Tweak(-value, persistent);
        }

        public void Apply(float value, ModVarApplyDirection dir, bool persistent = false)
        {
            if (dir == ModVarApplyDirection.FORWARD)
                Tweak(value, persistent);
            else
                UnTweak(value, persistent);
        }

        /// <summary>
        /// Drops every tweak and the change callback.
        /// </summary>
        public void Reset()
        {
            persistent_sum = 0f;
            temp_sum = 0f;
            on_change = null;
        }

        /// <summary>
        /// cb gets the new value after each later change.
        /// </summary>
        public void SetOnChange(Action<float> cb)
        {
            on_change = cb;
        }

        void Changed()
        {
            if (on_change != null)
                on_change(Get());
        }
    }
}
