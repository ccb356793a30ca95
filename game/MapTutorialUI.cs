using UnityEngine;

namespace game
{
    /// <summary>
    /// Tutorial window with behaviour only from its prefab.
    /// </summary>
    public class MapTutorialUI : UIWindow<MapTutorialUI>
    {
		public static readonly string[] PREFABS = new string[] { "map_window_tutorial" };
    }
}
