/*
 * Runs one looping drag-and-drop tutorial animation: a VFX fades in over a source object, slides
 * to a destination object, fades out, and starts again. Both targets come from callbacks, which
 * ResetVFX calls again on every cycle. Each phase ends in a tween callback or an animator frame
 * check that Update makes, so Update must be called every frame. The static exists flag lets only
 * one hint live at a time; Destroy clears it. The hint also hides when a drag starts or when the
 * exclusive background panel reaches the depth recorded at creation, and comes back when that
 * ends.
 */
using UnityEngine;
using System.Collections;

namespace game
{
	public class DragDropHint {
		private DragDropHint() {}
		/// <summary>
		/// Create returns null while this is set, and only Destroy clears it.
		/// </summary>
		public static bool exists { get; private set; }
		public VFX vfx { get; private set; }
		public delegate GameObject GetTargetCb();
		public GetTargetCb get_src;
		public GetTargetCb get_dst;
		private GameObject src_slot;
		private GameObject dst_slot;
		private Vector3 OFFSET;
		/// <summary>
		/// Distance per second in local units for the move tween, so a distance of 200 gives a 0.5
		/// s tween.
		/// </summary>
		private readonly float VELOCITY = 400f;
		private TweenPosition       t;
		private TweenColor          tc1;
		private bool                was_dragging;
		public Animator             anim { get; private set; }
		private EventDelegate       del_rst;
		private EventDelegate       del_mov;
		private SpriteRenderer      sr;
		private float               anim_time;

		/// <summary>
		/// UI depth taken right after the VFX is pushed forward; while exclusive_bg.depth is at or
		/// above it, another window covers the hint.
		/// </summary>
		int 						depth_counter;
		bool						overlapped_by_another_window;
		UIPanel						exclusive_bg;

		/// <summary>
		/// Returns null if a hint already exists or if either callback gives null now; the
		/// callbacks are called again on each ResetVFX.
		/// </summary>
		static public DragDropHint Create(
			GetTargetCb get_src, GetTargetCb get_dst, Vector3 offset)
		{
			if (exists) {
				return null;
			}

			DragDropHint h = new DragDropHint();
			h.OFFSET = offset;
			h.get_src = get_src;
			h.get_dst = get_dst;

			h.RefreshTargets();

			if (h.src_slot == null || h.dst_slot == null) {
				return null;
			}

			h.vfx = VFX.Create(Assets.R("tutorial_dnd"));
			h.vfx.ttl = -1f;
			h.vfx.manual = true;
			UI.ChangeParent(h.vfx.gameObject, UI.top_layer);
			UI.PushForward(h.vfx.gameObject);
			h.depth_counter = UI.depth_counter;
			h.exclusive_bg = UI.exclusive_bg.GetComponent<UIPanel>();
			h.vfx.Transform((Transform t) => {
				t.gameObject.layer = UI.top_layer.layer;
				t.localScale = 60f * Vector3.one;
			});
			Extensions.ForeachComponentR<Renderer>(h.vfx.gameObject, (c) => {
				(c as Renderer).sortingLayerID = h.vfx.gameObject.renderer.sortingLayerID;
			});
			// Kept as fields so the fade-in and fade-out handlers can be swapped on the one shared
			// TweenColor.
			h.del_mov = new EventDelegate(h.PrepareMoveVFX);
			h.del_rst = new EventDelegate(h.ResetVFXOnNextFrame);
			h.anim = h.vfx.gameObject.GetComponent<Animator>();
			h.sr = h.vfx.gameObject.GetComponent<SpriteRenderer>();
			// Steps the animator once and then disables it; it runs again only while a phase
			// enables it.
			h.anim.Update(0.1f);
			h.anim.enabled = false;

			h.ResetVFX();
			
			exists = true;

			return h;
		}

		void RefreshTargets()
		{
			src_slot = get_src();
			dst_slot = get_dst();
		}

		public bool pending_reset { get; private set; }

		/// <summary>
		/// Clears every phase flag and looks up the targets again; if either is null, the VFX stays
		/// where it is. Otherwise it makes the VFX transparent at source + OFFSET, stops any move
		/// tween, and fades in only when nothing is dragging and nothing covers the hint.
		/// </summary>
		public void ResetVFX()
		{
			anim.enabled = false;
			waiting_move = false;
			pending_reset = false;
			waiting_disappear = false;
			RefreshTargets();
			if (src_slot == null || dst_slot == null)
				return;

			if (vfx.gameObject.renderer != null) {
				vfx.gameObject.renderer.material.color = Color.clear;
			}
			vfx.gameObject.transform.localPosition = src_slot.transform.localPosition + OFFSET;
		
			if (t != null)
				t.enabled = false;

			if (!UI.is_dragging && exclusive_bg.depth < depth_counter)
				AppearVFX();
		}

