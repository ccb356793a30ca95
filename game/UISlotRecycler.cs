using System;
using System.Collections.Generic;
using UnityEngine;


namespace game {
    // A simple scrolling viewport with slots and a recycling purpose for them.
    // Only the slots comprising the visible scroll region are going to be
    // populated with data, so the eventual actual data contents can be arbitrarily
    // large.  
    // The stuff does the same automation work of positioning the slots inside
    // the scroll area even in the degenerate case when there is no scrolling,
    // but the requirement we're not breaking the fact that empty slots are
    // not visible must be still met, so the slot recycler drops the slots' 
    // sprites from the drawn list when the slots "flow out of bounds" of the
    // scrolling region..
    public class UISlotRecycler : MonoBehaviour {
        const int INVALID_INDEX = -1;

        class Slot {
            public GameObject go;
            /// <summary>
            /// Set once FillItemAt has run for the current data_index; Invalidate clears it so the
            /// row is filled again after a data change.
            /// </summary>
            public bool filled = false;
            public int data_index = INVALID_INDEX;

            public void Invalidate() {
                data_index = INVALID_INDEX;
                filled = false;
            }

            public bool IsFree() {
                return data_index == INVALID_INDEX;
            }

            public void Show(bool show) {
                go.SetActive(show);
            }
        };
        GameObject  tpl;
        List<Slot>  slots = new List<Slot>();
        
        Action<GameObject, int>  FillItemAt;
        // this callback should returns number of total items, external to the slot
        // recycler.
        Func<int>                GetCount;

        public UnityEngine.Bounds clipping_bounds = new Bounds();
        UIProgressBar scroll_bar;
        UIScrollView  parent_scroll;
        UIPanel       clip_panel;

        // The recycler must be also able to present no items at all
        public int Count {
            get {
                if (SetupComplete())
                    return GetCount();
                else
                    return 0;
            }
        }

        public void Setup(GameObject tpl,
                          Action<GameObject, int> fill_item_func,
                          Func<int> get_count_func) {
            this.tpl = tpl;
            this.FillItemAt = fill_item_func;
            this.GetCount = get_count_func;

            // The template itself stays hidden; only its clones are shown as rows.
            tpl.SetActive(false);
            NotifyDataChanged();
        }

        /// <summary>
        /// Clipping is only set up when a parent scroll view has a scroll bar and a clipping panel;
        /// otherwise clipping_bounds keeps zero extents and every row counts as visible.
        /// </summary>
        void SetupClipping() {
            parent_scroll = FindAnyScrollViewInParent();
            if (parent_scroll == null)
                return;
            scroll_bar = parent_scroll.horizontalScrollBar;
            if (scroll_bar == null)
                scroll_bar = parent_scroll.verticalScrollBar;
            if (scroll_bar == null)
                return;
            clip_panel = parent_scroll.gameObject.GetComponent<UIPanel>();
            SetupScrollBounds();
        }

        // The region that is able to contain any child of the UISlotRecycler's
        // container is always the same regardless of the scrolling status.
        // The way to cull out slots that are outside the container's bounds
        // is by testing whether each slot intersects such region.
        // NGUIMath.CalculateRelativeWidgetBounds() is able to compute the relative
        // bounding box of a widget, so SlotIsVisible does use it,
        // but needs this precomputed bounding region to check intersections with.
        const float CLIPPING_THRESHOLD_EXTENT = 1.35f;
        /// <summary>
        /// The clip region is moved into the template parent's local space. The Bounds constructor
        /// takes full size, so scaling by 1.35 makes the test box 1.35 times the clip size, a
        /// margin around the viewport. For example, a 400 by 300 clip gives a 540 by 405 box.
        /// </summary>
        void SetupScrollBounds() {
            if (clip_panel == null || ! clip_panel.hasClipping)
                return;
            Vector4 final_clip = clip_panel.finalClipRegion;
            Vector3 center =
                new Vector3(final_clip.x, final_clip.y, 0f) -
                tpl.GetParent().transform.localPosition;
            Vector3 half_sizes =
                new Vector3(final_clip.z, final_clip.w, 0f) * CLIPPING_THRESHOLD_EXTENT;
            clipping_bounds = new Bounds(center, half_sizes);
        }

