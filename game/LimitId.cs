namespace game
{
    /// <summary>
    /// Names one limit counter: the limit (basic, an EnumLimit value) and what it counts for
    /// (arg, e.g. a dungeon or player id; 0 when the limit is global).
    /// </summary>
    public struct LimitId
    {
        public uint basic;
        public uint arg;

        public static LimitId Make(uint basic, uint arg)
        {
            return new LimitId { basic = basic, arg = arg };
        }

        public static implicit operator LimitId(EnumLimit limit)
        {
            return Make((uint)limit, 0);
        }

        public override string ToString()
        {
            return basic + ":" + arg;
        }
    }
}
