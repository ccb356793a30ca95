/*
 * Tracks one player's progress through a dungeon split into difficulty tiers: the selected tier,
 * how many tiers are finished, and the index of the current level in that tier's level list, all
 * read against a shared prototype config. Load and Save copy this state to and from a DataDungeon
 * record. CompleteLevel advances curr_level, and after the tier's last level it saves the reached
 * tier level, calls CompleteDifficulty (which counts the tier, resets replay limits and picks the
 * next tier) and rewinds to the first level. RollReward builds the current tier's reward and adds
 * any keystone items to new_keystones until ResetNewKeystones zeroes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class Dungeon : BaseDungeon
    {
        public static readonly int MAX_STARS = 3;
        public static readonly int MAX_DIFFICULTIES = 3;
        public static readonly int MAX_ITEMS = 5;
        /// <summary>
        /// Holds MAX_ITEMS flags, packed into and out of a single uint by SetUint and GetUint in
        /// Load and Save.
        /// </summary>
        public BitArray collected = new BitArray(MAX_ITEMS);
        /// <summary>
        /// Set when a tier is finished for the first time while fewer than MAX_STARS tiers are
        /// done; saved as 1 or 0 in new_star.
        /// </summary>
        public bool has_new_star = false;

        /// <summary>
        /// Replay limit ids for tiers 0, 1 and 2 and above, rebuilt from proto.id by InitLimits
        /// before each use.
        /// </summary>
        LimitId l1, l2, l3;

        public ProtoDungeon proto { get; private set; }

        public int difficulty { get; private set; }

        /// <summary>
        /// Number of finished tiers; tier d counts as done once this is at least d + 1 (see
        /// IsDifficultyDone).
        /// </summary>
        public int difficults_done { get; private set; }

        public int curr_level { get; private set; }

        public uint start_stamp { get; private set; }

        /// <summary>
        /// Changed by copying the whole value out, editing it and assigning it back, as
        /// ResetNewKeystones and RollReward do.
        /// </summary>
        public ItemAmount new_keystones { get; private set; }

        public override string GetName()
        {
            return proto.name;
        }

        public override List<uint> GetLevels()
        {
            return levels;
        }

        public override uint GetCurrentLevelIndex()
        {
            return (uint)curr_level;
        }

        public override bool IsLastLevel()
        {
            // Compares against the current tier's list; with 4 levels the last level is index 3.
            return curr_level == levels.Count - 1;
        }

        public override uint GetCurrentDifficultyLevel()
        {
            return GetDifficultyConf().level;
        }

        public override float GetCurrentDifficultyLevelAdjust()
        {
            return (float)GetDifficultyConf().rel_difficulty;
        }

        public override uint GetCurrentDifficultyIndex()
        {
            return (uint)difficulty;
        }

        public override string GetStrId()
        {
            return proto.strid;
        }

        public override uint GetLootConfig()
        {
            return proto.loot_config;
        }

        public override uint GetProtoId()
        {
            return proto.id;
        }

        public override bool IsContainsLocation(uint loc_id)
        {
            // Scans the level lists of every tier, not only the selected one.
            for (int dif = 0; dif < proto.difficulty.Count; dif++)
            {
                ConfDungeonDifficulty conf = proto.difficulty[dif];
                if (conf.levels.IndexOf(loc_id) != -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the first tier whose list holds loc_id; the location is complete if that tier is
        /// done, or if it is the selected tier and the player is past it. Example: loc_id at index
        /// 2 of tier 1, difficults_done 1 (tier 1 not done), difficulty 1, curr_level 3 gives 2 + 1
        /// &lt;= 3, so true.
        /// </summary>
        public bool IsLocationComplete(uint loc_id)
        {
            int dif = 0;
            int lev = -1;

            for (dif = 0; dif < proto.difficulty.Count; dif++)
            {
                ConfDungeonDifficulty conf = proto.difficulty[dif];
                lev = conf.levels.IndexOf(loc_id);
                if (lev != -1)
                    break;
            }

            // The loop ran to the end without a match, so the location belongs to no tier of this
            // dungeon.
            if (dif == proto.difficulty.Count)
                return false;

            if (dif + 1 <= difficults_done)
                return true;

            return dif == GetCurrentDifficultyIndex() && lev + 1 <= curr_level;
        }

        public override bool IsHidden()
        {
            return proto.hidden != 0;
        }

        public override uint GetDifficultiesDone()
        {
            return (uint)difficults_done;
        }

        public override string GetMapId()
        {
            return proto.map_id;
        }

        public override ConfAtlasItem GetBannerSprite()
        {
            return proto.banner_sprite;
        }

        /// <summary>
        /// A tier index past the configured list falls back to the last tier; with 3 tiers,
        /// difficulty 3 reads tier 2.
        /// </summary>
        public ConfDungeonDifficulty GetDifficultyConf()
        {
            if (difficulty < proto.difficulty.Count)
                return proto.difficulty[difficulty];
            return proto.difficulty[proto.difficulty.Count - 1];
        }

        /// <summary>
        /// Once a tier is done, a non-empty secondary_reward replaces the main reward for replays;
        /// a tier index past the list yields an empty ConfReward.
        /// </summary>
        public ConfReward GetReward(int _difficulty)
        {
            if (_difficulty < proto.difficulty.Count)
            {
                if (IsDifficultyDone(_difficulty) && !RewardGenerator.IsConfigEmpty(proto.difficulty[_difficulty].secondary_reward))
                    return proto.difficulty[_difficulty].secondary_reward;
                return proto.difficulty[_difficulty].reward;
            }
            return new ConfReward();
        }

        /// <summary>
        /// Re-read from the selected tier on each access, so it changes whenever difficulty
        /// changes.
        /// </summary>
        public List<uint> levels
        {
            get { return GetDifficultyConf().levels; }
        }

        // --- Load/Save
        public void Load(DataDungeon data)
        {
            this.proto = G.conf.Get<ProtoDungeon>(data.id);

            difficulty = (int)data.difficulty;
            difficults_done = (int)data.difficults_done;
            curr_level = (int)data.curr_level;

            start_stamp = data.start_stamp;

            collected.SetUint(data.collected, MAX_ITEMS);

            // To prevent player start crash at cutscene that appears only before the end of dungeons
            if (this.proto.difficulty.Count > difficulty && curr_level >= this.proto.difficulty[difficulty].levels.Count)
            {
                curr_level = 0;
                difficulty = 0;
            }

            this.has_new_star = (data.new_star != 0);
        }

        public void Save(ref DataDungeon data)
        {
            data.id = proto.id;
            data.player_id = G.PLAYER_ID;

            data.difficulty = (uint)difficulty;
            data.difficults_done = (uint)difficults_done;
            data.curr_level = (uint)curr_level;

            data.start_stamp = start_stamp;

            data.collected = collected.GetUint(MAX_ITEMS);
            data.new_star = (uint)(has_new_star ? 1 : 0);
        }

        /// <summary>
        /// Any non-zero value counts; start_stamp is only set for timed tiers in StartLevel, so the
        /// other two fields cover untimed ones.
        /// </summary>
        public bool LikelyWasPlayed()
        {
            return start_stamp > 0 || difficults_done > 0 || curr_level > 0;
        }

        public uint CurrentLevelLocId()
        {
            return levels[curr_level];
        }

        /// <summary>
        /// Null on the last level; GetNextLevelLocId uses 0 for the same case.
        /// </summary>
        public ProtoLocation GetNextLevel()
        {
            if (IsLastLevel())
                return null;
            return G.conf.Get<ProtoLocation>(levels[curr_level + 1]);
        }

        public uint GetNextLevelLocId()
        {
            if (IsLastLevel())
                return 0;
            return levels[curr_level + 1];
        }

        /// <summary>
        /// Compares against the fixed MAX_DIFFICULTIES (3), not the prototype's tier count: tier 2
        /// is last and tier 1 is last but one.
        /// </summary>
        public bool IsLastDifficulty()
        {
            return difficulty + 1 == MAX_DIFFICULTIES;
        }

        public bool IsLastButOneDifficulty()
        {
            return difficulty + 1 == MAX_DIFFICULTIES - 1;
        }

        public bool HasNewKeystones()
        {
            return new_keystones.amount != 0;
        }

        public void ResetNewKeystones()
        {
            // Only the amount is zeroed; proto_id keeps the last keystone type seen.
            ItemAmount amount = new_keystones;
            amount.amount = 0;
            new_keystones = amount;
        }

        /// <summary>
        /// Returns false at the last level without moving, which CompleteLevel reads as the end of
        /// the tier.
        /// </summary>
        bool NextLevel()
        {
            if (IsLastLevel())
                return false;

            ++curr_level;
            return true;
        }

        void InitLimits()
        {
            l1 = EnumLimit.replay_location.AsId(proto.id);
            l2 = EnumLimit.replay_location_2.AsId(proto.id);
            l3 = EnumLimit.replay_location_3.AsId(proto.id);
        }

        /// <summary>
        /// Clears all three counters, then increments only the one for the selected tier; tiers 2
        /// and above share l3.
        /// </summary>
        public void SetReplayLimit()
        {
            InitLimits();
            Limits.Reset(l1);
            Limits.Reset(l2);
            Limits.Reset(l3);

            if (difficulty == 0)
                Limits.Inc(l1);
            else if (difficulty == 1)
                Limits.Inc(l2);
            else
                Limits.Inc(l3);
        }

        /// <summary>
        /// Prefers the highest tier whose limit is reached, checking l3 before l2, and falls back
        /// to l1.
        /// </summary>
        public LimitId GetReplayLimit()
        {
            InitLimits();
            if (Limits.Reached(l3))
                return l3;
            if (Limits.Reached(l2))
                return l2;
            return l1;
        }

        /// <summary>
        /// Only the first completion of the frontier tier (difficults_done == difficulty) raises
        /// the count and may set the star. Example: difficulty 0, done 0 sets the star, done
        /// becomes 1, difficulty moves to 1 and true is returned. At difficulty 2 done becomes 3
        /// and false is returned with difficulty unchanged. Replaying tier 1 with done 3 selects
        /// tier 2 (done - 1).
        /// </summary>
        public override bool CompleteDifficulty()
        {
            if (difficults_done == difficulty)
            {
                // Mark new star adding only for the first dungeon played
                if (difficults_done < MAX_STARS)
                    has_new_star = true;

                difficults_done = difficulty + 1;
            }

            // Runs on every completion, replays included, so the replay limit always reflects the
            // tier just finished.
            SetReplayLimit();
            
            G.self.RefreshCompletion();
            
            if (IsLastDifficulty())
                return false;
            
            if (difficults_done < MAX_STARS)
                difficulty = difficults_done;
            else
                difficulty = difficults_done - 1;
            
            return true;
        }

        /// <summary>
        /// Drops the count by one and selects the tier that is no longer done; done 2 becomes done
        /// 1 with difficulty 1. curr_level is not changed.
        /// </summary>
        public override bool RollbackDifficulty()
        {
            if (difficults_done == 0)
                return false;

            difficults_done -= 1;
            difficulty = difficults_done;
            return true;
        }

        public override void DebugComplete()
        {
            // nothing to do
        }

        public override List<ItemAmount> RollReward()
        {
            // new_keystones totals every keystone amount in the roll, while proto_id is taken from
            // the last keystone entry.
            List<ItemAmount> amounts = RewardGenerator.Generate(GetReward(difficulty));
            for (int i = 0; i < amounts.Count; i++)
            {
                ItemAmount amount = amounts[i];
                ProtoStock stock = G.conf.Get<ProtoStock>(amount.proto_id);
                if (stock is ProtoKeystone)
                {
                    ItemAmount new_keystones = this.new_keystones;
                    new_keystones.proto_id = amount.proto_id;
                    new_keystones.amount += amount.amount;
                    this.new_keystones = new_keystones;
                }
            }
            return amounts;
        }

        // --- Misc
        public override void CompleteLevel()
        {
            // The order matters: SaveMaxCompleteDungeonDifficulty must read the tier before
            // CompleteDifficulty moves difficulty on; the timer and last_dungeon are then cleared
            // for the next run.
            if (!NextLevel())
            {
                SaveMaxCompleteDungeonDifficulty();
                CompleteDifficulty();
                curr_level = 0;
                start_stamp = 0;
                WorldNavigator.last_dungeon = 0;
            }
        }

        void SaveMaxCompleteDungeonDifficulty()
        {
            ConfDungeonDifficulty conf = GetDifficultyConf();
            
            PlayerPowerCalculator.RefreshSavedMaxDungeonDifficulty((int)conf.level);
        }

        public void StartLevel()
        {
            WorldNavigator.last_dungeon = proto.id;

            ConfDungeonDifficulty conf = GetDifficultyConf();
            // The timer starts only on the first level of a timed tier and only once, so all later
            // levels share one countdown.
            if (curr_level == 0 && conf.time_limit_sec > 0 && start_stamp == 0)
            {
                start_stamp = (uint)G.time_stamp;
            }
        }

        public int GetSecondsLeft()
        {
            uint limit = GetDifficultyConf().time_limit_sec;

            if (limit == 0)
                return -1; // unlimited

            // Remaining time is clamped to the range 0 to limit; with limit 300, start_stamp 1000
            // and time_stamp 1120 it gives 180.
            return (int)Mathf.Clamp((float)limit - (float)(G.time_stamp - start_stamp), 0, limit);
        }

        public bool IsCurrentDifficultyDone()
        {
            return IsDifficultyDone(difficulty);
        }

        bool IsDifficultyDone(int _difficulty)
        {
            return difficults_done >= _difficulty + 1;
        }

        public float GetProgress()
        {
            // Goes from 0 up to (n - 1) / n, since curr_level is reset to 0 after the last level;
            // 2 of 5 levels gives 0.4.
            return (float)curr_level / (float)(levels.Count);
        }

        public void SwitchDifficulty(int new_dif)
        {
            // Picks a tier directly and restarts at its first level; difficults_done and
            // start_stamp are left unchanged.
            difficulty = new_dif;
            curr_level = 0;
        }
    }
}
