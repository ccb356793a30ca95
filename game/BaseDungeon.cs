using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// A dungeon on the world map (Dungeon, TreasureSearchDungeon): a set of levels played at a
    /// difficulty; the map, the travel code and the victory flow work through this base.
    /// </summary>
    public abstract class BaseDungeon
    {
        public abstract string GetName();
        public abstract string GetStrId();
        public abstract uint GetProtoId();
        public abstract string GetMapId();
        public abstract ConfAtlasItem GetBannerSprite();
        public abstract uint GetLootConfig();
        public abstract bool IsHidden();

        /// <summary>
        /// Level ids of the run in progress, in play order.
        /// </summary>
        public abstract List<uint> GetLevels();
        public abstract uint GetCurrentLevelIndex();
        public abstract bool IsLastLevel();
        public abstract bool IsContainsLocation(uint loc_id);

        public abstract uint GetCurrentDifficultyIndex();
        public abstract uint GetCurrentDifficultyLevel();
        public abstract float GetCurrentDifficultyLevelAdjust();
        public abstract uint GetDifficultiesDone();

        /// <summary>
        /// Called when the current level is won; moves on to the next level or completes the
        /// difficulty.
        /// </summary>
        public abstract void CompleteLevel();
        /// <summary>
        /// False when there is no next difficulty.
        /// </summary>
        public abstract bool CompleteDifficulty();
        public abstract bool RollbackDifficulty();
        public abstract void DebugComplete();
        /// <summary>
        /// The reward of a won level.
        /// </summary>
        public abstract List<ItemAmount> RollReward();

        public ProtoLocation GetCurrentLevel()
        {
            return G.conf.Get<ProtoLocation>(GetLevels()[(int)GetCurrentLevelIndex()]);
        }
    }
}
