using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// The localized text of the generated structs' string fields, through L.
    /// </summary>
    public static partial class MetaHelper
    {
        public static string L_T(string text)
        {
            return L.T(text);
        }

        public static string L_FromList(List<string> list)
        {
            return L.FromList(list);
        }
    }
}
