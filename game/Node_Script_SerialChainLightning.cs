/*
 * Builds a chain of lightning beams from the caster to the primary target and then onward through
 * nearby enemies, revealing and damaging one link every chain_delay. init resolves the primary
 * target, collects links recursively, sets the total duration, and fixes primary and secondary
 * damage ranges from one new attack. Each frame execute calls UpdateLinks, which poses every beam,
 * shows it only within its time window, and applies its hit on the first frame its delay has
 * elapsed. deinit removes all beams.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using bhl;

namespace game {
    public class Node_Script_SerialChainLightning : ScriptNode<Script_SerialChainLightning> {
        public struct Link {
            public ConfTarget           from_bone;
            public WeakRef<Unit>        source;
            public WeakRef<Unit>        target;
            public VFX                  v;
            public Transform            v_mesh;
            public Transform            v_tip;
            public Material             v_mat;
            public Material             v_tip_mat;
            public Vector3              v_size;
            /// <summary>
            /// chain_ttl is the delay before this link appears and hits; chain_ttl_disable is when
            /// it hides again.
            /// </summary>
            public float                chain_ttl;
            public float                chain_ttl_disable;
            public float                offset_ttl;
            public int                  total_offsets;
            public float                offset_step;
            public int                  offset_idx;
            /// <summary>
            /// Ensures each link deals its damage only once, however many frames follow.
            /// </summary>
            public bool                 hit_performed;
        }

        public float ttl;

        /// <summary>
        /// Receives primary_dmg; every other target receives secondary_dmg. Stays null when nothing
        /// resolves, and execute then fails.
        /// </summary>
        Unit                        primary_target;
        ConfRange                   primary_dmg;
        ConfRange                   secondary_dmg;
        Unit                        self;

        List<Link> chain = new List<Link>();

        public Node_Script_SerialChainLightning() {}

        #region implemented abstract members of BaseNode

        public override void init(object agent) {
            // Provisional duration. A delay of 0.2 with a count of 3 gives 0.8 s, and links 0 to 2
            // show at 0, 0.2 and 0.4 and hide at 0.2, 0.4 and 0.6.
            ttl = conf.chain_delay * (conf.chain_elements_count + 1);
            self = agent.AsComponent<Unit>();
            
            var primary_go = TargetUtils.Resolve(conf.target, agent as GameObject);
            primary_target = primary_go != null ? primary_go.GetComponent<Unit>() : null;
            // Returning here creates no links and no attack, so execute returns FAILURE.
            if (primary_target == null) {
                return;
            }

            AddLink(self, primary_target, conf.from);
            FillChainWithLinks(self, primary_target);
            // With no positive limit, the duration is recomputed from the number of links actually
            // found.
            if (conf.chain_elements_count <= 0) {
                ttl = conf.chain_delay * (chain.Count + 1);
            }

            AttackInfo attack = self.NewAttack(false);

            // Damage ranges are fixed at cast time as the attack value times the configured
            // factor, plus a fixed amount.
            primary_dmg = attack.value.Multiply(conf.primary_damage).Add(conf.fixed_damage);
            secondary_dmg = attack.value.Multiply(conf.secondary_damage).Add(conf.fixed_damage_secondary);
        }

        /// <summary>
        /// Depth-first: each accepted unit becomes the next last_target and the search recurses
        /// from it. When a recursive call returns, the loop keeps scanning around the earlier
        /// target, so the chain can also branch there.
        /// </summary>
        void FillChainWithLinks(Unit source, Unit last_target) {
            var bone_is_root_repr = new ConfTarget();
            bone_is_root_repr.type = EnumTargetType.SELF;

            for (int i = 0; i < G.self.units.Count; ++i) {
                var u = G.self.units[i];
                // With a positive count, the search stops once the list holds that many links, the
                // caster-to-primary link included.
                if (conf.chain_elements_count > 0 && chain.Count >= conf.chain_elements_count) {
                    break;
                }
                
                // Units already targeted by any link are skipped, which keeps the recursion from
                // revisiting them.
                if (chain.Exists(x => x.target.ptr == u)) {
                    continue;
                }

                if (source == u || last_target == u || !u.can_be_target) { continue; }
                // source is the caster at every depth, because the recursion passes it unchanged,
                // so enemy status is always judged against the caster's party.
                if (!Combat.IsEnemy(source.party, u.party)) { continue; }
                // Range is measured from the current last target, so each hop must lie within
                // chain_radius of the previous one.
                if (!Combat.IsAttackDistanceOk(last_target.transform.position, conf.chain_radius, 0, u.combat)) { continue; }
                
                AddLink(last_target, u, bone_is_root_repr);
                FillChainWithLinks(source, u);
            }
        }
        
        void AddLink(Unit source, Unit target, ConfTarget from_bone) {
            Link lnk = new Link();
            lnk.from_bone = from_bone;
            lnk.source = new WeakRef<Unit>(source);
            lnk.target = new WeakRef<Unit>(target);
            lnk.v = VFX.Create(conf.prefab);
            lnk.v.manual = true;

            lnk.v_mesh = lnk.v.transform.GetChild("chain_lightning_mesh");
            lnk.v_mat = lnk.v_mesh.renderer.material;

            lnk.v_tip = lnk.v.transform.GetChild("chain_lightning_end_mesh");
            lnk.v_tip_mat = lnk.v_tip.renderer.material;
            lnk.v_size = lnk.v_mesh.renderer.bounds.size;
            
            // Timing follows insertion order: link n (counting from 0) shows at n times
            // chain_delay and hides one delay later.
            lnk.chain_ttl = conf.chain_delay * chain.Count;
            lnk.chain_ttl_disable = conf.chain_delay * (chain.Count + 1);

            lnk.offset_ttl = 0.03f;
            lnk.total_offsets = 5;
            lnk.offset_step = 0.25f;
            lnk.offset_idx = UnityEngine.Random.Range(0, lnk.total_offsets);
            chain.Add(lnk);    
        }
        
        void ClearLinks() {
            for (int i = 0; i < chain.Count; ++i) {
                var lnk = chain[i];
                lnk.v_mesh.localScale = Vector3.one;
                VFX.Remove(lnk.v);
            }
            chain.Clear();
        }

        void UpdateLinks(object agent, float dt) {
            Camera cam = G.self.wcamera.camera;
            for (int i = 0; i < chain.Count; ++i) {
                var lnk = chain[i];
                var source = lnk.source.ptr;
                var target = lnk.target.ptr;
                // A link with a missing unit is hidden and skipped, so its timers stop and it
                // deals no hit.
                if (source == null || target == null) {
                    lnk.v.gameObject.SetActive(false);
                    continue;
                }

                var from_go = TargetUtils.Resolve(lnk.from_bone, source.gameObject);
                Vector3 pa = lnk.from_bone.type != EnumTargetType.SELF ? from_go.transform.position : source.gameObject.GetCharacterCenter();
                Vector3 pb = target.gameObject.transform.gameObject.GetCharacterCenter();
                Vector3 d = pb - pa;
                
                // direction vector, up vector
                Quaternion rot = Quaternion.LookRotation(d, -cam.transform.forward);
                float mag = d.magnitude;
                float scale_z = mag / lnk.v_size.z;
            
                lnk.v.transform.position = pa;
                lnk.v.transform.rotation = rot;

                lnk.v_tip.position = pb;
                lnk.v_tip.rotation = rot;
                            
                lnk.v_mesh.localScale = new Vector3(1, 1, scale_z);

                if (conf.dist_tiling_multiplier > 0) {
                    lnk.v_mat.mainTextureScale = new Vector2(1.0f, mag * conf.dist_tiling_multiplier);
                }
                
                lnk.offset_ttl -= dt;
                if (lnk.offset_ttl <= 0) {
                    lnk.offset_idx++;
                    lnk.offset_ttl = 0.03f;
                    float offset = ((float)(lnk.offset_idx % lnk.total_offsets)) * lnk.offset_step;
                
                    lnk.v_mat.mainTextureOffset = new Vector2(0, offset);
                    lnk.v_tip_mat.mainTextureOffset = new Vector2(0, offset);
                }

                lnk.chain_ttl -= dt;
                lnk.chain_ttl_disable -= dt;
                // The beam is visible only within its window, after chain_ttl has elapsed and
                // before chain_ttl_disable does.
                lnk.v.gameObject.SetActive(lnk.chain_ttl <= 0 && lnk.chain_ttl_disable > 0);

                // The hit fires on the first frame the delay has elapsed, even a frame when the
                // beam is already past its window.
                if (lnk.chain_ttl <= 0 && !lnk.hit_performed) {
                    target.GetHit(
                        new HitInfo(conf.hit_type, false, target == primary_target ? primary_dmg : secondary_dmg, self.gameObject));
                    
                    // When an inject script is configured, it is added uniquely to each struck
                    // target's AI, with the agent object passed along.
                    if (!conf.inject_script.IsEmpty()) {
                        target.ai.AddUnique(conf.inject_script, true, null, agent as GameObject);
                    }

                    lnk.hit_performed = true;
                }

                // Stores the updated struct copy back so the timers and hit_performed persist.
                chain[i] = lnk;
            }
        }
        
        public override void deinit(object agent) {
            ClearLinks();
        }

        public override BHS execute(object agent) {
            if (primary_target == null) { return BHS.FAILURE; }

            float dt = Time.deltaTime;
            
            UpdateLinks(agent, dt);

            ttl -= dt;

            // ttl runs independently of the links, so SUCCESS can arrive even if some targets
            // vanished before being hit.
            return (ttl <= 0) ? BHS.SUCCESS : BHS.RUNNING;
        }

        #endregion        
    }
}
