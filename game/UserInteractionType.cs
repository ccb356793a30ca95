namespace game
{
    /// <summary>
    /// NONE is 0, the default value of an unset field.
    /// </summary>
    public enum UserInteractionType
    {
        NONE,
        GO_POS,
        SCROLL_CAM,
    }
}
