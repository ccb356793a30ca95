using System.Collections.Generic;

namespace game
{
    public static class Common
    {
        /// <summary>
        /// Format arguments built with a collection initializer, passed where a params object[]
        /// is taken (L.T).
        /// </summary>
        public class Params : List<object>
        {
            public static implicit operator object[](Params p)
            {
                return p.ToArray();
            }
        }
    }
}
