/*
 * Merges the enabled skinned meshes under this object into one skinned mesh per main texture name.
 * Rebuild collects the distinct texture names, hides the combined children, then calls
 * CombineMeshForTexture once per name. That method counts the matching parts, remaps each part's
 * bone indices onto the bone order of the main_body renderer by bone name, merges the parts into a
 * combined child and hides them. The main_body renderer and its bone-name map are looked up once
 * and kept for later rebuilds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class CharacterCombiner : MonoBehaviour
    {
        /// <summary>
        /// Initial size of the bone index remap table; it grows for a part with more bones.
        /// </summary>
        const uint MAX_BONES = 50;
        /// <summary>
        /// Number of combined children searched (combined0 and combined1), so at most this many
        /// texture names can each get a combined mesh.
        /// </summary>
        const uint MAX_TEXTURES = 2;
        /// <summary>
        /// Set by Rebuild so that Start does not rebuild a character that has already been
        /// combined.
        /// </summary>
        private bool is_builded;
        /// <summary>
        /// Renderer of the main_body child; its bones and bindposes become those of every combined
        /// mesh.
        /// </summary>
        private SkinnedMeshRenderer main_body_smr;
        // smr = SkinnedMeshRenderer

        void Start()
        {
            if (!is_builded)
            {
                Rebuild();
            }
        }

        GameObject GetCombinedGameObject(int index)
        {
            GameObject new_go = Extensions.GetChild(this.gameObject, "combined" + index);
            return new_go;
        }

        /// <summary>
        /// Skips renderers that are outputs themselves, either on an object carrying a
        /// CharacterCombiner or on one whose name starts with combined, so earlier results are not
        /// folded back in.
        /// </summary>
        bool IsCombinedSMR(SkinnedMeshRenderer smr)
        {
            return smr.gameObject.GetComponent<CharacterCombiner>() != null ||
                smr.gameObject.transform.name.StartsWith("combined");
        }

        public void Rebuild()
        {
            // A disabled combiner returns before doing anything, leaving is_builded false.
            if (!this.enabled) return;
            int weights_count = 0;
            int meshes_count = 0;
            HashSet<string> textures = new HashSet<string>();
            this.gameObject.ForeachComponentR<SkinnedMeshRenderer>((Component c) =>
            {
                SkinnedMeshRenderer smr = c as SkinnedMeshRenderer;
                if (smr.enabled == false) return;
                if (IsCombinedSMR(smr)) return;

                // Parts are grouped by main texture name, and the set keeps each name once, so
                // parts sharing a name share one combined mesh.
                textures.Add(smr.material.mainTexture.name);
                meshes_count++;
                weights_count += smr.sharedMesh.boneWeights.Length;
            });

            // Every combined child is hidden first; each texture then reactivates one, so a child
            // whose texture no longer appears stays hidden.
            for (int i = 0; i < MAX_TEXTURES; ++i)
            {
                var new_go = GetCombinedGameObject(i);
                new_go.SetActive(false);
            }

            foreach (var texture in textures)
            {
                CombineMeshForTexture(texture);
            }

            is_builded = true;
        }

        public void CombineMeshForTexture(string texture)
        {
            int weights_count = 0;
            int meshes_count = 0;

            SkinnedMeshRenderer first_smr = null;

            // main_body is looked up only once, and the name map is filled only while empty, so it
            // keeps the bone order from the first build.
            if (main_body_smr == null)
            {
                main_body_smr = this.gameObject.GetChild("main_body").GetComponent<SkinnedMeshRenderer>();

                //strat store names mapping
                if (names_to_index.Count == 0)
                {
                    for (int i = 0; i < main_body_smr.bones.Length; ++i)
                    {
                        Transform tr = main_body_smr.bones[i];
                        names_to_index[tr.name] = i;
                    }
                }
            }
            //end store names mapping

            this.gameObject.ForeachComponentR<SkinnedMeshRenderer>((Component c) =>
            {
                SkinnedMeshRenderer smr = c as SkinnedMeshRenderer;
                if (smr.enabled == false) return;
                if (IsCombinedSMR(smr)) return;

                if (smr.material.mainTexture.name != texture) return;

                if (first_smr == null)
                {
                    first_smr = smr;
                }

                // The first pass only counts the parts and their bone weights, to size the arrays
                // used by the second pass.
                meshes_count++;
                weights_count += smr.sharedMesh.boneWeights.Length;
            });

            CombineInstance[] combine_instances = new CombineInstance[meshes_count];

            BoneWeight[] bone_weights = new BoneWeight[weights_count];
            int weight_index = 0;
            int mesh_index = 0;

            // The second pass skips exactly the parts the first pass skipped, so it fills both
            // arrays to the counted sizes, appending each part's weights in the same order as its
            // CombineInstance.
            this.gameObject.ForeachComponentR<SkinnedMeshRenderer>((Component c) =>
            {
                SkinnedMeshRenderer smr = c as SkinnedMeshRenderer;
                if (smr.enabled == false) return;
                if (IsCombinedSMR(smr)) return;

                if (smr.material.mainTexture.name != texture) return;

                //strat update bone indexes
                if (index_to_index.Length < smr.bones.Length)
                {
                    index_to_index = new int[smr.bones.Length];
                }
                for (int i = 0; i < smr.bones.Length; ++i)
                {
                    Transform tr = smr.bones[i];
                    // Each bone of a part must exist by name in main_body's bones, or this lookup
                    // throws. Example: if the part's bone 3 has the name of main_body's bone 17,
                    // index_to_index[3] is 17, and a weight with boneIndex0 = 3 becomes 17.
                    index_to_index[i] = names_to_index[tr.name];
                }

                foreach (var bw in smr.sharedMesh.boneWeights)
                {
                    BoneWeight weight = bw;
                    weight.boneIndex0 = index_to_index[weight.boneIndex0];
                    weight.boneIndex1 = index_to_index[weight.boneIndex1];
                    weight.boneIndex2 = index_to_index[weight.boneIndex2];
                    weight.boneIndex3 = index_to_index[weight.boneIndex3];
                    bone_weights[weight_index] = weight;

                    weight_index++;
                }
                //end update bone indexes

                combine_instances[mesh_index] = new CombineInstance
                {
                    mesh = smr.sharedMesh
                };

                mesh_index++;

                // Once copied, the source part is deactivated.
                smr.gameObject.SetActive(false);
            });

            //map
            SkinnedMeshRenderer combined_smr = FindCombinedSMR(texture);
            // Reuses a combined child that already carries this texture; otherwise the first child
            // without a renderer, or still hidden, takes it.
            if (combined_smr == null)
            {
                // A newly claimed child gets the first matching part's material, four-bone
                // skinning and main_body's bones, which the remapped indices point into.
                combined_smr = AddCombinedSMR();

                if (combined_smr.sharedMesh == null)
                {
                    combined_smr.sharedMesh = new Mesh();
                }

                combined_smr.quality = SkinQuality.Bone4;
                combined_smr.material = first_smr.material;
                // Очищаем MaterialCache для this.gameObject
                this.gameObject.ClearMaterialCache();

                combined_smr.bones = main_body_smr.bones;
            }

            // mergeSubMeshes true folds all parts into one submesh; useMatrices false ignores the
            // unset transforms of the CombineInstances.
            combined_smr.sharedMesh.CombineMeshes(combine_instances, true, false);
            // Bindposes come from main_body because every remapped index refers to its bones
            // array; bounds are recomputed for the merged vertices.
            combined_smr.sharedMesh.bindposes = main_body_smr.sharedMesh.bindposes;
            combined_smr.sharedMesh.boneWeights = bone_weights;
            combined_smr.sharedMesh.RecalculateBounds();
        }

        /// <summary>
        /// Searches the combined children for a renderer whose material's main texture has this
        /// name, and reactivates the one it finds.
        /// </summary>
        SkinnedMeshRenderer FindCombinedSMR(string texture)
        {
            for (int i = 0; i < MAX_TEXTURES; ++i)
            {
                GameObject comb_go = Extensions.GetChild(this.gameObject, "combined" + i);
                if (comb_go != null)
                {
                    SkinnedMeshRenderer comb_smr = comb_go.GetComponent<SkinnedMeshRenderer>();
                    if (comb_smr != null)
                    {
                        if (comb_smr.material != null)
                        {
                            if (comb_smr.material.mainTexture.name == texture)
                            {
                                comb_go.SetActive(true);
                                return comb_smr;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Claims a combined child: one without a renderer gets a new SkinnedMeshRenderer, while a
        /// hidden one is reused along with its existing renderer and mesh.
        /// </summary>
        SkinnedMeshRenderer AddCombinedSMR()
        {
            for (int i = 0; i < MAX_TEXTURES; ++i)
            {
                var comb_go = Extensions.GetChild(this.gameObject, "combined" + i);
                if (comb_go != null)
                {
                    var comb_smr = comb_go.GetComponent<SkinnedMeshRenderer>();
                    if (comb_smr == null)
                    {
                        comb_go.SetActive(true);
                        return comb_go.AddComponent<SkinnedMeshRenderer>();
                    }
                    // A child still hidden has not been claimed in this rebuild, so it can take this
                    // texture.
                    if (!comb_go.activeSelf)
                    {
                        comb_go.SetActive(true);
                        return comb_smr;
                    }
                }
            }

            // Returns null when every combined child is already claimed in this rebuild; the
            // caller does not check for this.
            return null;
        }

        /// <summary>
        /// Maps each bone name to its index in main_body's bones; it is filled once and used by
        /// every later rebuild.
        /// </summary>
        Dictionary<string, int> names_to_index = new Dictionary<string, int>();
        /// <summary>
        /// Maps a part's bone index to a main_body bone index, and is rewritten for each part.
        /// </summary>
        int[] index_to_index = new int[MAX_BONES];
    }
}
