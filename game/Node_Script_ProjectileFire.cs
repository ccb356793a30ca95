/*
 * Spawns and configures a projectile from the agent. execute asks the unit for a new attack, picks
 * a prefab from the node config or the referenced projectile proto, and creates the projectile.
 * InitProjectile then fills a ProjectileConf from the target, start pose, damage and per-field
 * fallbacks. Node values win, and proto values are used only where the node leaves a field empty
 * or non-positive. A refused attack still reports SUCCESS, so the tree moves on without firing.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_ProjectileFire : ScriptNode<Script_ProjectileFire>
    {
        /// <summary>
        /// Copied into every projectile's config as its ability id; defaults to 0.
        /// </summary>
        public uint ability_id = 0;

        /// <summary>
        /// The start pose comes from the first source that is set, in this order: configured
        /// position, equipment slot object, named bone, then the unit's own position. Only the slot
        /// object supplies a rotation; every other source uses identity.
        /// </summary>
        private void GetStartPos(Unit u, ref Vector3 start_pos, ref Quaternion start_rot)
        {
            if (conf.from_pos.type != EnumPositionType.NONE)
            {
                PosUtils.Apply(conf.from_pos, u.transform, ref start_pos);
                start_rot = Quaternion.identity;
            }
            else if (conf.from_slot != EnumEquipmentSlot.none)
            {
                var slot = u.equipment.EnsureSlot(conf.from_slot);
                if (slot.obj == null)
                {
                    Error.Verify(false, "No object in slot {0}", conf.from_slot);
                }

                start_pos = slot.obj.transform.position;
                start_rot = slot.obj.transform.rotation;
            }
            else if (conf.from_bone.Length > 0)
            {
                var bone = u.transform.FindRecursive(conf.from_bone);
                if (bone == null)
                {
                    Error.Verify(false, "No such bone {0}", conf.from_bone);
                }

                start_pos = bone.position;
                start_rot = Quaternion.identity;
            }
            else
            {
                start_pos = u.transform.position;
                start_rot = Quaternion.identity;
            }
        }

        /// <summary>
        /// The target party is the allies group of the resolved object, or the configured party
        /// relative to the unit when nothing resolves. A configured position overrides any object
        /// target. When a target type is set but nothing is found, or when neither is set, the
        /// destination is 50 units straight ahead of the unit.
        /// </summary>
        private ProjectileTarget GetTarget(Projectile p, Unit u)
        {
            var cu = u.combat;

            var tgt = new ProjectileTarget();

            tgt.obj = TargetUtils.Resolve(conf.target, u.gameObject);
            if (tgt.obj != null)
            {
                tgt.party = Combat.GetAlliesPartyGroup(tgt.obj.GetComponent<Unit>().party);
            }
            else
            {
                tgt.party = Combat.ResolveParty(u.party, conf.party);
            }

            if (conf.pos.type != EnumPositionType.NONE)
            {
                Vector3 pos = Vector3.zero;
                PosUtils.Apply(conf.pos, u.transform, ref pos);
                tgt.dest = pos;
                tgt.obj = null;
            }
            else if (conf.target.type != EnumTargetType.NONE)
            {
                // When an object was resolved it stays the target, and dest is not assigned here.
                if (tgt.obj == null)
                {
                    tgt.dest = cu.transform.position + cu.transform.forward * 50.0f;
                }
            }
            else
            {
                tgt.obj = null;
                tgt.dest = cu.transform.position + cu.transform.forward * 50.0f;
            }

            return tgt;
        }

        private void InitProjectile(Projectile p, ProtoProjectile proto, Unit u, AttackInfo attack)
        {
            var tgt = GetTarget(p, u);

            var start_pos = Vector3.zero;
            var start_rot = Quaternion.identity;
            GetStartPos(u, ref start_pos, ref start_rot);

            // An empty node hit_script falls back to the proto's hit_script when a proto exists.
            var hit_script = (proto != null && conf.hit_script.IsEmpty()) ? proto.hit_script : conf.hit_script;

            var pc = new ProjectileConf();
            // Combines the node sfx with the proto sfx, then combines that result with the default
            // weapon's sfx. Default values stand in for any source that is absent.
            pc.sfx = Sound.ResolveConfSFX(
                Sound.ResolveConfSFX(conf.sfx, proto != null ? proto.sfx : default(ConfAttackSoundFX)),
                u.equipment.default_weapon != null ? u.equipment.default_weapon.sfx : default(ConfAttackSoundFX));
            pc.damage = attack.value;

            // A multiplier of 0.001 or less counts as unset and defaults to one, keeping the
            // attack value.
            float multiply_damage = 1;
            if (conf.multiply_damage > 0.001f)
            {
                multiply_damage = conf.multiply_damage;
            }

            // Damage is scaled first and then the fixed bonus is added: an attack value of 10 with
            // multiplier 1.5 and fixed 2 gives 17.
            pc.damage = pc.damage.Multiply(multiply_damage);
            pc.damage = pc.damage.Add(conf.fixed_damage);
            pc.collide_mode = conf.collide_mode;
            pc.auto_lookat = (conf.auto_lookat == 1);
            // An empty node prefab_hit falls back to the proto's prefab_hit when a proto exists.
            pc.prefab_hit = (proto != null && conf.prefab_hit.Length <= 0) ? proto.prefab_hit : conf.prefab_hit;
            pc.inflictor = new WeakRef<UnityEngine.GameObject>(u.gameObject);
            pc.start_pos = start_pos;
            pc.start_rot = start_rot;
            pc.target = tgt;
            pc.damage_units = (conf.damage_units == 1);
            pc.hit_script = hit_script;
            // A speed of zero or less falls back to the proto speed when a proto exists.
            pc.speed = (proto != null && conf.speed <= 0.0f) ? proto.speed : conf.speed;
            pc.pierce = (int)conf.pierce;
            pc.knock_down = (conf.knock_down == 1);
            pc.anim_trigger = conf.anim_trigger;
            pc.ability_id = ability_id;
            pc.weapon = (conf.weapon == 1);
            pc.crit_chance = conf.crit_chance;

            p.Init(pc);
        }

        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            var attack = u.NewAttack(conf.weapon == 1);
            if (attack.status != AttackStatus.OK)
            {
                return BHS.SUCCESS;
            }

            string prefab = string.Empty;
            ProtoProjectile proto = null;
            // A projectile id of 0 means there is no proto, so every proto fallback in
            // InitProjectile is skipped.
            if (conf.projectile != 0)
            {
                proto = G.conf.Get<ProtoProjectile>(conf.projectile);
            }

            // A non-empty node prefab wins, then a non-empty proto prefab; otherwise prefab stays
            // string.Empty.
            if (conf.prefab.Length > 0)
            {
                prefab = conf.prefab;
            }
            else if (proto != null && proto.prefab.Length > 0)
            {
                prefab = proto.prefab;
            }

            var p = Projectile.Create(prefab);
            InitProjectile(p, proto, u, attack);

            return BHS.SUCCESS;
        }
    }
}
