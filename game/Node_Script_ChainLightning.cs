/*
 * Strikes a resolved primary target and each eligible enemy near it, then draws one animated
 * lightning beam per strike until a timer runs out. init resolves the target, links it to the
 * caster, deals primary damage, and scans the global unit list for secondary victims, damaging
 * each and linking it from the primary target. All damage is dealt in init, so afterwards execute
 * only re-poses and scrolls the beams each frame while counting ttl down. deinit removes every
 * beam effect.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using bhl;

namespace game {
    public class Node_Script_ChainLightning : ScriptNode<Script_ChainLightning> {
        /// <summary>
        /// One beam between two units. Because this is a struct, UpdateLinks must write its
        /// modified copy back into the list or the timer and offset changes are lost.
        /// </summary>
        public struct Link {
            public ConfTarget           from_bone;
            /// <summary>
            /// Weak references let UpdateLinks detect a unit that has gone and hide that beam
            /// instead of following it.
            /// </summary>
            public WeakRef<Unit>        source;
            public WeakRef<Unit>        target;
            public VFX                  v;
            public Transform            v_mesh;
            public Transform            v_tip;
            public Material             v_mat;
            public Material             v_tip_mat;
            public Vector3              v_size;

            /// <summary>
            /// Texture scroll state: every 0.03 s offset_idx advances, and the material offset
            /// cycles through total_offsets steps of offset_step.
            /// </summary>
            public float                offset_ttl;
            public int                  total_offsets;
            public float                offset_step;
            public int                  offset_idx;
        }

        /// <summary>
        /// Remaining seconds, copied from conf.ttl in init; execute returns SUCCESS once it reaches
        /// zero or below.
        /// </summary>
        public float ttl;

        /// <summary>
        /// Stays null when init resolves no unit, and execute then returns FAILURE on every tick.
        /// </summary>
        Unit target;
        List<Link> chain = new List<Link>();

        public Node_Script_ChainLightning() {
        }

        #region implemented abstract members of BaseNode

        public override void init(object agent) {
            ttl = conf.ttl;
            var unit = agent.AsComponent<Unit>();
            
            var target_go = TargetUtils.Resolve(conf.target, agent as GameObject);
            target = target_go != null ? target_go.GetComponent<Unit>() : null;
            // Returning here leaves the chain empty, so no damage is dealt and no beam is created.
            if (target == null) {
                return;
            }

            AddLink(unit, target, conf.from);

            unit.NewAttack(false);
            target.GetHit(
                new HitInfo(conf.hit_type, false, conf.damage_primary, unit.gameObject));
            
            // A SELF-typed descriptor makes UpdateLinks start secondary beams at the source unit's
            // character center instead of at a resolved bone.
            var bone_is_root_repr = new ConfTarget();
            bone_is_root_repr.type = EnumTargetType.SELF;
            for (int i = 0; i < G.self.units.Count; ++i) {
                var u = G.self.units[i];
                // The primary target is skipped so it is not hit twice, and units that cannot be
                // targeted are skipped as well.
                if (u == target || !u.can_be_target) { continue; }
                if (!Combat.IsEnemy(unit.combat.party, u.combat.party)) { continue; }
                // Range is measured from the primary target's position with conf.chain_radius, not
                // from the caster.
                if (!Combat.IsAttackDistanceOk(target.transform.position, conf.chain_radius, 0, u.combat)) { continue; }
                
                u.GetHit(
                    new HitInfo(conf.hit_type, false, conf.damage_secondary, unit.gameObject));
                
                // When an inject script is configured, it is added to each secondary victim's AI
                // as a unique entry, with the caster object passed along.
                if (!conf.inject_script.IsEmpty()) {
                    u.ai.AddUnique(conf.inject_script, true, null, agent as GameObject);
                }

                AddLink(target, u, bone_is_root_repr);
            }
        }

        void AddLink(Unit source, Unit target, ConfTarget from_bone) {
            Link lnk = new Link();
            lnk.from_bone = from_bone;
            lnk.source = new WeakRef<Unit>(source);
            lnk.target = new WeakRef<Unit>(target);
            lnk.v = VFX.Create(conf.prefab);
            lnk.v.manual = true;

            // The prefab must have children with these exact names. The materials are read per
            // link, so each beam scrolls its own texture.
            lnk.v_mesh = lnk.v.transform.GetChild("chain_lightning_mesh");
            lnk.v_mat = lnk.v_mesh.renderer.material;

            lnk.v_tip = lnk.v.transform.GetChild("chain_lightning_end_mesh");
            lnk.v_tip_mat = lnk.v_tip.renderer.material;
            // The mesh's bounds size at creation serves as its unit length when UpdateLinks
            // stretches it along z.
            lnk.v_size = lnk.v_mesh.renderer.bounds.size;
            
            lnk.offset_ttl = 0.03f;
            lnk.total_offsets = 5;
            lnk.offset_step = 0.25f;
            // A random starting index puts each beam's scroll at a different phase.
            lnk.offset_idx = UnityEngine.Random.Range(0, lnk.total_offsets);
            chain.Add(lnk);
        }
        
        void ClearLinks() {
            for (int i = 0; i < chain.Count; ++i) {
                var lnk = chain[i];
                // The mesh goes back to unit scale before the effect is passed to VFX.Remove.
                lnk.v_mesh.localScale = Vector3.one;
                VFX.Remove(lnk.v);
            }
            chain.Clear();
        }

        void UpdateLinks(float dt) {
            Camera cam = G.self.wcamera.camera;
            for (int i = 0; i < chain.Count; ++i) {
                var lnk = chain[i];
                var source = lnk.source.ptr;
                var target = lnk.target.ptr;
                // A link whose unit is gone stays hidden but remains in the list until deinit
                // clears it.
                if (source == null || target == null) {
                    lnk.v.gameObject.SetActive(false);
                    continue;
                }

                var from_go = TargetUtils.Resolve(lnk.from_bone, source.gameObject);
                // For a non-SELF bone the beam starts at the resolved object; otherwise it starts
                // at the source's character center.
                Vector3 pa = lnk.from_bone.type != EnumTargetType.SELF ? from_go.transform.position : source.gameObject.GetCharacterCenter();
                Vector3 pb = target.gameObject.GetCharacterCenter();
                Vector3 d = pb - pa;
                
                // direction vector, up vector
                Quaternion rot = Quaternion.LookRotation(d, -cam.transform.forward);
                float mag = d.magnitude;
                // For example, mesh bounds z of 2 and units 6 apart give scale_z 3, so the mesh is
                // stretched threefold while v_tip sits exactly at the end point.
                float scale_z = mag / lnk.v_size.z;
            
                lnk.v.transform.position = pa;
                lnk.v.transform.rotation = rot;

                lnk.v_tip.position = pb;
                lnk.v_tip.rotation = rot;
                            
                lnk.v_mesh.localScale = new Vector3(1, 1, scale_z);

                lnk.offset_ttl -= dt;
                if (lnk.offset_ttl <= 0) {
                    lnk.offset_idx++;
                    lnk.offset_ttl = 0.03f;
                    // For example, idx 7 with 5 offsets gives 7 % 5 = 2, an offset of 0.5. The
                    // offset cycles through 0, 0.25, 0.5, 0.75 and 1.0.
                    float offset = ((float)(lnk.offset_idx % lnk.total_offsets)) * lnk.offset_step;
                
                    lnk.v_mat.mainTextureOffset = new Vector2(0, offset);
                    lnk.v_tip_mat.mainTextureOffset = new Vector2(0, offset);
                }

                // Stores the updated struct copy back so the timer and index persist to the next
                // frame.
                chain[i] = lnk;
            }
        }
        
        public override void deinit(object agent) {
            ClearLinks();
        }

        public override BHS execute(object agent) {
            if (target == null) { return BHS.FAILURE; }

            float dt = Time.deltaTime;
            
            UpdateLinks(dt);

            ttl -= dt;
            // ttl counts down by frame delta, so a ttl of 0.5 ends after about half a second of
            // frames.
            return (ttl <= 0) ? BHS.SUCCESS : BHS.RUNNING;
        }

        #endregion        
    }
}
