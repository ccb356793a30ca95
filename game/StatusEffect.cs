/*
 * Holds one active status effect's settings, copied from its config, along with its timers and a
 * weak reference to the object that inflicted it.
 */
namespace game
{
	using UnityEngine;

	public class StatusEffect
	{
		public EnumStatusEffectKind kind;
		public EnumStatusEffect effect;
		public string status_text;
		public int prio;
		public ConfUnitFlags flags;
		public float reduction;
		public float duration_ttl;
		public float immunity_time;
		public WeakRef<GameObject> inflictor = new WeakRef<GameObject>(null);

		public StatusEffect(MonoBehaviour container, ConfStatusEffect conf, float duration_time, float _reduction)
		{
			kind = conf.kind;
			effect = conf.effect;
			status_text = conf.status_text;
			prio = conf.prio;
			flags = conf.flags;
			immunity_time = conf.immunity_time;
			reduction = _reduction;

			// A positive duration shrinks by the reduction, with a floor of 0.5 s: 4 s at 0.75
			// gives 1 s, and 4 s at 0.9 gives 0.4, raised to 0.5. Zero or negative durations are
			// kept as given.
			if (duration_time > 0)
				duration_ttl = (1 - _reduction) * duration_time;
			else
				duration_ttl = duration_time;

			if (duration_time > 0 && duration_ttl < 0.5f)
				duration_ttl = 0.5f;
		}
	}
}
