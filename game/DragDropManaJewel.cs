/*
 * Drag handlers for the mana drain window. DragDropManaJewel drags an item from an inventory slot;
 * DragDropManaJewelOut drags the jewel the window has selected. Both look the window up on each
 * call and do nothing, or report no origin, when it is not open. On release, each checks a fixed
 * surface first and then the inventory slots, acting on the first slot the surface belongs to.
 */
using UnityEngine;

namespace game
{
    public class DragDropManaJewel : DragDropInGameItem
    {
        protected override GameObject GetOrigSlot()
        {
            var wnd = UI.Find<ManaDrainUI>();
            if (wnd == null)
                return null;
            return wnd.inv_view.slots[slot_idx];
        }

        protected override void UpdateItemOnStart(GameObject original)
        {
        }

        protected override void UpdateItemOnRelease(GameObject original, GameObject surface)
        {
            var wnd = UI.Find<ManaDrainUI>();
            if (wnd == null)
                return;
            var drag_from_idx = original.GetIndex();
            // Dropping on the other surface selects the dragged slot's item. Dropping on a
            // different slot swaps or stacks the two; on the same slot nothing changes.
            if (surface == otherSurf)
            {
                wnd.AddJewel(drag_from_idx);
            }
            else for (var i = 0; i < wnd.inv_view.slots.Count; ++i)
            {
                var slot = wnd.inv_view.slots[i];
                if (surface.Belongs(slot))
                {
                    var drag_to_idx = slot.GetIndex();
                    if (drag_to_idx != drag_from_idx)
                    {
                        wnd.inv_view.inv.SwapOrStack(drag_to_idx, drag_from_idx);
                    }
                    break;
                }
            }
        }
    }

    public class DragDropManaJewelOut : DragDropInGameItem
    {
        protected override GameObject GetOrigSlot()
        {
            var wnd = UI.Find<ManaDrainUI>();
            if (wnd == null)
                return null;
            return wnd.selected_jewel;
        }

        protected override void UpdateItemOnStart(GameObject original)
        {

        }

        protected override void UpdateItemOnRelease(GameObject original, GameObject surface)
        {
            var wnd = UI.Find<ManaDrainUI>();
            if (wnd == null)
                return;
            if (surface == inventorySurf)
            {
                wnd.RemoveJewel();
                return;
            }
            for (var i = 0; i < wnd.inv_view.slots.Count; ++i)
            {
                var slot = wnd.inv_view.slots[i];
                if (surface.Belongs(slot))
                {
                    var idx = slot.GetIndex();
                    var item = wnd.inv_view.inv.GetSlot(idx).proto;

                    // A slot holding a mana jewel or gem becomes the new selection. Any other slot
                    // is passed to RemoveJewel with its index.
                    if (item is ProtoManaJewel || item is ProtoGem)
                    {
                        wnd.AddJewel(idx);
                    }
                    else
                    {
                        wnd.RemoveJewel(idx);
                    }
                    break;
                }
            }
        }
    }
}
