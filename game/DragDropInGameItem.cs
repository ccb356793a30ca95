/*
 * Base for dragged inventory items. On drag start it dims the original slot, lifts the dragged
 * copy to the top UI layer, hides its selection and amount, and turns on the optional drop
 * surfaces. On release it restores the slot, hides the surfaces again and destroys the dragged
 * object. Subclasses supply the original slot through GetOrigSlot and react through
 * UpdateItemOnStart and UpdateItemOnRelease, which run only when that slot is non-null.
 * UI.is_dragging is true from start until release.
 */
using UnityEngine;

namespace game
{
    public class DragDropInGameItem : UIDragDropItem
    {
        public int slot_idx = 0;
        public Character player = null;
        public GameObject inventorySurf;
        public GameObject otherSurf;
        public GameObject mainSurf;

        /// <summary>
        /// Returns null here, so the base class skips the slot dimming and both Update hooks.
        /// </summary>
        protected virtual GameObject GetOrigSlot () { return null; }

        /// <summary>
        /// Reparents the object under UI.top_layer and gives it its own panel 100 above the depth
        /// counter. It then adds 100 to the depth of each UIWidget the helper visits, so the item
        /// keeps its internal ordering while drawing above the windows.
        /// </summary>
        protected void MoveToTopLevel ()
        {
            /* Move to the parent of all windows */
            gameObject.transform.parent = UI.top_layer.transform;
            var panel = gameObject.AddComponentOnce<UIPanel>();
            panel.depth = UI.depth_counter + 100;

            int depth_offset = 100;
            gameObject.ForeachComponentR<UIWidget>((Component c) => {
                (c as UIWidget).depth += depth_offset;
            });
        }

        /// <summary>
        /// Prefers a child named selection_particles and falls back to one named selection; returns
        /// null when neither exists.
        /// </summary>
        public static GameObject GetSelection(GameObject slot)
        {
            var sel = slot.FindChild("selection_particles");
            if (sel != null) return sel;
            return slot.FindChild("selection");
        }

        public static void SetSelectionActive(GameObject slot, bool active)
        {
            if (slot == null) return;
            var sel = DragDropInGameItem.GetSelection(slot);
            if (sel != null) sel.SetActive(active);
        }

        protected virtual void UpdateItemOnStart (GameObject original) {}
        protected virtual void UpdateItemOnRelease (GameObject original, GameObject surface) {}

        protected override void OnDragDropMove(Vector3 delta)
        {
            // After the base move, the position is shifted back by delta times (1 -
            // orthographicSize). Size 1 leaves the base move alone, size 0.5 takes away half of
            // delta, and size 2 adds another full delta.
            base.OnDragDropMove(delta);
            /* Invert direction of movement when camera is zoomed out */
            gameObject.transform.localPosition -= delta * (1 - UI.camera.orthographicSize);
        }

        protected override void OnDragDropStart()
        {
            UI.CloseItemInfo();
            UI.is_dragging = true;

            /* Find the orig slot first; We may need it later */
            var orig = GetOrigSlot();

            /* Moving to the upper layer so next windows using this item can appear
             * in the deper level. */
            this.MoveToTopLevel();

            /* Make orig slot transparent to indicate it's empty */
            if (orig != null) {
                UpdateItemOnStart(orig);
                orig.SetAlpha(0.5f);
            }

            /* Hide selection and amount when dragging */
            var sel = gameObject.FindChild("selection");
            if (sel != null)
                sel.SetActive(false);
            var amount = gameObject.FindChild("txt_amount");
            if (amount != null)
                amount.SetActive(false);

            if (inventorySurf)
            {
                inventorySurf.SetActive(true);
            }
            if (otherSurf)
            {
                otherSurf.SetActive(true);
            }
            if (mainSurf)
            {
                mainSurf.SetActive(true);
            }

            base.OnDragDropStart();

            Vector3 pos = this.transform.localPosition;
            // Set to z = -300 after the base start has run, so this is the depth the dragged item
            // keeps.
            pos.z = -300;
            this.transform.localPosition = pos;
        }

        protected override void OnDragDropRelease (GameObject surface)
        {
            UI.is_dragging = false;

            /* Find the orig slot first; We may need it later */
            var orig = GetOrigSlot();
            if (orig != null) {
                // Full opacity is restored before the subclass hook receives the slot and the drop
                // surface.
                orig.SetAlpha(1.0f);
                UpdateItemOnRelease(orig, surface);
            }

            if (inventorySurf)
            {
                inventorySurf.SetActive(false);
            }
            if (otherSurf)
            {
                otherSurf.SetActive(false);
            }
            if (mainSurf)
            {
                mainSurf.SetActive(false);
            }

            // The surfaces shown at drag start are hidden again first; the dragged copy is then
            // destroyed before the base release runs.
            NGUITools.Destroy(gameObject);
            base.OnDragDropRelease(surface);
        }
    }
}
