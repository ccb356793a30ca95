namespace game
{
    /// <summary>
    /// The rest of GameExtensions: config lookups by id through G.conf.
    /// </summary>
    public static partial class GameExtensions
    {
        public static T AsConf<T>(this uint id) where T : ConfBase
        {
            return G.conf.Get<T>(id);
        }

        /// <summary>
        /// The config of that id when it exists and is a T, else null.
        /// </summary>
        public static T FindConf<T>(this uint id) where T : ConfBase
        {
            return G.conf.Find<ConfBase>(id) as T;
        }

        public static bool IsConf<T>(this uint id) where T : ConfBase
        {
            return id.FindConf<T>() != null;
        }
    }
}
