// Stands in for Unity's UnityEngine.Time: the game clock, advanced by a fixed step each frame.
namespace UnityEngine
{
	public static class Time
	{
		internal static double s_time;
		internal static double s_unscaled_time;
		internal static double s_fixed_time;
		static float s_delta;
		static float s_unscaled_delta;
		static float s_time_scale = 1f;

		internal static void BeginFrame(float step)
		{
			frameCount++;
			s_unscaled_delta = step;
			s_delta = step * s_time_scale;
			s_unscaled_time += step;
			s_time += s_delta;
		}

		public static float time { get { return (float)s_time; } }
		public static float deltaTime { get { return inFixedTimeStep ? fixedDeltaTime : s_delta; } }
		public static float unscaledDeltaTime { get { return s_unscaled_delta; } }
		// The player's clock: unscaled game time, so a run gives the same results each time.
		public static float realtimeSinceStartup { get { return (float)s_unscaled_time; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static bool inFixedTimeStep { get; internal set; }
		public static int frameCount { get; private set; }
		public static int captureFramerate { get; set; }
		public static float timeScale
		{
			get { return s_time_scale; }
			set { s_time_scale = value < 0f ? 0f : value; }
		}
	}
}
