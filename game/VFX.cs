using UnityEngine;
using System;
using System.Collections.Generic;

namespace game
{
	/// \class VFX
	/// Represents a visual effect.
	/// Looks for either a particle system, or an emitter, or an animator.<br />
	/// Use class data like ttl to specify its delete condition and initialize it:<br />
	/// VFX fx = VFX.Create("prefab_name");<br />
	/// fx.ttl = 10.0f; fx.Init();<br />
	/// To fully automate the deletion:<br />
	/// VFX.Remove(fx);<br />
	/// or:
	/// VFX.DestroyAll();

	public class VFX : EntityRoot, IReleasable, IReusable
	{
		public Animator anim { get; private set; }
		public ParticleSystem ptsystem
		{
			get
			{
				return psystem;
			}
		}
		//
		public int ntag = 0;
		public bool manual = false;
		/// <summary>
		/// A value of -1 means no timer. When set, the timer decides completion ahead of manual and
		/// component checks.
		/// </summary>
		public float ttl;
		/// <summary>
		/// A value of -1 means unused. On expiry it only stops the particle system's emission;
		/// completion still follows the other rules.
		/// </summary>
		public float emit_ttl;
		public bool billboard = false;
		private float stored_ttl;
		private bool emitted = false;
		private bool dead;

		private ParticleEmitter pemitter;
		private ParticleSystem psystem;
		private Iso iso;

		// static factory:

		public static VFX Create(string prefab)
		{
			VFX fx = Entity.Reuse<VFX>(prefab);

			// register:
			G.self.vfxs.Add(fx);

			return fx;
		}

		public static void Remove(VFX vfx)
		{
			Entity.Release<VFX>(vfx);
		}

		/// <summary>
		/// Call after setting ttl. stored_ttl is the denominator GetProgress uses for timed
		/// effects.
		/// </summary>
		public void Init()
		{
			this.stored_ttl = 0.0f;
			if (ttl != -1)
			{
				this.stored_ttl = ttl;
				return;
			}
			if (psystem != null)
			{
				this.stored_ttl = psystem.duration;
			}
			else if (anim != null)
				this.stored_ttl = anim.GetCurrentAnimatorStateInfo(0).normalizedTime;
		}


		public float GetProgress()
		{
			if (dead)
			{
				return 1.0f;
			}
			if (manual)
			{
				return 0.0f;
			}
			if (ttl != -1)
			{
				// Remaining time over total time. With stored_ttl 10 and 6 seconds left, progress
				// is 0.4.
				return 1.0f - ttl / this.stored_ttl;
			}
			else if (anim != null)
				return anim.GetCurrentAnimatorStateInfo(0).normalizedTime;
			else if (psystem != null)
				return psystem.time / psystem.duration;
			else if (pemitter != null)
			{
				if (!emitted)
					return 0.0f;
				return pemitter.particleCount == 0 ? 1.0f : 0.0f;
			}

			return 0.0f;
		}

		/// <summary>
		/// Reset for pooled reuse. The components are looked up again because the same instance can
		/// come back carrying a different setup.
		/// </summary>
		public void Purge()
		{
			this.anim = this.gameObject.GetComponentInChildren<Animator>();
			this.pemitter = this.gameObject.GetComponentInChildren<ParticleEmitter>();
			this.psystem = this.gameObject.GetComponentInChildren<ParticleSystem>();
			this.stored_ttl = 0.0f;
			this.ntag = 0;
			this.manual = false;
			this.ttl = -1;
			this.emit_ttl = -1;
			this.billboard = false;
			this.emitted = false;
			this.iso = GetComponent<Iso>();
			this.dead = false;

			// A KeepRotation left on a reused instance is removed so it starts without one.
			var rotation = this.gameObject.GetComponent<KeepRotation>();
			if (rotation != null)
			{
				UnityEngine.Object.Destroy(rotation);
			}
		}

		void OnDestroy()
		{
			// Skipped while quitting, so shutdown does not release into G.self.vfxs.
			if (G.is_quit)
			{
				return;
			}

			OnRelease();
		}

		public override void OnRelease()
		{
			// Makes IsDone and GetProgress report finished from here on.
			dead = true;

			// Stops tweens still driving this transform before it goes back to the pool.
			Prime31.GoKitLite.GoKitLite.instance.stopAllRefs(transform, false);

			// Particles
			if (psystem)
			{
				psystem.Clear();
			}
			if (pemitter)
			{
				pemitter.ClearParticles();
			}

			G.self.vfxs.Remove(this);
		}

