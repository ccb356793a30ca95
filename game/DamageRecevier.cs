using UnityEngine;

namespace game
{
    /// <summary>
    /// Takes the damage a CombatUnit receives: a magic shield soaks up its absorption share of each
    /// hit until it is spent, the rest goes to the hit points.
    /// </summary>
    public class DamageRecevier
    {
        public HPStorage hp_storage = new HPStorage();

        uint magic_shield;
        // Share of each hit the shield takes, 0..1.
        float magic_shield_absorption = 1f;

        public void Init(uint hp)
        {
            hp_storage.Init(hp);
            magic_shield = 0;
            magic_shield_absorption = 1f;
        }

        public void Reset()
        {
            hp_storage.Reset();
            magic_shield = 0;
            magic_shield_absorption = 1f;
        }

        public void Update()
        {
            hp_storage.Update();
        }

        public uint GetMagicShield()
        {
            return magic_shield;
        }

        public void SetMagicShield(uint value)
        {
            magic_shield = value;
        }

        public void SetMagicShieldDamageAbsorption(float value)
        {
            magic_shield_absorption = Mathf.Clamp01(value);
        }

        /// <summary>
        /// Returns what the hit points actually lost; hp never falls below hp_min.
        /// </summary>
        public uint DealDamage(uint damage, uint hp_min)
        {
            if (magic_shield > 0)
            {
                uint absorbed = (uint)Mathf.Min(magic_shield, Mathf.Round(damage * magic_shield_absorption));
                magic_shield -= absorbed;
                damage -= absorbed;
            }
            uint before = hp_storage.HP;
            hp_storage.Damage(damage, hp_min);
            return before > hp_storage.HP ? before - hp_storage.HP : 0;
        }
    }
}
