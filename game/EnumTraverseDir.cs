namespace game
{
    public enum EnumTraverseDir
    {
        /// <summary>
        /// FROM_DEST is 0, the value of a default EnumTraverseDir.
        /// </summary>
        FROM_DEST, TO_DEST,
    }
}
