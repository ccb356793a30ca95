/*
 * Spawns a configured VFX prefab when the node starts and keeps a weak reference to it. execute
 * waits for the effect to finish unless it is detached, and deinit removes it if it is still
 * attached. init can move the effect into the HUD layer, anchor it to a named UI object, and apply
 * position, rotation, scale, alpha, animation and lifetime settings before calling vfx.Init.
 * execute and inspect read the effect back through the weak reference.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game {

/********** Node_Script_ShowVFX **********/
public class Node_Script_ShowVFX : ScriptNode<Script_ShowVFX> {
    public Node_Script_ShowVFX() 
    {
    }

    /// <summary>
    /// Weak reference to the spawned effect. A null pointer is read as finished by execute and
    /// skipped by deinit.
    /// </summary>
    WeakRef<VFX> wvfx = new WeakRef<VFX>(null);
    /// <summary>
    /// The prefab's own local scale, captured before the transform callback so scale settings
    /// multiply it instead of the current value.
    /// </summary>
    Vector3 orig_scale = Vector3.one;

    public override void init(object agent)
    {
        Transform tfm = agent.AsComponent<Transform>();

        VFX vfx = VFX.Create(conf.prefab);
        // keep_rotation == 1 adds a component that holds the effect's rotation.
        if(conf.keep_rotation == 1) {
            vfx.gameObject.AddComponent<KeepRotation>();
        }

        // reset hud widget orientation for controlled VFX
        bool is_managed_vfx = false;
        // The HUD position types reparent the effect under the UI top layer. HUD_REL looks for the
        // anchor under the top layer, and HUD_ABS looks under the UI root.
        if(conf.pos.type == EnumPositionType.HUD_REL || conf.pos.type == EnumPositionType.HUD_ABS) {
            is_managed_vfx = true;
            GameObject parent = null;
            if(conf.pos.type == EnumPositionType.HUD_REL) { 
                parent = UI.top_layer.gameObject.FindChild(conf.pos.sval); 
            } else if(conf.pos.type == EnumPositionType.HUD_ABS) { 
                parent = UI.root.gameObject.FindChild(conf.pos.sval); 
            }
            // Without the named anchor object, init stops here, so none of the later settings are
            // applied.
            if(parent == null) { return; }

            // The local position is saved before reparenting and restored after it, so the
            // prefab's offset survives the move.
            var orig_pos = vfx.gameObject.transform.localPosition;
            UI.ChangeParent(vfx.gameObject, UI.top_layer);
            vfx.gameObject.transform.localPosition = orig_pos;
            UI.PushForward(vfx.gameObject);
            vfx.gameObject.SetLayerRecursively(LayerMask.NameToLayer("UIGame"));
            // A non-zero offset ties the effect to the anchor's first UIWidget. The renderer's
            // sorting order is reset to 0 before that.
            if(conf.hud_widget_offset != 0) {
                if(vfx.gameObject.renderer != null) { vfx.gameObject.renderer.sortingOrder = 0; }
                vfx.SetHudWidgetOffset(parent.GetComponentInChildren<UIWidget>(), conf.hud_widget_offset);
            }
        }
        // A fixed-HUD-widget effect gets sorting order 0 and a widget offset with no widget.
        if(conf.pos.type == EnumPositionType.FIXED_HUD_WIDGET && vfx.gameObject.renderer != null) { 
            vfx.gameObject.renderer.sortingOrder = 0; 
            vfx.SetHudWidgetOffset(null, 0);
        }


        orig_scale = vfx.transform.localScale;
        // Position, rotation, scale and alpha are applied in the callback handed to vfx.Transform,
        // which passes in the transform to modify.
        vfx.Transform(
            (dst) => { 
                PosUtils.Apply(conf.pos, tfm, ref dst); 
                RotationUtils.Apply(conf.rot, tfm, ref dst);
                Vector3 new_scale = orig_scale;
                Vector3 bpscale = new Vector3(conf.scale.x, conf.scale.y, conf.scale.z);
                // scale_multiply wins when it is not 1; for example, orig (1,1,1) with multiplier
                // 2 becomes (2,2,2). Otherwise a config scale of (1,2,1) gives (1,2,1) by per-axis
                // product.
                if(conf.scale_multiply != 1) {
                    new_scale = orig_scale * conf.scale_multiply;
                } else if(Vector3.Distance(orig_scale, bpscale) > 0) {
                    new_scale = Vector3.Scale(orig_scale, bpscale);
                }
                // localScale is written only when the result differs from orig_scale.
                if(Vector3.Distance(orig_scale, new_scale) > 0) {
                    dst.localScale = new_scale;
                }
                // An alpha of -1 leaves transparency untouched. Any other value is written to
                // sprite colors, the _Alpha material property and the alpha of _TintColor.
                if(conf.alpha != -1) {
                    dst.ForeachComponentR<Renderer>(c => {
                        if(c is SpriteRenderer) {
                            var sp = c as SpriteRenderer;
                            sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, conf.alpha);
                        }
                    });
                    dst.gameObject.MatSetProperty("_Alpha", conf.alpha);
                    dst.gameObject.ForeachMaterialWithProperty("_TintColor", m => {
                        Color c = m.GetColor("_TintColor");
                        m.SetColor("_TintColor", new Color(c.r, c.g, c.b, conf.alpha));
                    });
                }
            } 
        );

