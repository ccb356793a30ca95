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

        /// <summary>
        /// Identifies the script config (its node list, or its bound bhl function) for the AI's
        /// unique branches; copies sharing the list share the id, 0 for an empty script.
        /// </summary>
        public static int GetId(this ConfScript script)
        {
            if (script.nodes != null && script.nodes.Count > 0)
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(script.nodes);
            if (script.fct.obj != null)
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(script.fct.obj);
            return 0;
        }

        /// <summary>
        /// The same script: the same node list or the same bound function.
        /// </summary>
        public static bool IsEqual(this ConfScript script, ConfScript other)
        {
            return script.nodes == other.nodes && script.fct.obj == other.fct.obj;
        }

        /// <summary>
        /// A holder of a bhl-bound script keeps its function context alive until DecRefs.
        /// </summary>
        public static void IncRefs(this ConfScript script)
        {
            var ctx = script.fct.obj as bhl.FuncCtx;
            if (ctx != null)
                ++ctx.refs;
        }

        public static void DecRefs(this ConfScript script)
        {
            var ctx = script.fct.obj as bhl.FuncCtx;
            if (ctx != null)
                ctx.DecRefs(true);
        }
    }
}
