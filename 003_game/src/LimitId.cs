namespace game
{
    /// <summary>
    /// Key of a Limits counter: the limit's config id (basic) and an argument that keeps separate
    /// counters per object, e.g. per friend or per location.
    /// </summary>
    public struct LimitId
    {
        public uint basic;
        public uint arg;

        public static LimitId Make(uint basic, uint arg)
        {
            LimitId id = new LimitId();
            id.basic = basic;
            id.arg = arg;
            return id;
        }

        public static explicit operator LimitId(EnumLimit limit)
        {
            return Make((uint)limit, 0);
        }

        public override string ToString()
        {
            return basic + ":" + arg;
        }
    }
}
