using System;

namespace game
{
    /// <summary>
    /// Fatal checks: a failed Verify throws, with the message formatted from its arguments.
    /// </summary>
    public static class Error
    {
        public static void Verify(bool condition)
        {
            if (!condition)
                throw new Exception("Verification failed");
        }

        public static void Verify(bool condition, string msg)
        {
            if (!condition)
                throw new Exception("Verification failed: " + msg);
        }

        public static void Verify(bool condition, string fmt, params object[] args)
        {
            if (!condition)
                throw new Exception("Verification failed: " + (args == null || args.Length == 0 ? fmt : string.Format(fmt, args)));
        }
    }
}
