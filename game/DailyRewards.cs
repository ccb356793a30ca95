/*
 * Keeps the month's list of daily rewards and advances it by calendar day. Refresh compares
 * today's MonthDay with the stored current_day; on a later day it regenerates the list if the
 * month changed and then unlocks one more entry. GenerateRewards picks a config table by player
 * level and builds at most one entry per day of the month, resolving weapon-filtered rewards. Save
 * and Load persist the entries as DataItems and current_day in pmemory. OnChange notifies
 * listeners after generation and after every state change of an entry.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public struct MonthInfo
    {
        public int year;
        public int month;
        public int days_in_month;

        public static MonthInfo GetCurrent()
        {
            MonthInfo info = new MonthInfo();
            DateTime t = G.time_stamp.ToDate();
            info.year = t.Year;
            info.month = t.Month;
            // Defaults to 28 days and stays at 28 if DaysInMonth throws for an out-of-range year
            // or month.
            info.days_in_month = 28;
            try
            {
                info.days_in_month = DateTime.DaysInMonth(info.year, info.month);
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            return info;
        }
    }

    public static class DailyRewards
    {
        private static ConfDailyRewards conf_;

        /// <summary>
        /// A capacity of 32 covers the longest month of 31 days.
        /// </summary>
        private static List<DailyReward> rewards = new List<DailyReward>(32);

        private static EnumEquipmentCategory[] weapons = new[] { EnumEquipmentCategory.WEAPON_MELEE, EnumEquipmentCategory.WEAPON_RANGED, EnumEquipmentCategory.WEAPON_MAGIC };

        public static Action OnChange;

        private static ConfDailyRewards conf
        {
            get
            {
                if (conf_ == null)
                {
                    conf_ = G.conf.Get<ConfDailyRewards>("@config/daily_rewards");
                }
                return conf_;
            }
        }

        /// <summary>
        /// Last day handled by Refresh; it stays all zero until Load or EmergencyRestore sets it.
        /// </summary>
        public static MonthDay current_day { get; private set; }

        public static int Count { get { return rewards.Count; } }
        public static DailyReward Get(int i)
        {
            return rewards[i];
        }

        public static void Refresh()
        {
            // Does nothing until the player, the current location and the self object all exist.
            if (G.self == null || G.self.curr_loc == null || G.self.player == null) return;
            MonthDay today = MonthDay.FromStamp(G.time_stamp);
            // Only a strictly later raw value counts, so repeat calls on the same day do nothing.
            // Skipping days still unlocks just one entry: going from the 3rd to the 5th of a month
            // unlocks one, not two.
            if (today.raw > current_day.raw)
            {
                if (today.month != current_day.month)
                {
                    GenerateRewards();
                }
                UnlockNext();
                current_day = today;
            }
        }

        /// <summary>
        /// Returns the first table whose max_level is at or above the player's level, or the last
        /// table otherwise. Example: max levels 10 and 30 with a player at level 15 select the
        /// second table.
        /// </summary>
        private static ConfDailyRewardsTable SelectTable()
        {
            for (int k = conf.tables.Count, i = 0; i < k; i++)
            {
                if (G.self.player.xp.level <= conf.tables[i].max_level)
                {
                    return conf.tables[i];
                }
            }
            return conf.tables[conf.tables.Count - 1];
        }

        /// <summary>
        /// Returns the first reward entry for the given weapon, or the last entry when none match.
        /// </summary>
        private static ItemAmountForWeapon SelectForWeapon(ConfDailyReward c, EnumEquipmentCategory weapon)
        {
            for (int k = c.reward.Count, i = 0; i < k; i++)
            {
                if (c.reward[i].wpn == weapon)
                {
                    return c.reward[i];
                }
            }
            return c.reward[c.reward.Count - 1];
        }

        /// <summary>
        /// Returns the first category of the equipped weapon that is melee, ranged or magic, and
        /// falls back to melee.
        /// </summary>
        private static EnumEquipmentCategory GuessPlayerWeapon()
        {
            ProtoWeapon proto = G.self.player.equipment.GetWeapon();
            for (int k = proto.categories.Count, i=0; i < k; ++i)
            {
                int idx = Array.IndexOf(weapons, proto.categories[i]);
                if (idx >= 0)
                {
                    return weapons[idx];
                }
            }
            return EnumEquipmentCategory.WEAPON_MELEE;
        }

        /// <summary>
        /// Closes the reward window before rebuilding. A weapon value of 0 means not chosen yet, so
        /// the random weapon is rolled once and shared by every FOR_RANDOM_WEAPON day, and the
        /// player's weapon is looked up once.
        /// </summary>
        private static void GenerateRewards()
        {
            UI.Close<DailyRewardUI>();
            rewards.Clear();
            MonthInfo mi = MonthInfo.GetCurrent();
            ConfDailyRewardsTable t = SelectTable();
            EnumEquipmentCategory rnd_weapon = 0;
            EnumEquipmentCategory player_weapon = 0;
            // Stops at the shorter of the table and the month. Example: a 31-entry table in a
            // 28-day February yields 28 rewards.
            for (int k = t.items.Count, i = 0; i < k && i < mi.days_in_month; i++)
            {
                ConfDailyReward c = t.items[i];
                ItemAmountForWeapon selected = new ItemAmountForWeapon();
                
                if (c.filter == EnumDailyRewardFilter.NONE)
                {
                    selected = c.reward[UnityEngine.Random.Range(0, c.reward.Count)];
                }
                else if (c.filter == EnumDailyRewardFilter.FOR_RANDOM_WEAPON)
                {
                    if (rnd_weapon == 0)
                    {
                        rnd_weapon = weapons[UnityEngine.Random.Range(0, weapons.Length)];
                    }
                    selected = SelectForWeapon(c, rnd_weapon);
                }
                else if (c.filter == EnumDailyRewardFilter.FOR_PLAYER_WEAPON)
                {
                    if (player_weapon == 0)
                    {
                        player_weapon = GuessPlayerWeapon();
                    }
                    selected = SelectForWeapon(c, player_weapon);
                }

                // A force_loot_level of 0 or less means the player's current level is used.
                uint lvl = c.force_loot_level <= 0 ? (uint)G.self.player.xp.level : c.force_loot_level;

                InventoryItem item = LootSpawn.CreateItem(selected.proto_id, selected.amount, lvl);

                rewards.Add(new DailyReward(item));
            }
            if (OnChange != null)
                OnChange();
        }

        /// <summary>
        /// Stores current_day in pmemory and appends one DataItem per reward to the caller's list,
        /// in list order.
        /// </summary>
        public static void Save(List<DataItem> data)
        {
            G.self.pmemory.Set("DAILY_REWARDS_CURRENT_DAY_RAW", current_day.raw);
            G.self.pmemory.Set("DAILY_REWARDS_CURRENT_DAY_DAY", current_day.day);
            G.self.pmemory.Set("DAILY_REWARDS_CURRENT_DAY_MON", current_day.month);
            
            for (int k = rewards.Count, i = 0; i < k; i++)
            {
                data.Add(rewards[i].Save(i));
            }
        }

        /// <summary>
        /// Only items from the DAILY_REWARD list are taken, and missing pmemory keys give an
        /// all-zero current_day.
        /// </summary>
        public static void Load(List<DataItem> data)
        {
            rewards.Clear();
            for (int k = data.Count, i = 0; i < k; i++)
            {
                DataItem d = data[i];
                if (d.list == (uint)EnumItemList.DAILY_REWARD)
                {
                    rewards.Add(DailyReward.Load(d));
                }
            }
            current_day = new MonthDay
            {
                raw = (int)G.self.pmemory.GetOr("DAILY_REWARDS_CURRENT_DAY_RAW", 0),
                day = (int)G.self.pmemory.GetOr("DAILY_REWARDS_CURRENT_DAY_DAY", 0),
                month = (int)G.self.pmemory.GetOr("DAILY_REWARDS_CURRENT_DAY_MON", 0)
            };
        }

        /// <summary>
        /// Unlocks only the first locked entry and marks the daily reward offer fresh; if no entry
        /// is locked, nothing changes.
        /// </summary>
        public static void UnlockNext()
        {
            for (int k = rewards.Count, i = 0; i < k; i++)
            {
                if (rewards[i].state == DailyReward.State.LOCKED)
                {
                    rewards[i].Unlock();
                    SpecialOffers.SetFresh(G.conf.ValidID("@script/offer/daily_reward"), true);
                    break;
                }
            }
        }

        public static uint CountUnlocked()
        {
            uint ret = 0;
            for (int k = rewards.Count, i = 0; i < k; i++)
            {
                if (rewards[i].IsUnlocked())
                {
                    ret += 1;
                }
            }
            return ret;
        }

        public static void DebugReset()
        {
        }

        /// <summary>
        /// Rebuilds the month from scratch and unlocks its first entry. It also sets current_day to
        /// today, so a Refresh later the same day unlocks nothing more.
        /// </summary>
        public static void EmergencyRestore()
        {
            rewards.Clear();
            GenerateRewards();
            UnlockNext();
            current_day = MonthDay.FromStamp(G.time_stamp);
        }

        /// <summary>
        /// Each entry's Recalc re-rolls only entries that are still locked.
        /// </summary>
        public static void Recalc()
        {
            for (int k = rewards.Count, i = 0; i < k; i++)
            {
                rewards[i].Recalc();
            }
        }
    }
}
