namespace game
{
    /// <summary>
    /// Outcome of a social network call (login, logout, friends, invites).
    /// </summary>
    public enum SocNetResult
    {
        SUCCESS,
        ERROR,
        CANCELLED
    }
}
