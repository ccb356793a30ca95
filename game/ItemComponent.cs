using UnityEngine;

namespace game
{
    /// <summary>
    /// Put on a shop or recipe button to name the item it buys or makes.
    /// </summary>
    public class ItemComponent : MonoBehaviour
    {
        public InventoryItem item;
    }
}
