/*
 * Shows a "Connecting..." overlay counted by a static counter. Each Push increments the counter
 * and opens the overlay if none is found, and each Pop, or the overlay's release, decrements it.
 * Pop closes the overlay when the count reaches zero. AttachToWindow lets the overlay close a
 * window it covers through a copy of that window's close button.
 */
using UnityEngine;

namespace game {
	public class ConnectingScreen : UIWindow<ConnectingScreen> {

		public static readonly string[] PREFABS = new string[] {
	   "connecting_screen",
		};

		UIWindowBase attached_window;

		private static int counter = 0;

		/// <summary>
		/// If the overlay was closed by other means, the count is stale. Example: the counter is 2
		/// and the overlay is gone, so the next Push resets it to 0, counts 1 and reopens.
		/// </summary>
		private static void FixForceClosed(bool visible) {
			if (counter > 0 && !visible) {
				counter = 0;
			}
		}

		/// <summary>
		/// The counter never goes below zero, even when the overlay is released after Pop has
		/// already brought it to zero.
		/// </summary>
		private static void DecCounter() {
			if (counter > 0) {
				counter--;
			}
		}

		public static ConnectingScreen Push() {
			// fixing case when UI went truck taped and ConnectingScreen closed,
			// but counter didn't reset
			ConnectingScreen r = UI.Find<ConnectingScreen>();
			bool visible = r != null;
			FixForceClosed(visible);
			counter++;
			if (counter > 0 && !visible) {
				r = UI.OpenLoaded<ConnectingScreen>();
			}
			return r;
		}

		public static void Pop() {
			DecCounter();
			if (counter == 0) {
				UI.Close<ConnectingScreen>();
			}
		}
		void Awake() {
			gameObject.AddComponentOnce<UIPanel>();
		}

		void Start() {
			ChildText("txt_loading", L.T("Connecting..."));
		}

		public void AttachToWindow(UIWindowBase w) {
			if (w == null) {
				return;
			}
			UI.MarkExclusive(this);
			attached_window = w;
			var attached_close_btn = w.gameObject.FindChildRecursive("close_btn");
			if (attached_close_btn == null) {
				return;
			}
			// The clone is placed at the original button's world position and scale. It stays
			// usable on top of the exclusive overlay and closes both windows.
			var close_btn = CloneTpl(attached_close_btn);
			close_btn.transform.parent = transform;
			close_btn.transform.position = attached_close_btn.transform.position;
			close_btn.transform.localScale = attached_close_btn.transform.localScale;
			MakeButton(close_btn, CloseSelfAndAttachedWindow);
		}

		void CloseSelfAndAttachedWindow(GameObject go) {
			if (attached_window != null) {
				UI.Close(attached_window);
			}
			CloseSelf(null);
		}

		public override void OnRelease() {
			base.OnRelease();
			DecCounter();
		}
	}
}
