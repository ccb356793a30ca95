namespace game
{
    /// <summary>
    /// Values of DataPending.source and DataPending.type (see PendingsUIBase).
    /// </summary>
    public partial struct DataPending
    {
        public static class SOURCE
        {
            /// <summary>
            /// Granted by the game server itself (e.g. a PvP season reward).
            /// </summary>
            public const uint GAME = 0;
            /// <summary>
            /// Granted by staff.
            /// </summary>
            public const uint INSIDER = 1;
            /// <summary>
            /// Currency earned in the Tapjoy offerwall.
            /// </summary>
            public const uint TAPJOY = 2;
        }

        public static class TYPE
        {
            /// <summary>
            /// A stock reward claimed in a popup.
            /// </summary>
            public const uint POPUP = 0;
            /// <summary>
            /// Activates the special offer proto_id.
            /// </summary>
            public const uint SPECIAL = 1;
            /// <summary>
            /// Posts the special message proto_id (with its rewards) to the mailbox.
            /// </summary>
            public const uint MESSAGE = 2;
        }
    }
}
