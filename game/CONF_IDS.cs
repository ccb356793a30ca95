namespace game
{
    /// <summary>
    /// Config ids of the currencies the economy handles by name.
    /// </summary>
    public static class CONF_IDS
    {
        /// <summary>
        /// Premium currency: gems (diamonds).
        /// </summary>
        public const uint GMONEY = (uint)EnumStock.GEMS;
        public const uint GOLD = (uint)EnumStock.GOLD;
        public const uint MANA = (uint)EnumStock.MANA;
    }
}
