namespace game
{
    public enum EnumTargetDir
    {
        /// <summary>
        /// Values are explicit, so reordering the names keeps the numbers; the default is REVERSE.
        /// </summary>
        REVERSE = 0, FORWARD = 1, FRONT = 2,
    }
}
