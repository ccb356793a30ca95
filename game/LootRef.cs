using UnityEngine;

namespace game
{
    /// <summary>
    /// Put on a loot's UI icon so a click on the icon finds the loot it collects.
    /// </summary>
    public class LootRef : MonoBehaviour
    {
        public Loot loot;
    }
}
