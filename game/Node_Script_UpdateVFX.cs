/*
 * Finds an existing VFX by tag and, in one pass, updates the VFX itself or a named child. It can
 * change position, emission rate, facing direction, animation trigger, alpha, scale and active
 * state. Each setting uses -1 or an empty value to mean "leave unchanged". The node always
 * succeeds, including when no effect has the tag.
 */
using UnityEngine;

namespace game {
/********** Node_Script_UpdateVFX **********/
public class Node_Script_UpdateVFX : ScriptNode<Script_UpdateVFX> {
    public Node_Script_UpdateVFX() 
    {
    }

    /// <summary>
    /// Remembers the last updated effect, which inspect uses.
    /// </summary>
    WeakRef<VFX> wvfx = new WeakRef<VFX>(null);
    Vector3 orig_scale = Vector3.one;

    public override bhl.BHS execute(object agent) 
    {
        VFX vfx = VFX.FindByTag((int)conf.tag);
        // A missing effect is not an error. There is simply nothing to update.
        if(vfx == null) { return bhl.BHS.SUCCESS; }
        wvfx.ptr = vfx;
        Transform tfm = agent.AsComponent<Transform>();
        Transform vfx_tfm = conf.child.Length > 0 ? vfx.transform.GetChild(conf.child) : vfx.transform;

        // The position before the update is kept so smoothing can start from it.
        var start_vfx_pos = vfx_tfm.position;
        Vector3 goal = Vector3.zero;
        // The configured position is written to the transform here, so smoothing below blends from
        // the old position toward this one.
        PosUtils.Apply(conf.pos, tfm, ref vfx_tfm);

        // An emission rate of -1 leaves any ParticleSystem untouched.
        if(conf.emission_rate != -1) {
            var ps = vfx_tfm.GetComponent<ParticleSystem>();
            if(ps != null) { ps.emissionRate = conf.emission_rate; }
        }

        // A look-at type of -1 disables facing. Otherwise the target point is resolved into goal
        // and the effect turns toward it.
        if((int)conf.look_at_pos.type != -1) {
            PosUtils.Apply(conf.look_at_pos, tfm, ref goal);
            var look_rot = Quaternion.LookRotation(goal - vfx_tfm.position);
            vfx_tfm.rotation = look_rot;
        }

        if(conf.pos_smooth_damp == 1) {
            var curr_vfx_pos = vfx_tfm.position;
            // The velocity starts at zero on every call. Each update therefore takes one damped
            // step, with smooth time 0.1, from the old position toward the new one.
            Vector3 currentVelocity = Vector3.zero;
            vfx_tfm.position = Vector3.SmoothDamp(start_vfx_pos, curr_vfx_pos, ref currentVelocity, 0.1f);
        }

        if(conf.anim_trigger.Length > 0) {
            var anim = vfx_tfm.GetComponent<Animator>();
            anim.SetTrigger(conf.anim_trigger);
        }

        if(conf.alpha != -1) {
            // As when the effect was spawned, alpha goes to sprite colors, the _Alpha material
            // property and the alpha of _TintColor.
            vfx_tfm.ForeachComponentR<Renderer>(c => {
                if(c is SpriteRenderer) {
                    var sp = c as SpriteRenderer;
                    sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, conf.alpha);
                }
            });
            vfx_tfm.gameObject.MatSetProperty("_Alpha", conf.alpha);
            vfx_tfm.gameObject.ForeachMaterialWithProperty("_TintColor", m => {
                Color c = m.GetColor("_TintColor");
                m.SetColor("_TintColor", new Color(c.r, c.g, c.b, conf.alpha));
            });
        }

        // The current scale is recorded for inspect only. The new scale is computed from (1,1,1),
        // not from it.
        orig_scale = vfx_tfm.localScale;
        Vector3 new_scale = Vector3.one;
        Vector3 char_scale = Vector3.one;
        Vector3 bpscale = new Vector3(conf.scale.x, conf.scale.y, conf.scale.z);
        // A multiplier of 3 sets (3,3,3) whatever the present scale. With multiplier 1 and config
        // scale (1,1,1), no scale is written.
        if(conf.scale_multiply != 1) {
            new_scale = char_scale * conf.scale_multiply;
        } else if(Vector3.Distance(char_scale, bpscale) > 0) {
            new_scale = Vector3.Scale(char_scale, bpscale);
        }
        if(Vector3.Distance(char_scale, new_scale) > 0) {
            vfx_tfm.localScale = new_scale;
        }

        // enable == -1 leaves active state alone. Any other value is converted with Yes().
        if(conf.enable != -1) {
            vfx_tfm.gameObject.SetActive(conf.enable.Yes());
        }

        return bhl.BHS.SUCCESS;
    }

    public override string inspect(object agent)
    {
        var vfx = wvfx.ptr;
        if(vfx != null) { return "(scale mult:" + conf.scale_multiply 
                                  + ", scale:(" + conf.scale.x + "," + conf.scale.y + "," + conf.scale.z + ")" 
                                  + ", orig scale:" + orig_scale + "), current scale:" + vfx.transform.localScale 
                                  + ")"; }
        return string.Empty;
    }
}

}