        var tween = vfx.GetComponent<UITweener>();
        if(tween != null) {
            // Any UITweener on the effect is sampled at its start, so it begins from its first
            // frame.
            tween.Sample(0, false);
        }

        // The CheckIso call is skipped for HUD-managed and fixed-HUD-widget effects.
        if(!is_managed_vfx && conf.pos.type != EnumPositionType.FIXED_HUD_WIDGET) {
            vfx.CheckIso();
        }

        vfx.billboard = conf.billboard == 1;
        vfx.ttl = conf.ttl;
        vfx.emit_ttl = conf.emit_ttl;
        vfx.manual = conf.manual == 1;
        // A tag of 0 leaves the effect's tag unset, so tag lookups elsewhere will not find it.
        if(conf.tag != 0) { vfx.ntag = (int)conf.tag; }

        if(conf.anim_param.Length > 0) {
            vfx.anim.SetFloat(conf.anim_param, conf.anim_value);
        }

        if(conf.anim_layer.Length > 0) {
            // The layer weight is set on the layer index returned for the configured layer name.
            int layer_idx = vfx.anim.GetLayerIdx(conf.anim_layer);
            vfx.anim.SetLayerWeight(layer_idx, conf.anim_layer_weight);
        }

        vfx.Init();

        // The reference is stored only after vfx.Init has run.
        wvfx.ptr = vfx;
    }

    public override void deinit(object agent)
    {
        // Detached effects are left alive when the node ends. Attached ones are removed.
        if(conf.detached == 0) { 
            var vfx = wvfx.ptr;
            if(vfx != null) { VFX.Remove(wvfx.ptr); }
        }
    }

    public override bhl.BHS execute(object agent) 
    {
        // A detached node succeeds immediately. An attached one stays RUNNING until the effect is
        // gone or reports done.
        if(conf.detached == 0) { 
            var vfx = wvfx.ptr;
            return ((vfx == null) || vfx.IsDone()) ? bhl.BHS.SUCCESS : bhl.BHS.RUNNING;
        }
        return bhl.BHS.SUCCESS;
    }

    public override string inspect(object agent)
    {
        var vfx = wvfx.ptr;
        // While the effect exists, inspect lists its ttl, the configured and original scales, and
        // the live scale. Without it, only the prefab name is shown.
        if(vfx != null) { return conf.prefab + " (ttl:" + vfx.ttl + ", " 
                                  + "scale mult:" + conf.scale_multiply 
                                  + ", scale:(" + conf.scale.x + "," + conf.scale.y + "," + conf.scale.z + ")" 
                                  + ", orig scale:" + orig_scale + ", current scale:" + vfx.transform.localScale 
                                  + ")"; }
        return conf.prefab;
    }
}

}
