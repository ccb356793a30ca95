/*
 * Tracks one entity's hit points against a maximum, storing both in obscured anti-cheat types.
 * Damage, instant heals and the percent setter change hp directly. Timed heals are kept as
 * HpRestore entries, which Update must be called on regularly to pay out in whole-second steps
 * through InstantHeal; finished entries are then discarded. GetFutureHPPercent adds the healing
 * still pending to current hp.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

namespace game
{
    public class HPStorage
    {
        private ObscuredUInt max_hp;
        private ObscuredUInt hp;
        private List<HpRestore> healings = new List<HpRestore>();

        public void Init(uint initial_hp)
        {
            max_hp = initial_hp;
            hp = initial_hp;
            healings.Clear();
        }

        /// <summary>
        /// One timed heal spreads amount evenly over seconds, counted from Time.time at creation.
        /// Each new increment is reported through give_callback.
        /// </summary>
        private struct HpRestore
        {
            private Action<uint> give_callback;
            private float seconds;
            private float start_time;
            private float last_seconds;
            private uint amount;
            private uint hp_given;

            public HpRestore(Action<uint> give_callback_, uint amount_, float seconds_)
            {
                give_callback = give_callback_;
                seconds = seconds_;
                amount = amount_;
                start_time = Time.time;
                last_seconds = 0f;
                hp_given = 0;
            }

            public uint RestHpToAdd()
            {
                return (amount - hp_given);
            }

            public void OnTimePassed()
            {
                if (!IsActive()) {
                    return;
                }
                // Elapsed time is rounded to whole seconds, so a payout happens at most once per
                // new second. Example: 100 hp over 4 seconds, at 2.4 seconds elapsed rounds to 2,
                // giving 50 in total; the part not yet given is paid.
                float interval_seconds = Mathf.Clamp((float)Math.Round(Time.time - start_time), 0, float.MaxValue);
                if (interval_seconds <= last_seconds) {
                    return;
                }
                last_seconds = interval_seconds;
                uint hp_to_give = (uint)Math.Round((float)amount / seconds * interval_seconds);
                if (hp_to_give <= hp_given) {
                    return;
                }
                uint amount_to_add = hp_to_give - hp_given;
                // Once elapsed time passes seconds, the payout is capped so the total never
                // exceeds amount.
                if (hp_given + amount_to_add > amount) {
                    amount_to_add = amount - hp_given;
                }
                hp_given += amount_to_add;
                give_callback(amount_to_add);
            }

            public bool IsActive()
            {
                return hp_given < amount;
            }
        }

        public uint HP { 
            get { return hp; } 
            // Values above max_hp are clamped down to it.
            set { hp = (value <= (uint)max_hp ? value : (uint)max_hp); }
        }

        public uint MaxHP {
            get { return max_hp; }
            // Reassigning HP runs the setter again, so current hp is clamped to the new maximum.
            set { max_hp = value; HP = hp; }
        }

        public float GetFutureHPPercent()
        {
            uint rest_hp_to_heal = CalcHpToRestore();
            // Pending heals are not clamped here, so the result can exceed 1.
            return (float)(hp + rest_hp_to_heal) / (float)max_hp;
        }

        private uint CalcHpToRestore()
        {
            uint ret_val = 0;
            for (int i = 0; i < healings.Count; ++i) {
                ret_val += healings[i].RestHpToAdd();
            }
            return ret_val;
        }

        public float GetHPPercent()
        {
            return (float)hp / (float)max_hp;
        }

        public void SetHPPercent(float value)
        {
            HP = (uint)((float)MaxHP * value);
        }

        public void Damage(uint dmg, uint min_hp = 0) {
            // If dmg reaches hp, hp becomes min_hp. Otherwise hp drops by dmg but stays at least
            // min_hp. Example: hp 50, dmg 45, min_hp 10 gives 10.
            hp = (dmg < hp ? Math.Max(hp - dmg, min_hp) : min_hp);
        }

        public bool IsDead(){
            return hp == 0;
        }

        public void Heal(uint amount, float time = 0f)
        {
            // A time of exactly zero heals at once. Any other time schedules a timed heal.
            if (time == 0f) {
                InstantHeal(amount);
            } else {
                AddHealing(amount, time);
            }
        }

        public void StopHealing()
        {
            healings.Clear();
        }

        private void InstantHeal(uint amount)
        {
            hp += amount;

            if (hp > max_hp) {
                hp = max_hp;
            }
        }

        private void AddHealing(uint amount, float time)
        {
            // InstantHeal is the callback, so each timed payout is also clamped to max_hp.
            healings.Add(new HpRestore(InstantHeal, amount, time));
        }

        public void RestoreAtMax()
        {
            hp = max_hp;
        }

        public void Update()
        {
            for (int i = 0; i < healings.Count; ++i) {
                // HpRestore is a struct, so it is copied out, advanced and written back. Calling
                // OnTimePassed on healings[i] directly would change only a temporary copy.
                HpRestore restore = healings[i];
                restore.OnTimePassed();
                healings[i] = restore;
            }
            // Finished heals are dropped only after every entry has been advanced.
            healings.RemoveAll((HpRestore heal) => !heal.IsActive());
        }

        public void Reset()
        {
            hp = 0u;
            max_hp = 0u;
            healings.Clear();
        }
    }
}
