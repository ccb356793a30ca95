// Stands in for Unity's UnityEngine.Random: a seeded generator.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static int s_seed = Environment.TickCount;
		static System.Random s_rng = new System.Random(s_seed);

		public static int seed
		{
			get { return s_seed; }
			set { s_seed = value; s_rng = new System.Random(value); }
		}

		// The generator as it stands: setting it back goes on from where it was taken.
		public struct State
		{
			internal int seed;
			internal System.Random rng;
		}

		public static State state
		{
			get { return new State { seed = s_seed, rng = s_rng }; }
			set { s_seed = value.seed; s_rng = value.rng; }
		}


		// in [0, 1], both ends included
		public static float value { get { return (float)(s_rng.Next(0, 16777217) / 16777216.0); } }

		public static float Range(float min, float max) { return min + (max - min) * value; }

		// max is excluded; min when the range is empty
		public static int Range(int min, int max)
		{
			if(max <= min) return min;
			return s_rng.Next(min, max);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while(true)
				{
					Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if(v.sqrMagnitude <= 1f) return v;
				}
			}
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				while(true)
				{
					Vector2 v = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
					if(v.sqrMagnitude <= 1f) return v;
				}
			}
		}

	}
}
