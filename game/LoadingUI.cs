/*
 * Draws the loading screen's progress bar and reports the initial DLC download to stats. Callers
 * set milestones with SetLoadingMilestone. Each milestone marks a span from the previous target to
 * a new one. UpdateLoop calls UpdateProgress every frame. UpdateProgress places the bar inside
 * that span by the fraction reported in G.self.load_info, and eases it forward with SmoothDamp.
 * During a download, each crossed 20% step sends one stats event. The 0% and 100% steps also time
 * the whole download.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
	public class LoadingUI : UIWindow<LoadingUI> {
		public static readonly string[] PREFABS = new string[] { "loading_screen" };
		private float start_loading_progress;
		private float target_loading_progress;
		private float loading_progress;
		private UILabel text;
		private string caption_text;
		private UISprite bar;
		/// <summary>
		/// Stats steps are 20% apart, giving events at 0, 20, 40, 60, 80 and 100.
		/// </summary>
		static private readonly int TRACK_EACH_PERCENT = 20;
		private float download_start_time;
		private bool had_errors;
		private float current_smooth_time = 1f;
		private float smooth_velocity;
		private AssetsLoadInfo prev_loading_info;
		/// <summary>
		/// -1 means no step has been reported yet; the first report is 0%.
		/// </summary>
		private int tracking_milestone = -1;

		void Start() {
			// The panel sits 100 depth units above UI.depth_counter so it draws over lower panels.
			GetComponent<UIPanel>().depth = UI.depth_counter + 100;
			text = GetChild("progress_bar/txt_connect").GetComponent<UILabel>();
			bar = GetChild("progress_bar/progress").GetComponent<UISprite>();
			GetChild("txt_version").GetComponent<UILabel>().text = Settings.VERSION;
			// text and bar must be found first, because this call writes to both.
			SetLoadingMilestone(string.Empty, 0);
			StartCoroutine(UpdateLoop());
		}

		public void SetLoadingMilestone(string caption, float progress) {
			// The easing time grows with the size of the jump: moving the target from 0.2 to 0.6
			// gives 2 s.
			current_smooth_time = (progress - target_loading_progress) * 5;
			// The bar jumps to the old target, so each new span starts from where the previous one
			// was meant to end.
			loading_progress = target_loading_progress;
			start_loading_progress = loading_progress;
			target_loading_progress = progress;
			smooth_velocity = 0f;
			caption_text = caption;
			text.text = caption_text;
			UpdateProgress();
		}

		private int Milestone2Percent() {
			// tracking_milestone -1 gives 0%, 0 gives 20%, and 4 gives 100%; anything higher is
			// held at 100.
			int percent = (tracking_milestone + 1) * TRACK_EACH_PERCENT;
			return percent <= 100 ? percent : 100;
		}

		public void TrackProgress() {
			int percent = Milestone2Percent();
			string stats_event = string.Concat("dlc/initial/download_", percent);
			NStats.Event(stats_event);
			// The 0% report starts the timer; a 100% report with no error since then sends the
			// elapsed time in milliseconds.
			if (percent == 0) {
				download_start_time = Time.realtimeSinceStartup;
			}
			if (percent == 100 && !had_errors) {
				float download_time = Time.realtimeSinceStartup - download_start_time;
				GAStats.TrackTiming("DLC", "Initial", (long) (download_time * 1000f));
			}
		}

		public void TrackError(DLCErrorMessage.Code code) {
			// Once an error has been seen, the final download timing is not sent.
			had_errors = true;
			int percent = Milestone2Percent();
			string stats_event = string.Format("dlc/initial/error_{0}/{1}", percent, DLCErrorMessage.GetShortDesc(code));
			NStats.Event(stats_event);
		}

		public void ResetTracking() {
			// Going back to -1 makes the next download report 0% again and restart the timer.
			tracking_milestone = -1;
			string stats_event = "dlc/initial/retry";
			NStats.Event(stats_event);
		}

		private void UpdateProgress() {
			bool changed = false;
			// The text and the span position are recomputed only when load_info differs from the
			// last seen value.
			if(!G.self.load_info.IsEqual(prev_loading_info)) {
				prev_loading_info = G.self.load_info;
				string progress = string.Empty;
				if(prev_loading_info.download_size > 0) {
					// The downloaded size is the fraction times the total bytes, shown beside the
					// total in MB.
					progress += string.Format("({0} / {1} Mb)", string.Format("{0:0.00}", GameExtensions.Megabytes((uint)(prev_loading_info.download_progress * prev_loading_info.download_size))), string.Format("{0:0.00}", GameExtensions.Megabytes(prev_loading_info.download_size)));
					RecalcDownloadProgress(prev_loading_info.download_progress);
				} else {
					changed = RecalcProgress(prev_loading_info.progress);
				}
				text.text = string.Format("{0} {1}", caption_text, progress);
			}
			// When the span position just moved the bar forward, easing is skipped for that frame.
			// Otherwise the bar eases toward the target until within 0.001. The download branch
			// never sets changed, so easing always runs there.
			if(!changed && target_loading_progress - loading_progress >= 0.001f) {
				loading_progress = Mathf.SmoothDamp(loading_progress, target_loading_progress, ref smooth_velocity, current_smooth_time);
			}
			bar.fillAmount = loading_progress;
		}

		private void RecalcDownloadProgress(float progress) {
			RecalcProgress(progress);
			int percent = (int) (100f * progress);
			// A fraction of 0.45 gives 45%, which is step 2; from -1 the loop reports 0%, 20% and
			// 40%, then stops at 2.
			int progress_milestone = percent / TRACK_EACH_PERCENT;
			while (tracking_milestone < progress_milestone) {
				TrackProgress();
				tracking_milestone++;
			}
		}

		private bool RecalcProgress(float progress) {
			float old_progress = loading_progress;
			// The span from 0.2 to 0.6 at a fraction of 0.5 puts the bar at 0.4.
			loading_progress = start_loading_progress + progress * (target_loading_progress - start_loading_progress);
			return loading_progress > old_progress;
		}

		private IEnumerator UpdateLoop() {
			while (true) {
				UpdateProgress();
				yield return null;
			}
		}
	}
}
