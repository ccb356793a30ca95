// Stands in for Unity's audio (AudioSource, AudioClip): nothing is heard; a source keeps the clip and
// settings the code sets, and plays for the clip's length.
using System;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public sealed class AudioSource : Behaviour
	{
		bool m_playing;
		float m_started;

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

		public bool isPlaying
		{
			get
			{
				if(!m_playing || (object)clip == null) return false;
				if(loop) return true;
				float p = Math.Abs(pitch);
				return p > 0f && (Time.time - m_started) * p < clip.length;
			}
		}

		public void Play()
		{
			m_playing = true;
			m_started = Time.time;
		}
		public void Stop() { m_playing = false; }
	}
}
