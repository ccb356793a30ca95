namespace game
{
    /// <summary>
    /// Kinds of ConfVarName.type.
    /// </summary>
    public static class VARNAME_CONF_TYPE
    {
        /// <summary>
        /// The variable is named by its text s, in global memory.
        /// </summary>
        public const byte eT_FROM_STR = 0;
    }
}
