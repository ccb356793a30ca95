/*
 * A component that tracks a unit's active status effects and its per-effect immunity timers. Apply
 * checks immunity, rolls land_rate and applies the rules for each kind before it adds an effect,
 * sets the effect's unit flags and records immunity; Stop clears the flags again. Update counts
 * down the immunity and effect timers each frame and stops effects whose time has run out.
 * Per-unit tweaks can override reduction and immunity time, or make the unit permanently immune.
 */
namespace game
{
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;

	public class StatusEffects : EntityComponent, IReleasable, IReusable
	{
		public struct ImmunityTime
		{
			public EnumStatusEffect effect;
			public float ttl;
		}

		/// <summary>
		/// Loaded on first access, then shared by all instances.
		/// </summary>
		private static ConfStatusEffects _conf;

		private List<StatusEffect> effects = new List<StatusEffect>();
		private List<ImmunityTime> immunity = new List<ImmunityTime>();
		private IList<ConfStatusEffectTweak> tweaks;

		static ConfStatusEffects conf
		{
			get
			{
				if (_conf == null) _conf = G.conf.Get<ConfStatusEffects>("@config/status_effects");
				return _conf;
			}
		}

		#region StateManager

		/// <summary>
		/// Drops effects, immunity entries and tweaks directly without calling Stop, so unit flags
		/// are not touched here.
		/// </summary>
		public void Purge()
		{
			effects.Clear();
			immunity.Clear();
			tweaks = null;
		}

		public override void OnRelease()
		{
			Purge();
		}

		#endregion

		public StatusEffectResult Apply(EnumStatusEffect e, float duration_time = -1f, GameObject inflictor = null,
				float land_rate = 1f, float reduction = 0f, float immunity_time = 0f)
		{
			ConfStatusEffect conf = GetConf(e);
			if (IsImmune(e)) return StatusEffectResult.IMMUNE;
			if (!land_rate.RollRandom()) return StatusEffectResult.BLOCKED;

			StatusEffect old;

			Unit unit = GetComponent<Unit>();

			// A unit holds only one disabling effect. The same effect, or a current one with
			// higher prio, gives BUSY; otherwise the old effect is stopped and replaced, including
			// at equal prio.
			if (conf.kind == EnumStatusEffectKind.DISABLING)
			{
				if (unit.flags.allow_disabling_stat_effects.No())
					return StatusEffectResult.BLOCKED;

				old = FindCurrentDisablingEffect();

				if (old != null)
				{
					if (old.effect == e || old.prio > conf.prio)
						return StatusEffectResult.BUSY;
					Stop(old);
				}
			}
			else if (conf.kind == EnumStatusEffectKind.MODIFIER)
			{
				if (unit.flags.allow_modifiers_stat_effects.No())
					return StatusEffectResult.BLOCKED;

				// An active modifier of the same effect gives WAIT, and its timer is not
				// refreshed.
				old = Find(e);

				if (old != null) return StatusEffectResult.WAIT;
			}
			else if (conf.kind == EnumStatusEffectKind.DOT)
			{
				// DOT effects stack, because each successful Apply adds another entry.
				if (unit.flags.allow_dot_stat_effects.No())
					return StatusEffectResult.BLOCKED;
			}
			else
			{
				Error.Verify(false);
				return StatusEffectResult.NONE;
			}

			// The tweak is applied after the StatusEffect is built, so a tweaked reduction does
			// not change the duration already computed.
			StatusEffect ef = new StatusEffect(this, conf, duration_time, reduction);
			ef.inflictor.ptr = inflictor;
			effects.Add(ef);

			SetTweak(ef);

			// Flags are set with +1 here and undone with -1 in Stop.
			unit.SetFlags(ef.flags, 1);

			// A caller immunity_time beyond ±0.01 overrides the effect's own value. A negative
			// value other than -1 clears the effect's immunity and adds none.
			if (immunity_time > 0.01f || immunity_time < -0.01f)
				SetImmunity(e, immunity_time);
			else
				SetImmunity(e, ef.immunity_time);

			return StatusEffectResult.OK;
		}

		void SetTweak(StatusEffect ef)
		{
			ConfStatusEffectTweak tweak = FindTweak(ef.effect);

			if (tweak == null) return;

			if (tweak.reduction != -1) ef.reduction = tweak.reduction;
			if (tweak.immunity_time != -1) ef.immunity_time = tweak.immunity_time;
		}
		bool IsImmune(EnumStatusEffect e)
		{
			ConfStatusEffectTweak tweak = FindTweak(e);

			if (tweak != null)
			{
				// A tweak whose immune is 1 makes the unit permanently immune to this effect.
				if (tweak.immune == 1)
					return true;
			}

			// Any entry in the list counts, whatever time it has left.
			for (int i = 0; i < immunity.Count; i++)
				if (immunity[i].effect == e) return true;

			return false;
		}

