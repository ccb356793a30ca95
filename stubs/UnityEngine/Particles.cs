// Stands in for Unity's particles (ParticleSystem, the legacy ParticleEmitter): nothing is drawn;
// they keep their play state, settings and particle count.
using System;

namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		bool m_playing = true;
		float m_started;

		public float duration { get; set; } = 5f;
		public bool loop { get; set; } = true;
		public float emissionRate { get; set; } = 10f;

		// seconds into the current cycle
		public float time
		{
			get
			{
				if(!m_playing) return 0f;
				float t = Time.time - m_started;
				return loop && duration > 0f ? t % duration : Math.Min(t, duration);
			}
			set { m_started = Time.time - value; }
		}

		public void Stop() { m_playing = false; }
		public void Clear() {}
	}

	public class ParticleEmitter : Component
	{
		public int particleCount { get; private set; }

		public void Emit() { Emit(1); }
		public void Emit(int count) { particleCount += Math.Max(0, count); }
		public void ClearParticles() { particleCount = 0; }
	}
}
