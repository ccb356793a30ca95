using UnityEngine;

namespace game
{
    /// <summary>
    /// The hero's level and the experience gathered toward the next one. The level table
    /// (ConfLevels) holds for each level the experience it takes to leave it.
    /// </summary>
    public class XP : EntityComponent, IReleasable, IReusable
    {
        public delegate void OnLevelCb(uint level);
        public OnLevelCb OnLevel;

        public int level { get; private set; }
        public uint current { get; private set; }

        // Flat experience added to each kill and the multiplier applied after it.
        public ModVar bonus = new ModVar(0f);
        public ModVar tweak = new ModVar(1f, 0f);

        static ConfLevels levels_;
        static ConfLevels levels
        {
            get {
                if (levels_ == null)
                    levels_ = G.conf.Get<ConfLevels>("@config/levels");
                return levels_;
            }
        }

        public void Purge()
        {
            level = 1;
            current = 0;
            OnLevel = null;
            bonus.Reset();
            tweak.Reset();
        }

        public override void OnRelease()
        {
            Purge();
        }

        public void Init(uint level_, double xp)
        {
            level = (int)Mathf.Max(1, level_);
            current = 0;
            Add((uint)xp);
        }

        public static ConfLevel FindLevelConfig(uint level)
        {
            var list = levels.levels;
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i].level == level)
                    return list[i];
            }
            return null;
        }

        /// <summary>
        /// Experience needed to leave the level; 0 at the last level of the table.
        /// </summary>
        public uint Needed()
        {
            ConfLevel c = FindLevelConfig((uint)level);
            if (c == null || FindLevelConfig((uint)level + 1) == null)
                return 0;
            return (uint)c.xp_delta;
        }

        /// <summary>
        /// Adds experience and levels up as often as it fills the bar; at the top level the rest
        /// is kept.
        /// </summary>
        public void Add(uint amount)
        {
            current += amount;
            uint need = Needed();
            while (need > 0 && current >= need)
            {
                current -= need;
                ++level;
                if (OnLevel != null)
                    OnLevel((uint)level);
                need = Needed();
            }
        }

        public void AddLevels(int n)
        {
            ForceLevel(level + n);
        }

        public void ForceLevel(uint level_)
        {
            ForceLevel((int)level_);
        }

        public void ForceLevel(int level_)
        {
            int top = level_;
            while (top > 1 && FindLevelConfig((uint)top) == null)
                --top;
            if (top == level)
                return;
            level = Mathf.Max(1, top);
            current = 0;
            if (OnLevel != null)
                OnLevel((uint)level);
        }

        /// <summary>
        /// The hero gets the experience of a killed unit, raised by its experience modifiers.
        /// </summary>
        public static void CollectFromUnit(Unit u)
        {
            if (G.self.player == null || u == null)
                return;
            XP xp = G.self.player.xp;
            float amount = ((float)u.proto.xp + xp.bonus.Get()) * xp.tweak.Get();
            if (amount <= 0f)
                return;
            uint val = (uint)Mathf.Round(amount);
            xp.Add(val);
            if (G.self.level_stats != null)
                G.self.level_stats.AddXP(val);
        }
    }
}