		public void SetHudWidgetOffset(UIWidget w, int hud_widget_offset)
		{
			// set sortingLayerID to 0, overriding prefab settings for ugui
			if (renderer != null)
			{
				renderer.sortingLayerID = 0;
			}

			WidgetRenderQueue wrq = this.gameObject.AddComponentOnce<WidgetRenderQueue>();
			wrq.target = w;
			wrq.offset = hud_widget_offset;
			// Without a widget to follow, the effect is given a fixed queue instead.
			if (wrq.target == null)
			{
				wrq.renderQueue = 3000; // UI
			}
		}

		/// <summary>
		/// Returns the first match, or null.
		/// </summary>
		public static VFX FindByTag(int tag)
		{
			for (int i = 0; i < G.self.vfxs.Count; i++)
			{
				if (G.self.vfxs[i].ntag == tag)
				{
					return G.self.vfxs[i];
				}
			}
			return null;
		}

		public static void RemoveByTag(int tag)
		{
			for (int i = 0; i < G.self.vfxs.Count; i++)
			{
				if (G.self.vfxs[i].ntag == tag)
				{
					// set ttl to 0.0f in order to remove next frame
					G.self.vfxs[i].ttl = 0.0f;
				}
			}
		}

		public static void UpdateAll()
		{
			// Iterating backward keeps entries removed during the loop from shifting ones not yet
			// visited.
			for (int i = G.self.vfxs.Count - 1; i >= 0; i--)
			{
				VFX fx = G.self.vfxs[i];
				if (fx.IsDone())
				{
					Remove(fx);
				}
			}
		}

		public static void DestroyAll()
		{
			for (int i = G.self.vfxs.Count - 1; i >= 0; i--)
			{
				Remove(G.self.vfxs[i]);
			}
			// Drops any entries that were not removed by the loop.
			G.self.vfxs.Clear();
		}

		public void CheckIso()
		{
			// A parent's Iso takes precedence, and the effect's own one is turned off so it is not
			// applied twice.
			Iso vfx_iso = transform.parent != null ? transform.parent.GetComponentInParent<Iso>() : null;
			if (vfx_iso == null)
			{
				// add Iso on the fly
				if (iso == null)
				{
					iso = this.gameObject.AddComponentOnce<Iso>();
				}
				else
				{
					iso.enabled = true;
				}
				vfx_iso = iso;
			}
			else if (iso != null)
			{
				// disable unnecessary Iso component
				iso.enabled = false;
			}

			vfx_iso.Apply();
		}

		public void Update()
		{
			// to track player smoothly:
			if (billboard)
			{
				transform.forward = -1.0f * G.self.wcamera.camera.transform.forward;
			}

			// delayed emission, if supported:
			if (!emitted)
			{
				if (pemitter != null)
				{
					// A legacy emitter emits once, on the first Update. Until then IsDone and
					// GetProgress treat it as not started.
					pemitter.Emit();
					emitted = true;
				}
			}

			// timer overrides other control modes:
			if (ttl != -1)
			{
				this.ttl -= Time.deltaTime;
				if (this.ttl < 0)
				{
					// Clamped to exactly 0 because IsDone compares with == 0.
					this.ttl = 0;
				}
			}

			// handle emit_ttl, if any:
			if (emit_ttl != -1)
			{
				this.emit_ttl -= Time.deltaTime;
				if (this.emit_ttl < 0)
				{
					if (psystem != null)
						psystem.Stop();
					this.emit_ttl = 0;
				}
			}
		}

		public bool IsDone()
		{
			if (dead)
			{
				return true;
			}

			// timer overrides other control modes:
			if (ttl != -1)
			{
				return ttl == 0.0f;
			}

			// manual mode
			if (manual)
			{
				return false;
			}

			// check particle system itself:
			if (psystem != null)
			{
				return psystem.time >= psystem.duration;
			}

			// check animator state:
			else if (anim != null)
			{
				float now = anim.GetCurrentAnimatorStateInfo(0).normalizedTime;
				return now >= 1.0f;
			}

			// check emitter status:
			else if (pemitter != null)
			{
				if (!emitted)
				{
					return false; // not made yet
				}
				return pemitter.particleCount == 0;
			}

			// not found particle system, assume it done by default then
			return true;
		}
	}
}
