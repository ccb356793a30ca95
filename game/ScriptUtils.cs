using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Helpers the script nodes share: finding objects of the level by path, comparing numbers by
    /// a config operator and selecting units by a matcher.
    /// </summary>
    public static class ScriptUtils
    {
        /// <summary>
        /// Looks the path up under the current location first (as a child path, then as a name at
        /// any depth), then among the scene's root objects; null when nothing has it.
        /// </summary>
        public static GameObject ResolvePath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            if (G.self != null && G.self.curr_loc != null)
            {
                GameObject root = G.self.curr_loc.gameObject;
                GameObject go = root.FindChild(path);
                if (go == null)
                    go = root.FindChildRecursive(path);
                if (go != null)
                    return go;
            }
            return GameObject.Find(path);
        }

        public static bool Compare(double a, double b, EnumCompareOp op)
        {
            switch (op)
            {
            case EnumCompareOp.EQ:  return a == b;
            case EnumCompareOp.GT:  return a > b;
            case EnumCompareOp.GEQ: return a >= b;
            case EnumCompareOp.LT:  return a < b;
            case EnumCompareOp.LEQ: return a <= b;
            }
            return false;
        }

        /// <summary>
        /// The location's units that the matcher accepts, seen from self.
        /// </summary>
        public static List<Unit> GetUnitsByMatcher(Unit self, ConfMatcher matcher)
        {
            var res = new List<Unit>();
            var m = UnitMatcher.Create(self, matcher);
            var units = G.self.units;
            for (int i = 0; i < units.Count; ++i)
            {
                if (m.Match(units[i]))
                    res.Add(units[i]);
            }
            return res;
        }
    }
}
