// Stands in for Unity's audio (AudioSource, AudioClip): nothing is heard; a source keeps the clip and
// settings the code sets.

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		// 0 is a 2D sound, 1 fully 3D
		public float panLevel { get; set; } = 1f;
		public float spread { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;

		public void Play() {}
		public void Stop() {}
	}
}
