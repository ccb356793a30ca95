namespace game
{
    /// <summary>
    /// Special id values.
    /// </summary>
    public static class ID
    {
        /// <summary>
        /// No item list (EnumItemList.NONE).
        /// </summary>
        public const int ILIST_SLOT_INVALID = -1;
        public const uint UINT_T_MAX = uint.MaxValue;
    }
}