        // NGUI offers this functionality out of the box through the UIWidgetContainer API.
        // Since we're not using such classes, we need a new one locally.
        UIScrollView FindAnyScrollViewInParent() {
            Transform parent = tpl.transform;
            // The loop stops before checking the root transform, so a scroll view on the root
            // object is never found.
            while (parent.transform.parent != null ) {
                UIScrollView sv = parent.gameObject.GetComponent<UIScrollView>();
                if (sv != null)
                    return sv;
                parent = parent.parent;
            }
            return null;
        }

        /// <summary>
        /// Order matters: slots are freed first so PopulateSlots can hand them out again from index
        /// 0, then only visible ones get filled.
        /// </summary>
        public void NotifyDataChanged() {
            InvalidateAll();
            PopulateSlots();
            FillVisibleSlots();
        }

        void InvalidateAll() {
            for (var i=0; i<slots.Count; i++)
                slots[i].Invalidate();
        }

        void PopulateSlots() {
            if (! SetupComplete())
                return;
            int data_items = GetCount();
            // Display all items that are within our actual data bounds
            for (int i=0; i<data_items; i++) {
                Slot slot = FetchSlot();
                slot.data_index = i;
                slot.Show(true);
            }
            // Make sure we don't display any extraneous slot that is out of bounds
            for (int i=data_items; i<slots.Count; i++) {
                Slot slot = slots[i];
                slot.Invalidate();
                slot.Show(false);
            }
        }

        public bool SetupComplete() {
            return tpl != null && FillItemAt != null && GetCount != null;
        }

        /// <summary>
        /// Reuses the first free slot and clones a new row only when none is free.
        /// </summary>
        Slot FetchSlot() {
            int i;
            for (i=0; i<slots.Count; i++) {
                if (slots[i].IsFree())
                    return slots[i];
            }
            Slot slot = new Slot();
            slot.go = G.CloneTpl(tpl);
            slot.Show(true);
            slots.Add(slot);
            return slot;
        }

        // To minimize impact on setup performances, only those data slots
        // that intersect with the visibile region are actually filled with
        // sound data
        void FillVisibleSlots() {
            for (int i=0; i<slots.Count; i++) {
                var slot = slots[i];
                // Rows already filled, unassigned or outside the clip box are skipped; the rest
                // stay unfilled until a later call finds them visible.
                if (slot.filled || slot.IsFree() || ! SlotIsVisible(slot))
                    continue;
                FillSlot(slot);
            }
        }

        void FillSlot(Slot slot) {
            FillItemAt(slot.go, slot.data_index);
            slot.filled = true;
        }

        bool SlotIsVisible(Slot slot) {
            if (! IsClipped())
                return true;
            var cnt = parent_scroll.transform.parent;
            var bounds = NGUIMath.CalculateRelativeWidgetBounds(cnt, slot.go.transform);
            // A zero-width bounds means the row has no visible widgets yet and is treated as not
            // visible.
            if (bounds.size.x == 0)
                return false;
            return bounds.Intersects(clipping_bounds);
        }

        bool IsClipped() {
            return clipping_bounds.extents.x > 0f;
        }

        /// <summary>
        /// The arguments are ignored once setup is complete; only the data is reloaded.
        /// </summary>
        public void SetupOrRefresh(GameObject tpl,
                                    Action<GameObject, int> fill_item_func,
                                    Func<int> get_count_func) {
            if (! SetupComplete())
                Setup(tpl, fill_item_func, get_count_func);
            else
                NotifyDataChanged();
        }

        /// <summary>
        /// Returns the row showing the given data index, or null when no slot holds it.
        /// </summary>
        public GameObject this[int index] {
            get {
                for (int i=0; i<slots.Count; i++) {
                    if (index == slots[i].data_index)
                        return slots[i].go;
                }
                return null;
            }
        }

        public bool SlotBelongs(GameObject slot) {
            for (int i=0; i<slots.Count; i++) {
                if (slot == slots[i].go)
                    return true;
            }
            return false;
        }
    };
}
