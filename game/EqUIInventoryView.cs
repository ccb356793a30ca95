/*
 * Binds the generic inventory view to the equipment window and drag-drop items.
 */
using UnityEngine;

namespace game {
    public class EqUIInventoryView : InventoryView<EquipmentUI, DragDropInventoryItem> {}
}
