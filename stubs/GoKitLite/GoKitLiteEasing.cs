// Stands in for GoKitLite's easing functions: each maps (elapsed time, duration) to the share of
// the way done.
using UnityEngine;

namespace GoKitLiteEasing
{
	public static class Linear
	{
		public static float EaseNone(float t, float d) { return t / d; }
	}

	public static class Quadratic
	{
		public static float EaseIn(float t, float d) { t /= d; return t * t; }
		public static float EaseOut(float t, float d) { t /= d; return -t * (t - 2f); }

		public static float EaseInOut(float t, float d)
		{
			t /= d / 2f;
			if (t < 1f) return 0.5f * t * t;
			t -= 1f;
			return -0.5f * (t * (t - 2f) - 1f);
		}
	}

	public static class Cubic
	{
		public static float EaseOut(float t, float d) { t = t / d - 1f; return t * t * t + 1f; }
	}

	public static class Elastic
	{
		/// <summary>Out to the target and back, in dying swings: 0 at the start and the end.</summary>
		public static float Punch(float t, float d)
		{
			if (t <= 0f) return 0f;
			t /= d;
			if (t >= 1f) return 0f;
			const float p = 0.3f;
			return Mathf.Pow(2f, -10f * t) * Mathf.Sin(t * (2f * Mathf.PI) / p);
		}
	}
}
