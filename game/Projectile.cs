/*
 * Pooled projectiles that fly in a straight line toward a target unit or point and hit on arrival
 * or on trigger contact. Create takes an instance from the pool and registers it in the global
 * list. Init configures it from a ProjectileConf, FixedUpdate moves it each physics step and flags
 * it dead on a miss or a finished hit, and UpdateAll then removes dead ones back to the pool. A
 * pierce counter lets one projectile damage several units, and units already hit go into the
 * config's ignore list. Two static helpers compute lobbed trajectories.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game {
	/// <summary>
	/// A unit to home in on, or a fixed destination when obj is null, plus the party used for
	/// trigger collision checks.
	/// </summary>
	public struct ProjectileTarget {
		public static readonly int NONE = 0;
		public static readonly int OBJ  = 1;
		public static readonly int DEST = 2;

		public EnumParty party;
		public GameObject obj;
		public Vector3   dest;
	}

	public class Projectile : EntityRoot, IReleasable, IReusable {
		public ProjectileConf conf;

		/// <summary>
		/// Damaging hits left; each hit that deals damage decrements it, and the projectile dies at
		/// zero or below.
		/// </summary>
		public int    pierce   = 0;
		public bool   is_dead = false;
		private Iso   iso;

		public static Projectile Create(string prefab = "") {
			var prj = Entity.Reuse<Projectile>(prefab);
			G.self.projectiles.Add(prj);

			return prj;
		}

		public static void Remove(Projectile p) {
			G.self.projectiles.Remove(p);
			Entity.Release<Projectile>(p);
		}

		public void Purge() {
				}
					
		/// <summary>
		/// Clears particle systems so a reused instance shows no stale particles, and drops the hit
		/// script reference taken in Init.
		/// </summary>
		public override void OnRelease() {
			EntityComponent.Release<Iso>(iso);

			this.gameObject.ForeachComponentR<ParticleSystem>((Component c) => {
				(c as ParticleSystem).Clear();
			});

			this.conf.hit_script.DecRefs();
		}
		
		public void Init(ProjectileConf conf_) {
			conf = conf_;
			// Paired with DecRefs in OnRelease.
			this.conf.hit_script.IncRefs();

			// Created on demand because IgnoreUnit and OnTriggerEnter index this list directly.
			if (conf.ignore_obj_collide == null)
				conf.ignore_obj_collide = new List<GameObject>();
			
			this.is_dead = false;
			
			if(conf.sfx.attack.clip.Length > 0) {
				var unit_inflictor = conf.inflictor.ptr.GetComponent<Unit>();
				unit_inflictor.PlayAttackSfx(conf.inflictor.ptr, conf.sfx.attack);
			}
			
			if (this.rigidbody != null) {
				// Kinematic with no gravity, because FixedUpdate sets the position directly
				// instead of leaving it to physics.
				this.rigidbody.isKinematic    = true;
				this.rigidbody.useGravity = false;
			}

			this.Transform((Transform t) => {
				t.position = conf.start_pos;
				t.rotation = conf.start_rot;
			});

			this.iso = this.ReuseComponent<Iso>();

			if (conf.anim_trigger != null && conf.anim_trigger.Length > 0)
				GetComponent<Animator>().SetTrigger(conf.anim_trigger);

			this.pierce = conf.pierce;
		}

		public static void UpdateAll() {
			int t = G.self.projectiles.Count;
			// Walks backward so removing an entry does not shift the ones still to visit.
			while(t-- > 0) {
				var p = G.self.projectiles[t];
				if(p.is_dead)
					Remove(p);
			}
		}

		public static void DestroyAll() {
			int t = G.self.projectiles.Count;
			while(t-- > 0) {
				var p = G.self.projectiles[t];
				Remove(p);
			}
			G.self.projectiles.Clear();
		}

		private float GetDamageMultiplier(Unit u) {
			return u.combat.GetAbilVulnerability(conf.ability_id);
		}

		private void HitUnit(Unit u)
		{
			if (!CheckHitAllowed())
				return;

			// Damaging projectiles go through GetHit; otherwise any hit script is added to the
			// unit's AI, pierce is untouched and the dead flag follows its current value.
			if (conf.damage_units) {
				var hit_info = new HitInfo(EnumHit.RANGED, conf.weapon, conf.damage.Multiply(GetDamageMultiplier(u)), 
					conf.inflictor.ptr, conf.knock_down, conf.prefab_hit, conf.sfx, 
					true, false, conf.hit_script, conf.crit_chance, true);

				var dinfo = u.GetHit(hit_info);
				IgnoreUnit(u.gameObject);
				// A hit that dealt no damage leaves pierce and the dead flag unchanged, though the
				// unit is still ignored from then on.
				if (dinfo.status != DamageStatus.NONE)
					pierce--;
				else
					return;
			}
			else if (!conf.hit_script.IsEmpty ())
				u.ai.AddUnique (conf.hit_script, false, null, conf.inflictor.ptr);

			is_dead = pierce <= 0;
		}
		
		private void HitDest(Vector3 dest)
		{
			if (!CheckHitAllowed())
				return;
		
			if (!conf.hit_script.IsEmpty ()) {
				var target_actor = ScriptTarget.Create ();
				target_actor.transform.position = dest;
				target_actor.ai.Add (conf.hit_script, true);
			}
			
			is_dead = true;
		}

		private bool CheckHitAllowed()
		{
			// A projectile outside the camera's extended bounds dies without hitting.
			if (!G.self.wcamera.IsInExtraFullBounds(this.transform.position))
			{
				is_dead = true;
				return false;
			}

			return true;
		}

		public Vector3 GetDest() 
		{
			if (conf.target.obj != null)
				return conf.target.obj.GetCharacterCenter();

			return conf.target.dest;
		}

		public void FixedUpdate() {
			if (is_dead)
				return;

			var curr_pos   = this.transform.position;
			var target_pos = GetDest();

			// Moves at most speed times the fixed step; MoveTowards stops on the target instead of
			// overshooting it.
			var dist      = conf.speed * Time.fixedDeltaTime;
			var new_pos   = Vector3.MoveTowards(curr_pos, target_pos, dist);
			var direction = new_pos - curr_pos;

			if (HasMissed (new_pos, target_pos)) {
				is_dead = true;
				return;
			}

			if (conf.target.obj != null) {
				var unit = conf.target.obj.GetComponent<Unit>();
				// Once the unit can't be targeted, homing stops and the projectile flies on in its
				// current direction.
				if(!unit.can_be_target)
					MakeFreeTarget(direction);
			}

			if (conf.auto_lookat)
				this.transform.LookAt(new_pos);


			// Arrival means within about 0.77 units of the target, the square root of 0.6.
			if (Vector3.SqrMagnitude(new_pos - target_pos) < 0.6f) {
				if (conf.target.obj != null) {
					var unit = conf.target.obj.GetComponent<Unit>();
					if (unit != null)
						HitUnit(unit);
				}
				else if(conf.collide_mode == EnumProjectileCollideMode.ONLY_TARGET)
					HitDest(conf.target.dest);

				// A projectile that survives arrival, such as one with pierce left, keeps flying
				// straight past the point.
				if (!is_dead) {
					this.transform.position = new_pos;
					MakeFreeTarget(direction);
				}
				return;
			}
			
			this.transform.position = new_pos;
		}

		private void IgnoreUnit(GameObject obj) 
		{
			if(conf.ignore_obj_collide.IndexOf(obj) == -1)
				conf.ignore_obj_collide.Add(obj);
		}

		/// <summary>
		/// Switches to free flight: the former target is ignored and the destination becomes 50
		/// times the last step's movement ahead, so the heading and speed stay the same.
		/// </summary>
		private void MakeFreeTarget(Vector3 fwd)
		{
			conf.collide_mode  = EnumProjectileCollideMode.PARTY; // colidir com qualquer coisa
			IgnoreUnit (conf.target.obj);
			conf.target.obj  	 = null; // mata o alvo
			conf.target.dest = this.transform.position + 50 * fwd;
		}

		private bool HasMissed(Vector3 new_pos, Vector3 dest)
		{
			// Missed once more than 30 units from the launch point (squared distance 900) or below
			// y = -2.
			if (Vector3.SqrMagnitude (new_pos - conf.start_pos) > 900)
				return true;

			if (new_pos.y < -2)
				return true;

			return false; 
		}

		void OnTriggerEnter(Collider other) {
			if (is_dead)
				return;
				
			// Trigger hits count only in PARTY mode, or in PARTY_IF_TARGET_DEAD once the target
			// unit is dead.
			if (conf.collide_mode == EnumProjectileCollideMode.PARTY 
				|| (conf.collide_mode == EnumProjectileCollideMode.PARTY_IF_TARGET_DEAD
						&& conf.target.obj != null
						&& conf.target.obj.AsComponent<Unit>().is_dead))
			{
				// Skips units already hit, the shooter, colliders without a Unit, untargetable
				// units and units outside the target party's group.
				if (conf.ignore_obj_collide.IndexOf(other.gameObject) == -1 &&
					other.gameObject != conf.inflictor.ptr &&
					other.GetComponent<Unit>() != null
					&& other.GetComponent<Unit>().can_be_target
					&& Combat.IsPartyGroupMember(conf.target.party, other.GetComponent<Unit>().party)){
					
					HitUnit(other.GetComponent<Unit>());
				}
			}
		}


		/************   Extensões da projectile  ***************/

		public static Vector3 GetTrajectoryPoint(Vector3 startingPosition, Vector3 initialVelocity, float timestep, float lob, Vector3 gravity){
			// After n physics steps the fall adds up per-step gravity, g*dt²*(1+2+…+n) =
			// g*dt²*n(n+1)/2, which is the (timestep² + timestep)/2 term.
			float physicsTimeScale = Time.fixedDeltaTime;
			
			// Distance along trajectory
			Vector3 stepXZ = initialVelocity * physicsTimeScale;
			
			// calc change in velocity
			Vector3 stepY = gravity * physicsTimeScale * physicsTimeScale;
			
			// Final position along trajectory
			Vector3 finalPosition = startingPosition + timestep * stepXZ + (timestep * timestep + timestep) * stepY/2f;
			return finalPosition;
		}

		public static Vector3 GetTrajectoryVelocity(Vector3 startingPosition, Vector3 targetPosition, float lob, Vector3 gravity){
			float physicsTimeScale =
					Time.fixedDeltaTime;
			// The number of physics steps in one second; dt 0.02 gives 50, and lob scales it, so
			// lob 1.5 gives a 75-step flight.
			float updatesToImpact =
					Mathf.Ceil(1f/physicsTimeScale);
			float step = lob*updatesToImpact;
			Vector3 stepY = physicsTimeScale *
					physicsTimeScale * gravity;
			Vector3 targetFinalPosition = targetPosition;
			Vector3 startFinalPosition = startingPosition;
			// Solves the same step formula as GetTrajectoryPoint for the per-step velocity that
			// reaches the target after step steps; dividing by dt then gives units per second.
			Vector3 velocity = (startFinalPosition + ((step
					* step + step) * stepY/2f) - targetFinalPosition)*(-1)/step;
			velocity/=(physicsTimeScale);//segundos
			return velocity;
		}
	}
}