		/// <summary>
		/// Reuses an existing TweenColor, because TweenColor.Begin is only called when there is
		/// none; replacing the reset handler with the move handler makes the end of the fade-in
		/// lead to the move phase.
		/// </summary>
		void AppearVFX()
		{
			tc1 = vfx.gameObject.GetComponent<TweenColor>();
			if (tc1 == null) {
				tc1 = TweenColor.Begin(vfx.gameObject, 0.5f, Color.white);
			}
			tc1.RemoveOnFinished(del_rst);
			tc1.SetOnFinished(del_mov);
			tc1.PlayForward();
		}

		bool waiting_move;
		bool waiting_disappear;

		/// <summary>
		/// The move itself waits in Update for anim_time to pass 0.15 s and for the move frame to
		/// show.
		/// </summary>
		void PrepareMoveVFX()
		{
			anim_time = 0f;
			anim.enabled = true;
			waiting_move = true;
		}

		void MoveVFX()
		{
			waiting_move = false;
			anim.enabled = false;
			// The destination adds its parent's local position, while the source position in
			// ResetVFX does not.
			var to = dst_slot.transform.localPosition + OFFSET + dst_slot.GetParent().transform.localPosition;
			var mag = (to - vfx.gameObject.transform.localPosition).magnitude;
			var time = mag / VELOCITY;
			
			// The first move creates the tween with EaseIn and its finish handler; later moves
			// restart the same component from the current position.
			t = vfx.gameObject.GetComponent<TweenPosition>();
			if (t == null) {
				t = TweenPosition.Begin(vfx.gameObject, time, to);
				t.SetOnFinished(PrepareDisappearVFX);
				t.method = UITweener.Method.EaseIn;
			} else {
				t.enabled = true;
				t.from = vfx.gameObject.transform.localPosition;
				t.to = to;
				t.duration = time;
				t.ResetToBeginning();
				t.PlayForward();
			}
		}

		void PrepareDisappearVFX()
		{
			waiting_disappear = true;
			anim.enabled = true;
		}

		/// <summary>
		/// Returns early if no TweenColor exists yet; reversing the fade makes the reset handler
		/// run, which restarts the loop a frame later.
		/// </summary>
		void DisappearVFX()
		{
			waiting_disappear = false;

			anim.enabled = false;

			tc1 = vfx.gameObject.GetComponent<TweenColor>();
			if (tc1 == null)
				return;
			
			tc1.RemoveOnFinished(del_mov);
			tc1.SetOnFinished(del_rst);
			tc1.PlayReverse();
		}

		/// <summary>
		/// Waits a frame, restarts the "tutorial_dnd" state from time 0, and then runs the normal
		/// reset, which fades in only if the hint is still free.
		/// </summary>
		IEnumerator AppearOnNextFrame()
		{
			yield return null;
			anim.enabled = true;
			anim.Play("tutorial_dnd", -1, 0f);
			anim.Update(0.1f);
			ResetVFX();
		}

		IEnumerator ResetOnNextFrame()
		{
			yield return null;
			ResetVFX();
		}

		/// <summary>
		/// pending_reset stays true until the coroutine on the VFX runs ResetVFX; the owning nodes
		/// wait while it is set.
		/// </summary>
		public void ResetVFXOnNextFrame()
		{
			pending_reset = true;
			vfx.StartCoroutine(ResetOnNextFrame());
		}

		/// <summary>
		/// Returns false once Destroy has cleared vfx.
		/// </summary>
		public bool Update(float dt)
		{ 
			if (vfx == null)
				return false;

			vfx.Transform((Transform t) => {
				t.localScale = 60f * Vector3.one;
			});

			// These checks react to edges. A drag that starts, or a cover that newly appears,
			// makes the VFX disappear; a drag that ends, or a cover that goes away, makes it
			// reappear a frame later. The previous states are updated only after both checks.
			if ((!was_dragging && UI.is_dragging) ||
				(!overlapped_by_another_window && exclusive_bg.depth >= depth_counter)) {
				DisappearVFX();
			}
			if ((was_dragging && !UI.is_dragging) ||
				(overlapped_by_another_window && exclusive_bg.depth < depth_counter)) {
				vfx.StartCoroutine(AppearOnNextFrame());
			}
			overlapped_by_another_window = exclusive_bg.depth >= depth_counter;
			was_dragging = UI.is_dragging;

			anim_time += dt;

			if (waiting_move && anim_time > 0.15f) {
				if (sr.sprite.name.Equals("dnd0010")) {
					MoveVFX();
				}
			}

			if (waiting_disappear) {
				// Sprite names look like "dnd00NN". For example, "dnd0007" gives 7, which is in
				// the range 4–9 and starts the fade-out; names that don't parse are ignored.
				var frame_s = sr.sprite.name.Replace("dnd00", string.Empty);
				int frame = 0;
				if (int.TryParse(frame_s, out frame) && frame >= 4 && frame < 10) {
					DisappearVFX();
				}
			}

			return true;
		}

		/// <summary>
		/// Clears exists so that a new hint can be created; the owning nodes call this from deinit.
		/// </summary>
		public void Destroy()
		{
			GameObject.Destroy(tc1);
			GameObject.Destroy(t);
			VFX.Remove(vfx);
			tc1 = null;
			t = null;
			vfx = null;
			exists = false;
		}
	}
}
