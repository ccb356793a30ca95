namespace game
{
    public static class ConfScriptExtensions
    {
        /// <summary>
        /// True when the script has neither nodes nor a bound bhl function.
        /// </summary>
        public static bool IsEmpty(this ConfScript script)
        {
            return (script.nodes == null || script.nodes.Count == 0) && script.fct.obj == null;
        }
    }
}
