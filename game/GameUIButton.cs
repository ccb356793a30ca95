using UnityEngine;

namespace game {
	/// <summary>
	/// Press feedback of a game button: it shrinks a little while held. The collider makes it
	/// receive NGUI press events.
	/// </summary>
	[RequireComponent(typeof(BoxCollider))]
	public class GameUIButton : MonoBehaviour {
		public float pressed_scale = 0.95f;
		Vector3 scale;
		bool is_pressed;

		void OnPress(bool pressed) {
			if (pressed == is_pressed)
				return;
			if (pressed)
				scale = transform.localScale;
			is_pressed = pressed;
			transform.localScale = pressed ? scale * pressed_scale : scale;
		}

		void OnDisable() {
			OnPress(false);
		}
	}
}