		public bool IsActive(EnumStatusEffect e)
		{
			return Find(e) != null;
		}

		public bool HasBlockingEffect()
		{
			return IsActive(EnumStatusEffect.NO_HEAL);
		}

		/// <summary>
		/// -1 means permanent, because Update counts down only a positive ttl. Existing entries for
		/// the effect are replaced, so SetImmunity(e, 2) then SetImmunity(e, 5) leaves one 5 s
		/// entry.
		/// </summary>
		public void SetImmunity(EnumStatusEffect e, float time = -1)
		{
			ResetImmunity(e);
			if (time == -1 || time > 0)
			{
				ImmunityTime im = new ImmunityTime();
				im.effect = e;
				im.ttl = time;
				immunity.Add(im);
			}
		}

		public void ResetImmunity(EnumStatusEffect e)
		{
			int i = immunity.Count;
			// Walks backwards so RemoveAt does not skip entries.
			while (i-- > 0)
				if (immunity[i].effect == e) immunity.RemoveAt(i);
		}

		StatusEffect FindCurrentDisablingEffect()
		{
			for (int i = 0; i < effects.Count; i++)
			{
				StatusEffect ef = effects[i];

				if (ef.kind == EnumStatusEffectKind.DISABLING)
					return ef;
			}

			return null;
		}

		StatusEffect FindCurrentDOTEffect()
		{
			for (int i = 0; i < effects.Count; i++)
			{
				StatusEffect ef = effects[i];

				if (ef.kind == EnumStatusEffectKind.DOT)
					return ef;
			}

			return null;
		}

		public StatusEffect Get(EnumStatusEffect e)
		{
			StatusEffect found = Find(e);
			// Get requires the effect to be active, while Find returns null instead.
			if (found == null) Error.Verify(false, "No such active status effect: " + e.ToString());
			return found;
		}
		public StatusEffect Find(EnumStatusEffect e)
		{
			for (int i = 0; i < effects.Count; i++)
			{
				StatusEffect ef = effects[i];

				if (ef.effect == e)
					return ef;
			}

			return null;
		}

		public void StopAll()
		{
			// Walks backwards because Stop removes entries from the list.
			for (int i = effects.Count - 1; i >= 0; i--)
			{
				StatusEffect ef = effects[i];
				Stop(ef);
			}
		}

		public void Stop(EnumStatusEffect e)
		{
			StatusEffect ef = Find(e);
			if (ef != null) Stop(ef);
		}

		void Update()
		{
			// Entries with ttl 0 or below, such as the permanent -1, are left alone. The others
			// are removed once their ttl reaches 0.
			int i = immunity.Count;
			while (i-- > 0)
			{
				ImmunityTime im = immunity[i];
				if (im.ttl > 0.0f)
				{
					im.ttl -= Time.deltaTime;
					if (im.ttl <= 0) immunity.RemoveAt(i);
					else immunity[i] = im;
				}
			}

			i = effects.Count;
			while (i-- > 0)
			{
				StatusEffect ef = effects[i];
				// Effects with a negative duration never expire here and last until stopped. A
				// duration of 0 is stopped on the first Update.
				if (ef.duration_ttl >= 0)
				{
					ef.duration_ttl -= Time.deltaTime;
					if (ef.duration_ttl <= 0)
						Stop(ef);
				}
			}
		}
		void Stop(StatusEffect ef)
		{
			Unit unit = GetComponent<Unit>();
			unit.SetFlags(ef.flags, -1);
			effects.Remove(ef);
		}

		ConfStatusEffectTweak FindTweak(EnumStatusEffect e)
		{
			// Returns the first tweak that matches the effect, or null before SetTweaks or after
			// Purge.
			if (tweaks == null) return null;

			for (int i = 0; i < tweaks.Count; i++)
			{
				ConfStatusEffectTweak conf = tweaks[i];

				if (conf.effect == e)
					return conf;
			}

			return null;
		}

		public void SetTweaks(IList<ConfStatusEffectTweak> tweaks)
		{
			this.tweaks = tweaks;
		}

		public static ConfStatusEffect GetConf(EnumStatusEffect e)
		{
			// A linear search in the shared config; it returns null when the effect is not listed.
			for (int i = 0; i < conf.effects.Count; i++)
				if (conf.effects[i].effect == e)
					return conf.effects[i];

			return null;
		}

	}
}
