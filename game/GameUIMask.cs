/*
 * Drives a UITexture through a material built from the Game/Masked shader. When both textures are
 * set and either one has changed, CheckMaterial builds a new material holding the main and mask
 * textures. Each frame, Update reruns that check and then copies offset_x, offset_y and color into
 * both materials of the widget's draw call. Because it runs in edit mode, inspector changes appear
 * without entering play mode.
 */
using UnityEngine;

namespace game
{
    [RequireComponent(typeof(UITexture))]
    [ExecuteInEditMode]
    [AddComponentMenu("Game/Mask")]
    public class GameUIMask : MonoBehaviour
    {
        public Texture main_texture;
        public Texture mask_texture;
        public Color color = Color.white;

        Texture curr_main_texture;
        Texture curr_mask_texture;
        UITexture ui_texture;
        Material dyn_material;

        [Range(-1, 1)]
        public float offset_x = 0;

        [Range(-1, 1)]
        public float offset_y = 0;

        void Start()
        {
            CheckMaterial();
        }

        void CheckMaterial()
        {
            if (main_texture != null && mask_texture != null)
            {
                // A material is rebuilt only when a texture reference has changed, so the
                // per-frame check does not make a new material every frame.
                if (curr_main_texture != main_texture || curr_mask_texture != mask_texture)
                {
                    ui_texture = this.GetComponent<UITexture>();
                    var shader = Shader.Find("Game/Masked");
                    // If the shader is not found and no material was built earlier, the textures
                    // stay unrecorded and the check below clears ui_texture.
                    if (shader != null)
                    {
                        ui_texture.material = new Material(shader);

                        ui_texture.material.SetTexture("_MainTex", main_texture);
                        ui_texture.material.SetTexture("_AlphaTex", mask_texture);
                        // The offsets start at zero here; Update writes the real values once a
                        // draw call exists.
                        ui_texture.material.SetFloat("_OffsetY", 0);
                        ui_texture.material.SetFloat("_OffsetX", 0);
                        ui_texture.material.SetColor("_Color", color);

                        curr_main_texture = main_texture;
                        curr_mask_texture = mask_texture;
                    }
                }
            }

            if (curr_main_texture == null || curr_mask_texture == null)
            {
                ui_texture = null;
            }
        }

        public void SetOffsetX(float offset)
        {
            offset_x = offset;
        }

        public void SetOffsetY(float offset)
        {
            offset_y = offset;
        }

        void Update()
        {
            CheckMaterial();

            // Values are applied only once the widget has a draw call with both a base and a
            // dynamic material; until then each frame just returns.
            if (ui_texture == null || ui_texture.drawCall == null ||
                ui_texture.drawCall.baseMaterial == null || ui_texture.drawCall.dynamicMaterial == null)
            {
                return;
            }

            ApplyValues(ui_texture.drawCall.baseMaterial);
            ApplyValues(ui_texture.drawCall.dynamicMaterial);
        }

        void ApplyValues(Material mat)
        {
            mat.SetFloat("_OffsetX", offset_x);
            mat.SetFloat("_OffsetY", offset_y);
            mat.SetColor("_Color", color);
        }
    }
}
