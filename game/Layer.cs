namespace game
{
    /// <summary>
    /// Unity's built-in layers by number.
    /// </summary>
    public enum Layer
    {
        Default = 0,
    }
}
