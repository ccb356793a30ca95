/*
 * Draws one animated lightning beam from a resolved object to a world position while the node
 * runs. init resolves the start transform, computes the destination once from the agent's
 * transform, and creates the effect. execute re-aims, stretches and scrolls the beam each frame
 * and always returns RUNNING, so the beam lasts until the node is stopped. deinit then resets the
 * mesh scale and removes the effect.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using bhl;

namespace game {
    public class Node_Script_LightningRayToPos : ScriptNode<Script_LightningRayToPos> {
        /// <summary>
        /// Computed once in init and never updated, so the beam end stays fixed while the start
        /// follows the from transform.
        /// </summary>
        Vector3 dest = Vector3.zero;

        private Transform         from;
        private    VFX             v;
        private Transform         v_mesh;
        private Transform         v_tip;
        private Material          v_mat;
        private Material          v_tip_mat;
        private Vector3           v_size;
        float offset_ttl;
        int total_offsets;
        float offset_step;
        int offset_idx;

        public Node_Script_LightningRayToPos() {
        }

        #region implemented abstract members of BaseNode

        public override void init(object agent) {
            var u = agent.AsComponent<Unit>();
            from = TargetUtils.Resolve(conf.@from, agent as GameObject).transform;
            // The destination is derived from the agent unit's transform as it stands at init
            // time.
            PosUtils.Apply(conf.dest, u.transform, ref dest);
            
            v = VFX.Create(conf.prefab);
            v.manual = true;

            v_mesh = v.transform.GetChild("chain_lightning_mesh");
            v_mat = v_mesh.renderer.material;

            v_tip = v.transform.GetChild("chain_lightning_end_mesh");
            v_tip_mat = v_tip.renderer.material;
            v_size = v_mesh.renderer.bounds.size;
            
            offset_ttl = 0.03f;
            total_offsets = 5;
            offset_step = 0.25f;
            // The start index is random, so separate rays begin their scroll at different phases.
            offset_idx = UnityEngine.Random.Range(0, total_offsets);
        }

        public override void deinit(object agent) {
            from = null;
            dest = Vector3.zero;
            v_mesh.localScale = Vector3.one;
            VFX.Remove(v);
            v = null;
        }

        public override BHS execute(object agent) {
            float dt = Time.deltaTime;
            // The start is read live from the transform every frame, while the end is the fixed
            // dest.
            Vector3 pa = from.position;
            Vector3 pb = dest;
            Vector3 d = pb - pa;
            
            Camera cam = G.self.wcamera.camera;
            // direction vector, up vector
            Quaternion rot = Quaternion.LookRotation(d, -cam.transform.forward);
            float mag = d.magnitude;
            // The mesh's init-time bounds z is the unit length: a 6-unit ray with bounds z of 2
            // gives a z scale of 3.
            float scale_z = mag / v_size.z;
            
            v.transform.position = pa;
            v.transform.rotation = rot;

            v_tip.position = pb;
            v_tip.rotation = rot;
                        
            v_mesh.localScale = new Vector3(1, 1, scale_z);
            
            // With a positive multiplier, tiling grows with ray length: length 4 with multiplier
            // 0.5 gives vertical tiling 2. Zero or a negative value leaves the tiling untouched.
            if (conf.dist_tiling_multiplier > 0) {
                v_mat.mainTextureScale = new Vector2(1.0f, mag * conf.dist_tiling_multiplier);
            }
            
            offset_ttl -= dt;
            if (offset_ttl <= 0) {
                offset_idx++;
                offset_ttl = 0.03f;
                // Cycles through 0, 0.25, 0.5, 0.75 and 1.0 as offset_idx modulo 5 advances every
                // 0.03 s.
                float offset = ((float)(offset_idx % total_offsets)) * offset_step;
                
                v_mat.mainTextureOffset = new Vector2(0, offset);
                v_tip_mat.mainTextureOffset = new Vector2(0, offset);
            }
            // The node never finishes on its own; a parent has to stop it.
            return BHS.RUNNING;
        }

        #endregion        
    }
}
