namespace game
{
    /// <summary>
    /// NONE is first, so a default value is NONE, not OK.
    /// </summary>
    public enum StatusEffectResult
    {
        NONE, OK, WAIT, BUSY, BLOCKED, IMMUNE,
    }
}
