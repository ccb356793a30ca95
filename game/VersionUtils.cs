/*
 * Packs a dotted version into one int as major*1000000 + minor*100 + patch, so "1.2.3" gives
 * 1000203. Versions are compared by these codes.
 */
namespace game
{
    using System;
	using UnityEngine;

    public static class VersionUtils
    {
        private static int[] multiplier_for_version_part = new int[] { 1000000, 100, 1 };
        private static char[] separator = new char[]{'.'};

        public static int GetCode(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                return 0;
            }

            string[] valuesL = version.Split(separator);

            if (multiplier_for_version_part.Length < valuesL.Length)
            {
                // More than three parts gives -1.
                return -1;
            }

            int code = 0;
            for (int i = 0; i < valuesL.Length; ++i)
            {
                int value;
                bool res = int.TryParse(valuesL[i], out value);
                if (!res)
                {
                    // A part that is not a number counts as 0, so "1.x" gives the same code as
                    // "1.0".
                    value = 0;
                }

                code += value * multiplier_for_version_part[i];
            }

            return code;
        }

        public static int Compare(string version_a, string version_b)
        {
            int code_a = GetCode(version_a);
            int code_b = GetCode(version_b);

            // An empty or null version makes the pair compare as equal.
            if (code_a == 0 || code_b == 0)
            {
                return 0;
            }

            if (code_a == -1 || code_b == -1)
            {
                return -1;
            }

            // Positive when a's code is larger, negative when smaller, and zero when the codes are
            // equal.
            return code_a - code_b;
        }
    }
}
