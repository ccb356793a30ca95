using UnityEngine;

namespace game
{
    /// <summary>
    /// Put on a UI slot to name the item it shows, so clicks, drags and tooltips find it; a
    /// booster icon also carries its icon info.
    /// </summary>
    public class InventoryItemRef : MonoBehaviour
    {
        public InventoryItem item;
        public ConfBoosterIconInfo icon_info;
    }
}
