namespace game
{
    /// <summary>
    /// The "not enough diamonds" offer (NoMoneyUI): which billing group's packs it shows.
    /// </summary>
    public static class NoMoneyMessage
    {
        public enum BillingGroup
        {
            /// <summary>
            /// The player was short of diamonds while paying for something outside the bank.
            /// </summary>
            FOR_EXTERNAL_RESOURCE = 0,
        }
    }
}
