/*
 * Draws a travel track of total_steps markers spread evenly between MIN_X and MAX_X and animates
 * the player marker from the from_step marker towards the to_step marker, while the progress bar
 * fills to follow it. Init must run first: it clamps the steps, clones the markers and places the
 * player. Start then begins the tween. Update, polled each frame, turns the tween position into a
 * fill amount and reports whether the tween has ended. When it ends, the target marker switches
 * from its incomplete look to its complete look.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game {
	public class ChangeLevelView {
		private GameObject r;
		private GameObject player;
		private GameObject new_point_off;
		private GameObject new_point_on;
		private GameObject shining;
		public float MIN_X = -200f;
		public float MAX_X = 200f;
		public float OFFSET_X = 33;
		private UISprite progress_bar;

		private float target_progress;
		private float progress;
		private List<GameObject> slots = new List<GameObject> ();

		private bool finished;
		private Character dummy;
		Transform dummy_spot;
		GameObject dummy_cam;

		TweenPosition tween;
		const float TWEEN_TIME = 1.5f;

		public ChangeLevelView(GameObject root) {
			r = root;
		}

		/// <summary>
		/// Steps are 1-based. A from_step of 0 leaves the player left of the track, at MIN_X -
		/// OFFSET_X, so the bar starts empty.
		/// </summary>
		public void Init(int total_steps, int to_step, int from_step, string name, ConfAtlasItem banner_sprite = null) {
			finished = false;
			progress_bar = r.GetChildRecursive("progress").GetComponent<UISprite>();
			GameObject description = r.FindChild("txt_description");
			if (description != null && name != null) {
				description.GetComponent<UILabel>().text = L.T("Travelling to {0}", name);
			}
			GameObject level_complete = r.GetChildRecursive("level_complete");
			GameObject level_incomplete = r.GetChildRecursive("level_incomplete");
			// The two templates are switched on while the markers are cloned from them and
			// switched off again at the end, so only the clones show.
			level_complete.SetActive(true);
			level_incomplete.SetActive(true);

			shining = r.GetChildRecursive("blick");
			player = r.GetChild("current");
			player.transform.localPosition = player.transform.localPosition.X(MIN_X - OFFSET_X);

			if (banner_sprite != null) {
				UI.SetAtlasIcon(r.GetChildRecursive("banner"), banner_sprite, (List<ConfAtlasItem>)null);
			}

			if (to_step < 1) {
				to_step = 1;
			}
			if (from_step > to_step) {
				from_step = to_step;
			}
			if (to_step > total_steps) {
				to_step = total_steps;
			}

			// With fewer than two steps there is no spacing to divide by. The markers are hidden
			// and Start later sweeps the player from the left edge to MAX_X (target 1).
			var only_1_step = total_steps < 2;

			if (only_1_step) {
				progress = 0;
				target_progress = 1;
			} else {
				// Example: with total 5, from 2 and to 4, progress is 1/4 = 0.25 and
				// target_progress is 3/4 = 0.75.
				progress = from_step == 0 ? 0 : (float)(from_step  - 1) / (float)(total_steps - 1);
				target_progress = (float)(to_step - 1) / (float)(total_steps - 1);
			}

			progress_bar.fillAmount = progress;
			if (only_1_step) {
				shining.SetActive(false);
				level_complete.SetActive(false);
				level_incomplete.SetActive(false);
				return;
			}

			// Markers left over from an earlier Init are destroyed, so that calling Init again
			// does not stack a second track.
			for (int i = 0; i < slots.Count; ++i) {
				GameObject.Destroy(slots[i]);
			}
			slots.Clear();

			for (int i = 0; i < total_steps; ++i) {
				bool complete = i < to_step - 1;
				var prefab = complete ? level_complete : level_incomplete;
				GameObject go = UIWindowBase.CloneTpl(prefab);
				// Marker i sits at fraction i/(total-1). With total 5 the x values are -200, -100,
				// 0, 100, 200.
				float x = LerpX((float)i / (float)(total_steps - 1));
				go.transform.localPosition = go.transform.localPosition.X(x);

				// The target marker gets a hidden complete twin at the same x, and the shine moves
				// there. OnTweenDone later swaps which of the pair is visible.
				if (i == to_step - 1) {
					new_point_off = go;
					new_point_on = UIWindowBase.CloneTpl(level_complete);
					new_point_on.SetActive(false);
					new_point_on.transform.localPosition = new_point_on.transform.localPosition.X(x);
					shining.transform.localPosition = shining.transform.localPosition.X(x);
				}
				if (i == from_step - 1) {
					player.transform.localPosition = player.transform.localPosition.X(x);
				}
				slots.Add(go);
			}
			level_complete.SetActive(false);
			level_incomplete.SetActive(false);

			// This replaces the earlier fraction with one based on the player's real position, so
			// the bar matches what Update computes later.
			progress_bar.fillAmount = CalcFillAmount(player.transform.localPosition);
		}

		public void Start() {
			Vector3 to = player.transform.localPosition.X(LerpX(target_progress));
			tween = TweenPosition.Begin(player.gameObject, TWEEN_TIME, to);
			tween.method = UITweener.Method.EaseOut;
			tween.SetOnFinished(OnTweenDone);
		}

		public void FinishNow () {
			Vector3 to = player.transform.localPosition.X(LerpX(target_progress));
			tween.value = to;
		}

		/// <summary>
		/// The bar covers OFFSET_X beyond each end of the track, from -233 to 233, a width of 466.
		/// An x of -100 gives 133/466 ≈ 0.285.
		/// </summary>
		float CalcFillAmount(Vector3 pos) {
			return (pos.x - MIN_X + OFFSET_X) / (MAX_X - MIN_X + 2 * OFFSET_X);
		}

		public bool Update() {
			if (tween != null) {
				progress_bar.fillAmount = CalcFillAmount(tween.value);
			}
			return finished;
		}

		void OnTweenDone() {
			finished = true;
			if (new_point_on) {
				new_point_on.SetActive(true);
			}
			if (new_point_off) {
				new_point_off.SetActive(false);
			}
		}

		float LerpX (float t) {
			return MIN_X + (MAX_X - MIN_X) * t;
		}

		public void UpdateDummyPos () {
		}

		public void Destroy () {
		}
	}
}
