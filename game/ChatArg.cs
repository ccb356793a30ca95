namespace game
{
    /// <summary>
    /// Argument of a NetChatEvent: why a login was refused.
    /// </summary>
    public enum ChatArg
    {
        None = 0,
        IsBanned = 1,
    }
}
