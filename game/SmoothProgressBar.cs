/*
 * Drives a UISprite's fillAmount, either instantly or through a half-second quadratic ease-out
 * tween. A new smooth call stops any running tween and then animates from the current fill.
 */
using Prime31.GoKitLite;

namespace game
{
	public class SmoothProgressBar
	{
		private UISprite progress_bar;
		private GoKitLite.Tween t = null;
        private bool is_tweening = false;

        public SmoothProgressBar(UnityEngine.GameObject root)
		{
            this.progress_bar = root.GetComponent<UISprite>();
            Error.Verify(this.progress_bar != null);
            this.SetProgress(0.0f, false);
		}

        public UnityEngine.GameObject GetLayout()
        {
            return this.progress_bar.gameObject.GetParent();
        }

        public void SetProgress(float progress, bool smooth = true)
        {
            // Values above 1 are clamped; lower values pass through unchanged.
            if (progress > 1) progress = 1f;
            float old_progress = progress_bar.fillAmount;
            if (smooth) {
                float tween_time = 0.5f;

                if (is_tweening && t != null)
                    GoKitLite.instance.stopTween(t.id, true);
                is_tweening = true;
                t = GoKitLite.instance.customAction(progress_bar.transform, tween_time, (UnityEngine.Transform tfm, float dt) => {
                    // dt is the eased progress from 0 to 1: going from 0.2 to 0.8, dt 0.5 gives
                    // 0.5, and dt 1 clears the tween flag.
                    progress_bar.fillAmount = old_progress + (progress - old_progress) * dt;
                    if (dt >= 1) is_tweening = false;
                }, 0f, GoKitLiteEasing.Quadratic.EaseOut);
            }
            else {
                progress_bar.fillAmount = progress;
            }
        }
	}
}
