namespace game
{
    /// <summary>
    /// Game log on top of Unity's console: info, warnings and errors.
    /// </summary>
    public static class Log
    {
        public static void Info(string msg)
        {
            UnityEngine.Debug.Log(msg);
        }

        public static void w(string msg)
        {
            UnityEngine.Debug.LogWarning(msg);
        }

        public static void Error(string msg)
        {
            UnityEngine.Debug.LogError(msg);
        }
    }
}
