/*
 * Stretches a ray effect with glow and ray children between two resolved transforms and re-aims it
 * every frame. Both endpoints are resolved once in init and then followed live. execute always
 * returns RUNNING, and deinit resets both child scales and removes the effect.
 */
using UnityEngine;
using System.Collections.Generic;
using bhl;

namespace game {
    public class Node_Script_MagicRay : ScriptNode<Script_MagicRay> {
        private Transform         from;
        private Transform         dest;
        private VFX             v;
        private Transform         v_glow;
        private Transform         v_ray;
        private Vector3           v_size;

        public Node_Script_MagicRay() {
        }

        #region implemented abstract members of BaseNode

        public override void init(object agent) {
            from = TargetUtils.Resolve(conf.from, agent as GameObject).transform;
            dest = TargetUtils.Resolve(conf.dest, agent as GameObject).transform;

            v = VFX.Create(conf.prefab);
            v.manual = true;

            v_glow = v.transform.GetChild("glow");
            v_ray = v.transform.GetChild("ray");
            // The glow's bounds z is the unit length for stretching both children, so both get the
            // same z scale.
            v_size = v_glow.renderer.bounds.size;
        }

        public override void deinit(object agent) {
            from = null;
            dest = null;
            v_glow.transform.localScale = Vector3.one;
            v_ray.transform.localScale = Vector3.one;
            VFX.Remove(v);
            v = null;
        }

        public override BHS execute(object agent) {
            Vector3 pa = from.position;
            Vector3 pb = dest.position;
            Vector3 d = pb - pa;
            
            Camera cam = G.self.wcamera.camera;
            // direction vector, up vector
            Quaternion rot = Quaternion.LookRotation(-d, -cam.transform.forward);
            // A scale of 1 leaves the magnitude unchanged: a distance of 5 with glow bounds z of
            // 2.5 gives scale_z 2.
            float scale = 1.0f;
            float mag = (d * scale).magnitude;
            float scale_z = mag / v_size.z;
            
            v.transform.position = pa;
            v.transform.rotation = rot;
            v_glow.transform.localScale = new Vector3(1.0f, 1.0f, scale_z);
            v_ray.transform.localScale = new Vector3(1.0f, 1.0f, scale_z);
            return BHS.RUNNING;
        }

        #endregion        
    }
}
