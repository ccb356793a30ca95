/*
 * Deals one instant splash hit and returns SUCCESS. It plays the attack sound, hits every matched
 * unit inside the configured rectangle, circle or sector around a hit position, and then writes
 * the number of units hit into a memory variable. Unlike a continuous splash, it keeps no record
 * of earlier targets and does no sub-stepping, so every matched unit in range is hit once per
 * execution.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_SplashHit : ScriptNode<Script_SplashHit>
    {
        public uint ability_id;
        public Node_Script_SplashHit() {}
        public override BHS execute(object agent)
        {
            var go = agent as GameObject;
            var u = agent.AsComponent<Unit>();
            var tr = agent.AsComponent<Transform>();
            var target_pos = Vector3.zero;
            // The HitInfo flag is set once hits_count exceeds this value, that is for the third
            // and later units hit.
            var max_hits = 2;
            var hits_count = 0;
            // A position type of -1 centres the hit on the agent; any other type lets PosUtils
            // derive the centre from the transform.
            if ((int)conf.pos.type != -1)
            {
                PosUtils.Apply(conf.pos, tr, ref target_pos);
            }
            else
            {
                target_pos = tr.position;
            }
            Sound.Play(tr.gameObject, tr.position, conf.sfx.attack);
            var units = ScriptUtils.GetUnitsByMatcher(u, conf.matcher);
            for (var i = 0; i < units.Count; i++)
            {
                var target = units[i];
                // A radius of zero or less skips every shape test, so all matched units are hit. A
                // positive width picks the rectangle test, a sector of 360 or more picks the
                // full-circle distance test, and a smaller sector picks the cone test along the
                // agent's forward.
                if (conf.radius > 0)
                {
                    if (conf.width > 0)
                    {
                        if (!Combat.IsAttackRectangleOk(target_pos, tr.forward, conf.width, conf.radius, target.combat))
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
                        if (!Combat.IsAttackSectorOk(target_pos, tr.forward, conf.radius, 0f, conf.sector, target.combat))
                        {
                            continue;
                        }
                    }   
                }
                hits_count++;
                ConfRange damage;
                // With use_attack 0, the configured damage is used, scaled by multiply_damage only
                // when that is positive. Otherwise a new attack's value is multiplied by
                // multiply_damage and the configured damage is added.
                if (conf.use_attack == 0)
                {
                    damage = conf.damage;
                    var md = (float)conf.multiply_damage;
                    if (md > 0f)
                    {
                        damage = damage.Multiply(md);
                    }
                }
                else
                {
                    damage = u.NewAttack().value.Multiply(conf.multiply_damage).Add(conf.damage);
                }
                // A non-zero ability_id scales the damage by the target's vulnerability to that
                // ability.
                if (ability_id != 0)
                {
                    damage = damage.Multiply(target.combat.GetAbilVulnerability(ability_id));
                }
                var hit = new HitInfo(conf.hit_type, false,
                    damage, go, conf.knock_down > 0,
                    conf.prefab_hit,
                    conf.sfx, conf.silent == 0, hits_count > max_hits, conf.inject_script,
                    conf.crit_chance, conf.inject_force == 1
                    );
                target.GetHit(hit);
            }
            // track how many units were hit by this splash
            var mem = agent.AsComponent<Memory>();
            mem.Set(conf.hits_counter_var, hits_count);
            return BHS.SUCCESS;
        }
    }
} // namespace
