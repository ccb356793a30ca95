namespace game
{
    /// <summary>
    /// The healer's names for what it charges (Economics.Spend / CheckSpend): why money leaves the
    /// wallet and in which currency.
    /// </summary>
    public static class Wallet
    {
        public static class OutReason
        {
            public const EnumEventContext potion_cost = EnumEventContext.BUY_POTION;
            public const EnumEventContext potion_upgrade_cost = EnumEventContext.POTION_UPGRADE;
            public const EnumEventContext potion_boost_cost = EnumEventContext.BOOST_JOB;
            public const EnumEventContext potion_levelup_boost_cost = EnumEventContext.BOOST_UPGRADE;
            public const EnumEventContext potion_extra_slot_cost = EnumEventContext.BUY_JOB_SLOT;
        }

        public static class Currency
        {
            /// <summary>
            /// Soft currency the brewing is paid with: gold.
            /// </summary>
            public const EnumStock BOARD_FOOD = EnumStock.GOLD;
            /// <summary>
            /// Currency accepted everywhere: diamonds.
            /// </summary>
            public const EnumStock SC_EVERYWHERE = EnumStock.GEMS;
        }
    }
}
