/*
 * Runs a dungeon variant in which each difficulty tier has rooms_count rooms (flags kept for up to
 * MAX_ROOMS), one of them drawn at random as the reward room. Each room plays a randomly chosen
 * level set, and finishing the reward room's last level completes the tier. is_in_play marks an
 * active run; EnsureInPlayMode draws the reward room and the level set when a run starts, and
 * ResetDifficulty ends it. A seeded stream (Random and RandomRange) gives repeatable values for a
 * room from random_seed, which is redrawn when the run starts or the room changes. Lockboxes are
 * spawned once per tier and weapon attack type and then cached. Load clamps saved indices to the
 * config, and Save writes -1 as the tier when no run is active.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

namespace game
{
    public class TreasureSearchDungeon : BaseDungeon
    {
        public static readonly int MAX_ROOMS = 16;

        public ProtoTreasureSearchDungeon proto { get; private set; }

        /// <summary>
        /// random_seed is the room's base seed and is saved; current_random_seed is the cursor that
        /// each Random call advances, and ResetRandomSeed and PlayRoom rewind it to the base.
        /// </summary>
        int random_seed;
        int current_random_seed;
        uint current_level;
        uint current_difficulty;
        uint difficults_done;
        uint current_room_index;
        /// <summary>
        /// Index of the room whose completion finishes the tier, drawn from 0 to rooms_count - 1.
        /// </summary>
        uint reward_room_index;
        /// <summary>
        /// -1 means no tier completion is pending display; otherwise the reward room of the last
        /// completed tier.
        /// </summary>
        public int last_reward_room_index { get; private set; }
        /// <summary>
        /// 0 means nothing was unlocked; a real unlock is current_difficulty + 1, so it is always
        /// at least 1.
        /// </summary>
        public uint difficulty_unlocked { get; private set; }
        /// <summary>
        /// Index into proto.levels of the level set that rooms currently play.
        /// </summary>
        uint last_played_room_levels_index;
        /// <summary>
        /// Both use -1 for "nothing pending"; the Reset methods put them back to -1.
        /// </summary>
        int last_completed_room_index = -1;
        int completed_difficulty_index = -1;
        bool is_in_play;
        /// <summary>
        /// Snapshot of rooms_completed taken at tier completion, read by IsRoomCompleted with last
        /// set to true.
        /// </summary>
        BitArray last_rooms_completed = new BitArray(MAX_ROOMS);
        BitArray rooms_completed = new BitArray(MAX_ROOMS);
        /// <summary>
        /// Cache keyed by tier and then by weapon attack type; it is not written by Save.
        /// </summary>
        Dictionary<uint, Dictionary<EnumWeaponType, InventoryItem>> lockboxes = new Dictionary<uint, Dictionary<EnumWeaponType, InventoryItem>>();

        public List<uint> levels
        {
            // Every room shares this level set until RandomizeCurrentRoomLevels draws a new one.
            get { return proto.levels[(int)last_played_room_levels_index].levels; }
        }

        public int GetRandomSeed()
        {
            return random_seed;
        }

        public void SetRandomSeed(int val)
        {
            random_seed = val;
            current_random_seed = val;
        }

        public uint GetDifficultyLevelByIndex(int index)
        {
            if (index >= 0 && proto.difficulty.Count > index)
                return proto.difficulty[index].level;
            return 999;
        }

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
            return current_level;
        }

        public override bool IsLastLevel()
        {
            return current_level == levels.Count - 1;
        }

        public int RandomRange(int from, int to)
        {
            // Returns a value from from up to to - 1. With from 2 and to 5, a draw of 0.999 gives
            // 4. A draw of exactly 1.0 gives 5, which Min brings back to 4.
            return Math.Min(to - 1, (int)(from + Random() * (to - from)));
        }

        /// <summary>
        /// Deterministic stream: each call seeds Unity's global generator with current_random_seed,
        /// takes one value and advances the seed by one, then restores the global generator state so
        /// other users of UnityEngine.Random are unaffected.
        /// </summary>
        public float Random()
        {
            UnityEngine.Random.State saved = UnityEngine.Random.state;
            UnityEngine.Random.seed = current_random_seed;
            float val = UnityEngine.Random.value;
            current_random_seed++;
            UnityEngine.Random.state = saved;
            return val;
        }

        public override void CompleteLevel()
        {
            // NextLevel returns false at the room's last level, which marks the room as finished.
            bool endofrooms = !NextLevel();
            
            if (endofrooms)
            {
                // The finished room is recorded and a new level set is drawn before current_level
                // is rewound for the next room.
                last_completed_room_index = (int)current_room_index;
                rooms_completed.Set((int)current_room_index, true);
                RandomizeCurrentRoomLevels();
                current_level = 0;
            }
            
            // The tier completes only when the finished room is the reward room; finishing other
            // rooms only sets their flags.
            if (current_room_index == reward_room_index)
            {
                if (endofrooms)
                    CompleteDifficulty();  // rewards
            }
        }

        // Was the last player input a room completion
        public bool IsLastRoomCompleted()
        {
            return last_completed_room_index >= 0;
        }

        // Get index of the last completed room
        public uint GetLastCompletedRoomIndex()
        {
            return (uint)last_completed_room_index;
        }

        // Resets the last completed room when player selected no to a choice of playing the next level
        public void ResetRoomCompleted()
        {
            last_completed_room_index = -1;
        }

        // Was the next dungeon difficulty unlocked
        public bool IsDifficultyUnlocked()
        {
            // Relies on difficulty_unlocked being 0 when nothing was unlocked.
            return difficulty_unlocked != uint.MinValue;
        }

        // Resets the difficulty unlock status when player selected no to a choice of playing the next dungeon difficulty
        public void ResetDifficultyUnlocked()
        {
            difficulty_unlocked = uint.MinValue;
            WorldNavigator.last_dungeon = 0;
        }

        // Was the last player input a dungeon difficulty completion
        public bool IsDifficultyCompleted()
        {
            return completed_difficulty_index >= 0;
        }

        // Get index of the completed difficulty
        public uint GetCompletedDifficultyIndex()
        {
            return (uint)completed_difficulty_index;
        }

        // Resets the completed difficulty when player selected no to the completed dungeon difficulty showcase
        public void ResetCompletedDifficulty()
        {
            completed_difficulty_index = -1;
        }

        public override bool CompleteDifficulty()
        {
            // A tier unlocks the next one only on its first completion at the frontier
            // (current_difficulty >= difficults_done) and only if it is not the last tier. Example
            // with 3 tiers: current 0 and done 0 unlock tier 1, done becomes 1 and true is
            // returned; current 2 unlocks nothing, clears last_dungeon and returns false.
            if (current_difficulty >= difficults_done && current_difficulty != proto.difficulty.Count - 1)
                difficulty_unlocked = current_difficulty + 1;
            else
            {
                difficulty_unlocked = 0;
                WorldNavigator.last_dungeon = 0;
            }
                
            completed_difficulty_index = (int)current_difficulty;
            last_reward_room_index = (int)reward_room_index;
            // The room flags are copied before ResetDifficulty clears them, so the completed
            // layout can still be shown.
            last_rooms_completed = new BitArray(rooms_completed);
            difficults_done = Math.Max(difficults_done, current_difficulty + 1);
            // Ends the run and draws a new reward room; current_difficulty stays on the tier just
            // finished.
            ResetDifficulty();
            if (current_difficulty == proto.difficulty.Count - 1)
                return false;
            return true;
        }

        public override bool RollbackDifficulty()
        {
            if (difficults_done == 0)
                return false;

            difficults_done -= 1;
            // Leaves the now-undone tier if it was selected; e.g. done 2 and current 2 give done 1
            // and a switch (and reset) to tier 1. All pending notices are cleared.
            if (current_difficulty > difficults_done)
            {
                SwitchDifficulty(difficults_done);
            }
            last_reward_room_index = -1;
            difficulty_unlocked = 0;
            last_completed_room_index = -1;
            completed_difficulty_index = -1;
            return true;
        }

        public void ResetDifficulty()
        {
            // With is_in_play false, Save writes -1 as the tier and the next PlayRoom starts a new
            // run.
            is_in_play = false;
            current_level = 0;
            RandomizeRewardRoom();
            rooms_completed.SetUint(0, MAX_ROOMS);
        }

        public override List<ItemAmount> RollReward()
        {
            return new List<ItemAmount>(); // complete dungeon after the end to get all the rewards
        }

        public override uint GetCurrentDifficultyLevel()
        {
            return GetDifficultyConf().level;
        }

        public override float GetCurrentDifficultyLevelAdjust()
        {
            return 0;
        }

        public override uint GetCurrentDifficultyIndex()
        {
            return current_difficulty;
        }

        public override void DebugComplete()
        {
            // Marks every configured tier as done, so IsLastDifficultyUnlocked becomes true.
            difficults_done = (uint)proto.difficulty.Count;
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
            // Searches every level set in the prototype, whatever the current selection.
            for (int i = 0; i < proto.levels.Count; i++)
            {
                List<uint> proto_levels = proto.levels[i].levels;
                if (proto_levels.IndexOf(loc_id) != -1)
                    return true;
            }
            return false;
        }

        public override bool IsHidden()
        {
            return proto.hidden != 0;
        }

        public override uint GetDifficultiesDone()
        {
            return difficults_done;
        }

        public override string GetMapId()
        {
            return proto.map_id;
        }

        public override ConfAtlasItem GetBannerSprite()
        {
            return proto.banner_sprite;
        }

        public ConfTreasureSearchDungeonDifficulty GetDifficultyConf()
        {
            // Indexes without clamping; Load keeps current_difficulty within the tier count.
            return proto.difficulty[(int)current_difficulty];
        }

        // --- Save/Load

        public void Load(DataTreasureSearchDungeon data)
        {
            this.proto = G.conf.Get<ProtoTreasureSearchDungeon>(data.id);
            // A saved tier of -1 means no run was active (Save writes uint.MaxValue cast to int,
            // which is -1).
            this.is_in_play = data.difficulty != -1;
            if (this.is_in_play)
                WorldNavigator.last_dungeon = this.proto.id;
            // The order matters: current_difficulty must be set before GetDifficultyConf, and
            // last_played_room_levels_index before levels is read. Example: a saved curr_level of
            // 9 with 4 levels becomes 3, and a saved room 10 with rooms_count 6 becomes 5.
            current_difficulty = is_in_play ? (uint)Math.Min(proto.difficulty.Count - 1, data.difficulty) : 0;
            difficults_done = (uint)Math.Min(proto.difficulty.Count, data.difficults_done);
            last_played_room_levels_index = (uint)Math.Min(proto.levels.Count - 1, data.last_played_room_levels_index);
            current_level = (uint)Math.Min(levels.Count - 1, data.curr_level);
            current_room_index = (uint)Math.Min(GetDifficultyConf().rooms_count - 1, data.current_room_index);
            reward_room_index = (uint)Math.Min(GetDifficultyConf().rooms_count - 1, data.reward_room_index);
            rooms_completed.SetUint(data.rooms_completed, MAX_ROOMS);
            random_seed = data.random_seed;
            // The room and tier completion notices are neither saved nor loaded; only
            // last_reward_room_index is reset here.
            last_reward_room_index = -1;
        }

        public void Save(ref DataTreasureSearchDungeon data)
        {
            data.id = proto.id;
            data.player_id = G.PLAYER_ID;
            // An unchecked cast of uint.MaxValue to int gives -1, which Load reads as "not in
            // play".
            data.difficulty = (int)(is_in_play ? current_difficulty : uint.MaxValue);
            data.difficults_done = difficults_done;
            data.curr_level = current_level;
            data.current_room_index = current_room_index;
            data.reward_room_index = reward_room_index;
            data.rooms_completed = rooms_completed.GetUint(MAX_ROOMS);
            data.last_played_room_levels_index = last_played_room_levels_index;
            data.random_seed = random_seed;
        }

        public void CheckForRoomsDeadLock()
        {
            // If every room is flagged, including the reward room, the tier is restarted with a
            // new reward room, and every other room is flagged so that only the reward room
            // remains playable.
            if (AllRoomsAreCompleted())
            {
                Log.Error("All rooms are completed");
                ResetDifficulty();
                uint max = GetDifficultyConf().rooms_count;
                for (uint i = 0; i < max; i++)
                    if (i != reward_room_index)
                        rooms_completed.Set((int)i, true);
            }
        }

        bool AllRoomsAreCompleted()
        {
            uint max = GetDifficultyConf().rooms_count;
            // Checks only the first rooms_count flags of the current tier.
            for (uint i = 0; i < max; i++)
            {
                if (!IsRoomCompleted(i))
                    return false;
            }
            return true;
        }

        public bool IsPlayingRewardRoom()
        {
            return current_room_index == reward_room_index;
        }

        public void PlayRewardRoom()
        {
            // EnsureInPlayMode runs first so that reward_room_index is drawn before it is used.
            EnsureInPlayMode();
            PlayRoom(reward_room_index);
        }

        void RandomizeSeed()
        {
            random_seed =  UnityEngine.Random.Range(0, int.MaxValue);
            current_random_seed = random_seed;
        }

        public void ResetRandomSeed()
        {
            current_random_seed = random_seed;
        }

        public void PlayRoom(uint index)
        {
            // A new seed is drawn when a run starts or the room changes; replaying the same room
            // keeps the seed, so its stream repeats from the start.
            if (!is_in_play || current_room_index != index)
            {
                RandomizeSeed();
            }

            EnsureInPlayMode();

            WorldNavigator.last_dungeon = proto.id;

            current_room_index = index;
            // Rewinds the stream cursor to the base seed on every call.
            current_random_seed = random_seed;
        }

        void EnsureInPlayMode()
        {
            if (is_in_play)
                return;

            // Both draws use Unity's global generator, not the seeded room stream.
            RandomizeRewardRoom();
            RandomizeCurrentRoomLevels();

            is_in_play = true;
        }

        public bool IsRoomCompleted(uint index, bool last = false)
        {
            // With last set to true, reads the snapshot from the last completed tier instead of
            // the live flags.
            return last ? last_rooms_completed.Get((int)index) : rooms_completed.Get((int)index);
        }

        void RandomizeRewardRoom()
        {
            ConfTreasureSearchDungeonDifficulty conf = GetDifficultyConf();
            // Range with integer arguments excludes the upper bound, so the result is 0 to
            // rooms_count - 1.
            reward_room_index = (uint)UnityEngine.Random.Range(0, (int)conf.rooms_count);
        }

        // randomizes current room level, but remember last played level to exclude it during randomization
        void RandomizeCurrentRoomLevels()
        {
            while (true)
            {
                uint index = (uint)UnityEngine.Random.Range(0, proto.levels.Count);
                // With one level set or none, the loop exits at once and the index is not changed;
                // otherwise it redraws until the index differs, e.g. with 3 sets and last index 1
                // it accepts 0 or 2.
                if (proto.levels.Count <= 1)
                    break;
                
                if (index != last_played_room_levels_index)
                {
                    last_played_room_levels_index = index;
                    break;
                }
            }
        }

		public InventoryItem GetCurrentDifficultyLockbox ()
		{
			return GetLockBox(current_difficulty);
        }

        public ProtoDungeonLockbox GetLockboxProto(uint difficulty)
        {
            return G.conf.Get<ProtoDungeonLockbox>(proto.difficulty[(int)difficulty].lockbox);
        }

        public InventoryItem GetLockBox(uint difficulty)
        {
            // Lockboxes are kept per equipped weapon attack type, so changing weapon gives a
            // separate lockbox for the same tier.
            EnumWeaponType type = G.self.player.combat.weapon.GetAttackType();

            Dictionary<EnumWeaponType, InventoryItem> lockboxes = null;

            if (!this.lockboxes.TryGetValue(difficulty, out lockboxes))
            {
                lockboxes = new Dictionary<EnumWeaponType, InventoryItem>();
                this.lockboxes.Add(difficulty, lockboxes);
            }

            InventoryItem item = default(InventoryItem);

            // Spawned once at the tier's level and registered with LockboxRewards; later calls
            // return the cached item.
            if (!lockboxes.TryGetValue(type, out item))
            {
                ConfTreasureSearchDungeonDifficulty conf = this.proto.difficulty[(int)difficulty];

                item = LootSpawn.Spawn(conf.lockbox, 1, conf.level, 0);
                LockboxRewards.Register(ref item);
                lockboxes.Add(type, item);
            }

            return item;
        }

        public List<InventoryItem> GetLockBoxItems(uint difficulty)
        {
            InventoryItem lbox = GetLockBox(difficulty);

            // Contents come from LockboxRewards for the cached item, so they stay the same while
            // the cache holds it.
            var items = LockboxRewards.Get(ref lbox);

            return items;
        }

        bool NextLevel()
        {
            if (IsLastLevel())
                return false;

            ++current_level;
            return true;
        }

        public void SwitchDifficulty(uint dif)
        {
            // Choosing the current tier keeps the run; any other tier resets it first and only
            // then switches.
            if (this.current_difficulty == dif)
            {
                return;
            }

            ResetDifficulty();
            this.current_difficulty = dif;
        }

        public bool IsInPlay()
        {
            return is_in_play;
        }

        public bool IsDifficultyLocked(uint index)
        {
            // The tier at index difficults_done is the next playable one; with done 1, tiers 0 and
            // 1 are open and tier 2 is locked.
            return index > difficults_done;
        }

        public bool IsLastDifficultyUnlocked()
        {
            return proto.difficulty.Count == difficults_done;
        }

        public bool IsCurrentRoomCompleted()
        {
            return IsRoomCompleted(current_room_index);
        }

        public bool IsRoomInProgress(uint index)
        {
            return IsInPlay() && current_room_index == index && !IsCurrentRoomCompleted();
        }

        public bool CanPlayRoom(uint index)
        {
            // Outside a run any room can start one.
            if (!IsInPlay())
            {
                return true;
            }

            if (IsRoomInProgress(index))
                return true;
            
            // During a run the room in progress can always be resumed; another room is allowed
            // only if it is unfinished and the current room is no longer in progress, e.g. current
            // room 3 just completed allows any room not yet flagged.
            if (!IsRoomInProgress(current_room_index) && !IsRoomCompleted(index))
                return true;

            return false;
        }


        public uint GetCurrentRoomIndex()
        {
            return current_room_index;
        }
    }
}
