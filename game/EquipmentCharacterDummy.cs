/*
 * Turns an existing Character into a figure shown inside the UI at a given spot, and later undoes
 * that. Make builds the dummy, which enlarges the controller, shrinks the character, attaches a
 * Mannequin bound to the UI camera and takes it out of combat, then pushes it onto a shared stack
 * and hides the previous top. RefreshMesh moves rendering to the UI layers, flattens the children
 * and ties every renderer to the widget's render queue. LateUpdate keeps only the top dummy
 * visible and snapped to its spot, and Destroy restores the saved values and pops the stack, so
 * dummies pair with Make in last-in first-out order.
 */
using System;
using System.Collections.Generic;

namespace game
{
    // turn the character object into a UI dummy, putting all of its
    // child transforms at the same place and setting the scales to 1
    public class EquipmentCharacterDummy
    {
        UnityEngine.Transform character_spot;
        float orig_controller_radius;
        float orig_controller_height;
        UnityEngine.Vector3 orig_local_scale;
        UIWidget layer_widget;
        public Character character { get; private set; }
        /// <summary>
        /// Parallel lists: the same index holds one child's name, scale and position, captured
        /// before RefreshMesh reset them.
        /// </summary>
        List<string> prev_name = new List<string>();
        List<UnityEngine.Vector3> prev_scale = new List<UnityEngine.Vector3>();
        List<UnityEngine.Vector3> prev_pos = new List<UnityEngine.Vector3>();

        /// <summary>
        /// Private, so every instance is created through Make and therefore ends up on the stack.
        /// </summary>
        EquipmentCharacterDummy(Character character, UnityEngine.Transform character_spot, UIWidget rendering_layer_widget)
        {
            layer_widget = rendering_layer_widget;
            this.character_spot = character_spot;
            this.character = character;
            character_spot.gameObject.SetActive(true);
            character.combat.Unregister();
            character.party = EnumParty.FRIEND;
            character.ai.state = EnumScriptState.NOT_READY;
            character.transform.position = character_spot.transform.position;
            // Original radius, height and scale are kept so Destroy can put them back.
            orig_controller_radius = character.controller.radius;
            character.controller.radius *= 1.1f;
            orig_controller_height = character.controller.height;
            character.controller.height = 2.8f;
            orig_local_scale = character.transform.localScale;
            character.transform.localScale = 0.35f * UnityEngine.Vector3.one;
            var m = character.gameObject.AddComponent<Mannequin>();
            m.cam = UI.camera;
            character.SetLighting(false);
        }

        /// <summary>
        /// Shared by all dummies; only the top entry is meant to be visible.
        /// </summary>
        static Stack<EquipmentCharacterDummy> stack = new Stack<EquipmentCharacterDummy>();

        public static EquipmentCharacterDummy Make(Character character, UnityEngine.Transform character_spot, UIWidget rendering_layer_widget)
        {
            var res = new EquipmentCharacterDummy(character, character_spot, rendering_layer_widget);
            if (stack.Count > 0)
            {
                // LateUpdate also hides non-top dummies, but this hides the old one before that
                // runs.
                stack.Peek().character.gameObject.SetActive(false);
            }
            stack.Push(res);
            return res;
        }

        public void FixZ()
        {
            var pos = character.transform.localPosition;
            // Only z is replaced; x and y stay where the spot put them.
            pos.z = UI.GetMeshRendererZ();
            character.transform.localPosition = pos;
        }

        public void RefreshMesh()
        {
            var cc = character.gameObject.GetComponent<CharacterCombiner>();
            if (cc != null)
            {
                cc.Rebuild();
            }
            character.gameObject.SetLayerRecursively(UnityEngine.LayerMask.NameToLayer("UIGame"));
            // Set after the recursive call, so only the root ends up on CUSTOM_LAYER while its
            // children stay on UIGame.
            character.gameObject.layer = G.CUSTOM_LAYER;
            FixZ();
            // Only the first call records children, so later calls cannot overwrite the true
            // originals with the already reset values.
            bool first = prev_scale.Count == 0;
            // remember the local positions and scales for all 
            // the subobjects and reset that.
            for (int i = 0; i < character.transform.childCount; i++)
            {
                var child = character.transform.GetChild(i);
                if (first)
                {
                    prev_scale.Add(child.localScale);
                    prev_pos.Add(child.localPosition);
                    prev_name.Add(child.gameObject.name);
                }
                child.localScale = UnityEngine.Vector3.one;
                child.localPosition = UnityEngine.Vector3.zero;
            }

            // AddComponentOnce lets repeated refreshes reuse the existing WidgetRenderQueue
            // instead of stacking new ones.
            character.gameObject.ForeachComponentR<UnityEngine.Renderer>(c =>
            {
                var rq = c.gameObject.AddComponentOnce<WidgetRenderQueue>();
                rq.enabled = true;
                rq.target = layer_widget;
                rq.offset = 2;
            });
            character.gameObject.ForeachComponentR<Iso>(c =>
            {
                (c as Iso).enabled = false;
            });

        }

        public void LateUpdate()
        {
            character.gameObject.layer = G.CUSTOM_LAYER;
            bool v = character_spot.gameObject.activeInHierarchy;
            // With a single dummy, visibility follows the spot alone; with several, only the top
            // is shown.
            if (stack.Count > 1)
            {
                v = v && (stack.Peek() == this);
            }
            character.gameObject.SetActive(v);
            var pos = character.transform.position;
            // Only y is compared; any mismatch re-snaps the whole position and then reapplies the
            // UI z.
            if (pos.y != character_spot.transform.position.y)
            {
                character.transform.position = character_spot.transform.position;
                FixZ();
            }
        }

        public void Destroy()
        {
            character.gameObject.SetLayerRecursively(G.DEFAULT_LAYER);
            character.controller.height = orig_controller_height;
            character.controller.radius = orig_controller_radius;
            character.transform.localScale = orig_local_scale;
            var m = character.GetComponent<Mannequin>();
            UnityEngine.GameObject.Destroy(m);
            character.gameObject.ForeachComponentR<WidgetRenderQueue>(c =>
            {
                (c as WidgetRenderQueue).enabled = false;
            });

            // Children are found again by their saved name; a name with no match is skipped.
            for (int i = 0; i < prev_name.Count; i++)
            {
                var child = character.transform.FindChild(prev_name[i]);
                if (child != null)
                {
                    child.localScale = prev_scale[i];
                    child.localPosition = prev_pos[i];
                    if (prev_name[i].Equals("light_object"))
                    {
                        // Every other child keeps the DEFAULT_LAYER set at the start of Destroy.
                        child.gameObject.layer = G.CUSTOM_LAYER;
                    }
                }

            }
            // Pops the top entry whichever instance this is.
            stack.Pop();
        }
    }
}
