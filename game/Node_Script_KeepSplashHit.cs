/*
 * Runs a continuous splash attack. Every tick it hits matched units inside the configured
 * rectangle, circle or sector around a hit position, and the affected list ensures each unit is
 * hit at most once per run. From the second tick on, it also tests intermediate positions on the
 * line from the previous tick's position to the new one. init plays the attack sound and resets
 * the counter and list, defer writes the number of units hit into a memory variable, and deinit
 * clears the state again. The node never finishes by itself and stays RUNNING.
 */
using UnityEngine;
using System.Collections.Generic;
using bhl;

namespace game
{
    public class Node_Script_KeepSplashHit : ScriptNode<Script_KeepSplashHit>
    {
        /// <summary>
        /// Units already hit during this run; DoHit checks it through IsInAffected before each hit.
        /// </summary>
        List<WeakRef<Unit>> affected = new List<WeakRef<Unit>>();
        /// <summary>
        /// Set by init so that the first execute, which has no last_pos yet, skips sub-stepping.
        /// </summary>
        bool first_run = true;
        /// <summary>
        /// Number of units hit since init. defer stores it in memory, and it also drives the
        /// third-hit flag passed to HitInfo.
        /// </summary>
        int get_hit_counter = 0;
        Vector3 last_pos;
        /// <summary>
        /// When non-zero, each target's damage is scaled by that target's vulnerability to this
        /// ability.
        /// </summary>
        public uint ability_id;
        public Node_Script_KeepSplashHit() {}
        public override void init(object agent)
        {
            var tr = agent.AsComponent<Transform>();
            Sound.Play(tr.gameObject, tr.position, conf.sfx.attack);
            get_hit_counter = 0;
            affected.Clear();
            first_run = true;
        }
        public override void defer(object agent)
        {
            var mem = agent.AsComponent<Memory>();
            mem.Set(conf.hits_counter_var, get_hit_counter);
        }
        public override void deinit(object agent)
        {
            get_hit_counter = 0;
            affected.Clear();
        }
        public override BHS execute(object agent)
        {
            var go = agent as GameObject;
            var tr = agent.AsComponent<Transform>();
            var target_pos = Vector3.zero;
            var target_rot = tr.rotation;
            // A position type of -1 centres the hit on the agent itself; any other type lets
            // PosUtils derive the centre from the transform.
            if ((int)conf.pos.type != -1)
            {
                PosUtils.Apply(conf.pos, tr, ref target_pos);
            }
            else
            {
                target_pos = tr.position;
            }
            if (first_run)
            {
                first_run = false;
            }
            else
            {
                var dt = Time.deltaTime;
                var fdt = Time.fixedDeltaTime;
                // Sub-steps are taken backwards from the new position. With deltaTime 0.05 and
                // fixedDeltaTime 0.02, dt becomes 0.03 and then 0.01, giving hits at fractions 0.6
                // and 0.2 of the way from last_pos, followed by the full hit at target_pos below.
                while (dt > fdt)
                {
                    dt -= fdt;
                    DoHit(go, Vector3.Lerp(last_pos, target_pos,  dt / Time.deltaTime),
                        target_rot, tr.forward);
                }
            }
            DoHit(go, target_pos, target_rot, tr.forward);
            // Remembered so that the next tick can interpolate from this position.
            last_pos = target_pos;
            return BHS.RUNNING;
        }
        void DoHit(GameObject go, Vector3 target_pos, Quaternion target_rot, Vector3 forward)
        {
            var u = go.AsComponent<Unit>();
            // Once the running hit count exceeds this value, the HitInfo flag is set, that is for
            // the third and later units hit in a run.
            var max_hits = 2;
            var units = ScriptUtils.GetUnitsByMatcher(u, conf.matcher);
            for (var i = 0; i < units.Count; i++)
            {
                var target = units[i];
                // Units already hit are skipped, so neither sub-steps nor later ticks hit the same
                // unit again before the next init or deinit.
                if (IsInAffected(target))
                {
                    continue;
                }
                // A radius of zero or less disables the shape test, so every matched unit not yet
                // hit is struck. A positive width selects the rectangle test, a sector of 360 or
                // more selects the full-circle distance test, and anything smaller selects the
                // cone test along forward.
                if (conf.radius > 0)
                {
                    if (conf.width > 0)
                    {
                        if (!Combat.IsAttackRectangleOk(target_pos, forward, conf.width, conf.radius, target.combat))
                        {
                            continue;
                        }
                    }
                    else if (conf.sector >= 360f)
                    {
                        if (!Combat.IsAttackDistanceOk(target_pos, conf.radius, 0f, target.combat))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (!Combat.IsAttackSectorOk(target_pos, forward, conf.radius, 0f, conf.sector, target.combat))
                        {
                            continue;
                        }
                    }   
                }
                // Recorded before the hit is built, so the counter already includes this target
                // when it is compared with max_hits.
                affected.Add(new WeakRef<Unit>(target));
                get_hit_counter++;
                ConfRange damage;
                GameObject attacker = null;
                // With use_attack 0, the configured damage is used, scaled by multiply_damage only
                // when that is positive. Otherwise the value of a new attack from the unit is
                // multiplied by multiply_damage and the configured damage is added.
                if (conf.use_attack == 0)
                {
                    damage = conf.damage;
                    var md = (float)conf.multiply_damage;
                    if (md > 0f)
                    {
                        damage = damage.Multiply(md);
                    }
                    attacker = go;
                }
                else
                {
                    attacker = u.gameObject;
                    damage = u.NewAttack().value.Multiply(conf.multiply_damage).Add(conf.damage);
                }
                if (ability_id != 0)
                {
                    damage = damage.Multiply(target.combat.GetAbilVulnerability(ability_id));
                }
                var hit = new HitInfo(conf.hit_type, false,
                    damage, attacker, conf.knock_down > 0,
                    conf.prefab_hit,
                    conf.sfx, conf.silent == 0, get_hit_counter > max_hits, conf.inject_script,
                    conf.crit_chance, conf.inject_force == 1
                    );
                target.GetHit(hit);
            }
        }
        /// <summary>
        /// Linear scan comparing each weak reference's ptr with the unit.
        /// </summary>
        bool IsInAffected(Unit u)
        {
            for (var i = 0; i < affected.Count; i++)
            {
                var a = affected[i].ptr;
                if (a == u)
                {
                    return true;
                }
            }
            return false;
        }
    }
} // namespace
