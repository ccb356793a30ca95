/*
 * Spreads a damage wave from an origin toward a target point. init fixes the direction, travel
 * distance, lifetime and damage range, and spawns visual rays fanned across the sector. execute
 * advances the wave in fixed time steps, growing a radius at move_speed and hitting each matched
 * unit once when it falls inside the swept sector. After reaching the target distance the wave
 * stays for stay_time and then succeeds. deinit removes manual ray effects and clears the hit
 * list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game {
    public class Node_Script_DamageWave : ScriptNode<Script_DamageWave> {

        /// <summary>
        /// The damage range is computed once in init and applied to every hit.
        /// </summary>
        private ConfRange dmg;
        /// <summary>
        /// Seconds of travel left; it goes negative during the stay phase.
        /// </summary>
        private float ttl;
        private Vector3 origin_pos;
        private Vector3 direction;
        private float radius;
        private float distance;

        /// <summary>
        /// When nonzero, damage is scaled by each target's vulnerability to this ability.
        /// </summary>
        public uint ability_id;

        public struct VisualRay {
            public VFX vfx;
        }
        private List<VisualRay> rays = new List<VisualRay>();
        /// <summary>
        /// Makes sure each unit is hit at most once per run of the node.
        /// </summary>
        private List<Unit> hit_units = new List<Unit>();
        /// <summary>
        /// Real time not yet used up by fixed steps, carried over between frames.
        /// </summary>
        private float time_accum = 0;

        public Node_Script_DamageWave() {
        }

        public override void init(object agent) {
            var agent_comp = agent.AsComponent<Unit>();
            var agent_transform = agent_comp.transform;
            PosUtils.Apply(conf.origin, agent_transform, ref origin_pos);
            Vector3 target_pos = Vector3.zero;
            PosUtils.Apply(conf.target, agent_transform, ref target_pos);

            hit_units.Clear();
            radius = 0;

            // y is zeroed after normalizing, so the direction is flat but may be shorter than unit
            // length when the target differs in height; distance keeps the full 3D length.
            direction = (target_pos - origin_pos).normalized;
            direction.y = 0;
            distance = (target_pos - origin_pos).magnitude;
            // For example, a distance of 10 at move_speed 5 gives a ttl of 2 seconds.
            ttl = distance / (float)conf.move_speed;

            // This is the step between rays: the span (sector minus rays_sector_offset) is split
            // into rays-1 gaps. For sector 90, offset 10 and 5 rays, the step is 80/4 = 20, so
            // rays sit at -40, -20, 0, 20 and 40 degrees from the base angle.
            float angle = (conf.rays != 1) ? ((float)conf.sector - (float)conf.rays_sector_offset) / (conf.rays - 1) : 0;
            float base_angle = Mathf.Atan2(direction.z, direction.x) * Mathf.Rad2Deg;
            float angle_start = base_angle - ((float)conf.sector - (float)conf.rays_sector_offset) * 0.5f;
            for (int i = 0; i < conf.rays; i++) {
                float a = Mathf.Deg2Rad * (angle_start + i * angle);
                // A unit-length offset is enough here, because the tip is only used to give LookAt
                // a heading.
                Vector3 ray_tip_pos = origin_pos + new Vector3(Mathf.Cos(a), 0, Mathf.Sin(a));
                VisualRay ray = new VisualRay();
                var vfx = VFX.Create(conf.prefab_ray);
                vfx.manual = (conf.rays_manual == 1);
                vfx.ttl = (float)conf.rays_ttl;
                
                // hack: we use ray_tip_pos to determine direction at the spawning
                vfx.Transform(vt => {
                    vt.position = origin_pos;
                    vt.LookAt(ray_tip_pos);
                });

                ray.vfx = vfx;
                rays.Add(ray);
            }

            Sound.Play(agent_transform.gameObject, agent_transform.position, conf.sfx.attack);

            AttackInfo attack_info;
            if (conf.make_attack > 0) {
                attack_info = agent_comp.NewAttack();
                dmg = attack_info.value.Multiply(conf.multiply_damage);
            }
            else {
                dmg = new ConfRange();
            }
            // Damage is the attack value times multiply_damage (or a zero range without an
            // attack), plus conf.damage.
            dmg = dmg.Add(conf.damage);

            time_accum = 0;
        }

        public override void deinit(object agent) {
            for (int i = 0; i < rays.Count; ++i) {
                var ray = rays[i];
                if (ray.vfx.manual)
                    VFX.Remove(ray.vfx);
            }
            rays.Clear();

            hit_units.Clear();
        }

        
        public override bhl.BHS execute(object agent) {
            time_accum += Time.deltaTime;
            float dt = Time.fixedDeltaTime;
            // This is a catch-up loop. A 0.05 s frame with a 0.02 s fixed step runs two steps and
            // carries 0.01 s to the next frame; any non-RUNNING result returns at once.
            while (time_accum >= dt) {
                bhl.BHS result = FixedExecute(agent, dt);
                if (result != bhl.BHS.RUNNING) return result;
                time_accum -= dt;
            }
            return bhl.BHS.RUNNING;
        }

        private bhl.BHS FixedExecute(object agent, float dt) {

            Unit agent_comp = agent.AsComponent<Unit>();
            Transform agent_transform = agent.AsComponent<Transform>();

            bool stay = false;
            // Once ttl reaches 0 the wave stays in place, and it ends when ttl has dropped by a
            // further stay_time.
            if (ttl <= 0) {
                if (ttl + conf.stay_time <= 0) {
                    return bhl.BHS.SUCCESS;
                }
                stay = true;
            }

            ttl -= dt;

            if (!stay) {
                float d = conf.move_speed * dt;
                radius += d;

                for (int i = 0; i < rays.Count; i++) {
                    VisualRay ray = rays[i];
                    Transform ray_transform = ray.vfx.transform;
                    ray_transform.position += ray_transform.forward * d;
                }
            }
            else {
                // While staying, the radius is pinned to the full travel distance.
                radius = distance;
            }
            
            // Until the front passes min_radius, the hit area is the whole disk up to min_radius
            // with min_sector. After that it is a ring of front_width behind the front, for
            // example 4 to 6 at radius 6 and width 2, or the whole disk when front_width is 0.
            bool min_radius_enable = conf.min_radius > 0 && radius < conf.min_radius;
            float b = min_radius_enable ? conf.min_radius : radius;
            float a = min_radius_enable ? 0 : (conf.front_width > 0 ? Mathf.Max(radius - conf.front_width, 0) : 0);   
            CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat angle_sector = min_radius_enable ? conf.min_sector : conf.sector;

            var wcamera = G.self.wcamera;
            var targets = agent_comp.GetUnitsByMatcher(conf.matcher);
            for (int i = 0; i < targets.Count; ++i) {
                Unit target = targets[i];

                if (hit_units.Contains(target))
                    continue;

                // Only units at least partly within the camera bounds can be hit.
                if (!wcamera.IsPartiallyInBounds(target))
                    continue;

                if (!Combat.IsAttackSectorOk(origin_pos, direction, b, a, (float)angle_sector, target.combat))
                    continue;

                hit_units.Add(target);

                ConfRange damage = dmg;
                if (ability_id != 0) {
                    damage = damage.Multiply(target.combat.GetAbilVulnerability(ability_id));
                }

                target.GetHit(new HitInfo(conf.hit_type, false, damage, agent_transform.gameObject,
                             conf.knock_down != 0, conf.prefab_hit, conf.sfx, conf.silent == 0, false, conf.hit_script, conf.crit_chance, false));
            }


            // Completion is decided at the top of a later step, so this step always reports
            // RUNNING.
            return bhl.BHS.RUNNING;
        }

    }
}
