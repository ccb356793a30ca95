/*
 * Describes one equipment change as a type, an inventory item, a stacked flag and an optional
 * attached GameObject. The static factories each fix the type: only Equip can set stacked, only
 * Unequip carries the object, and Reset uses an empty InventoryItem. All other fields keep the
 * constructor defaults of false and null.
 */
using UnityEngine;

namespace game
{
    public struct EquipmentEvent
    {
        public EquipmentEventType type;
        public InventoryItem item;
        public bool stacked; // This means that gameobject is changed to the new in a single call
        public GameObject obj; // Attached object

        public EquipmentEvent(EquipmentEventType type, InventoryItem item, bool stacked = false, GameObject obj = null)
        {
            this.type = type;
            this.item = item;
            this.stacked = stacked;
            this.obj = obj;
        }

        public static EquipmentEvent Equip(InventoryItem item, bool stacked = false)
        {
            return new EquipmentEvent(EquipmentEventType.EQUIP, item, stacked);
        }

        public static EquipmentEvent EquipFromInventory(InventoryItem item)
        {
            return new EquipmentEvent(EquipmentEventType.EQUIP_FROM_INV, item);
        }

        public static EquipmentEvent Unequip(InventoryItem item, GameObject obj)
        {
            return new EquipmentEvent(EquipmentEventType.UNEQUIP, item, false, obj);
        }

        public static EquipmentEvent UnequipToInventory(InventoryItem item)
        {
            return new EquipmentEvent(EquipmentEventType.UNEQUIP_TO_INV, item);
        }

        public static EquipmentEvent Consume(InventoryItem item)
        {
            return new EquipmentEvent(EquipmentEventType.CONSUME, item);
        }

        public static EquipmentEvent Reset()
        {
            return new EquipmentEvent(EquipmentEventType.RESET, new InventoryItem());
        }
    }
}
