namespace game
{
    /// <summary>
    /// The jeweller's names for the stocks it charges (Economics.Spend / CheckSpend).
    /// </summary>
    public static class EnumResource
    {
        public const EnumStock GOLD = EnumStock.GOLD;
        /// <summary>
        /// Job slots and speed-ups are paid in diamonds.
        /// </summary>
        public const EnumStock UPGRADE_SLOTS = EnumStock.GEMS;
    }
}
