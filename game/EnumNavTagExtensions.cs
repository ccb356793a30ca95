namespace game
{
    public static class EnumNavTagExtensions
    {
        /// <summary>
        /// The bit of the node tag in a traversable-tags mask.
        /// </summary>
        public static int ToBit(this EnumNavTag tag)
        {
            return 1 << (int)tag;
        }
    }
}
