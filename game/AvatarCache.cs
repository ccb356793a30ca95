/*
 * Produces portrait textures for FriendInfo profiles. AvatarCache.Request starts a coroutine that
 * first learns the social relation, waiting for the social service and a friends request if the
 * relation is still undefined. Social friends get their network picture, downloaded once per
 * soc_id and kept in soc_cache. Everyone else gets a portrait that AvatarRenderer draws from their
 * equipment, kept in dyn_cache and reused for any later profile with matching taken equipment
 * prefabs. AvatarRenderer holds one dummy Character and one camera, created on first use and
 * reused for every render.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace game
{
    /// <summary>
    /// Draws a Character into a 128x128 texture using static state that lasts across calls, so
    /// renders happen one at a time on the same dummy.
    /// </summary>
    static class AvatarRenderer
    {
        private static GameObject avatar_cam_go;
        private static Camera avatar_cam;
        /// <summary>
        /// Created by MakeDummy on the first Render and never replaced; GetCamera reads it, so the
        /// camera can only be built after the dummy exists.
        /// </summary>
        private static Character dummy;

        /// <summary>
        /// Builds the camera once and returns the cached one afterwards. It is parented to the
        /// dummy's Main_Neck bone, so the small offset, the 170 degree turn and the orthographic
        /// size of 0.3 frame the head wherever the dummy stands. Render calls MakeDummy before
        /// this, which keeps the dummy non-null here.
        /// </summary>
        private static Camera GetCamera()
        {
            if (avatar_cam != null)
                return avatar_cam;
            GameObject go_head = dummy.gameObject.FindChildRecursive("Main_Neck");
            avatar_cam_go = new GameObject("avatar_camera");
            avatar_cam = avatar_cam_go.AddComponent<Camera>();
            // Starts from the UI camera's settings; the lines below then override what the
            // portrait needs.
            avatar_cam.CopyFrom(UI.camera);
            avatar_cam.transform.parent = go_head.transform;
            avatar_cam.clearFlags = CameraClearFlags.Color; // any other option force alpha to 1
            avatar_cam.backgroundColor = Color.clear;
            avatar_cam.depth = 0;
            // Sees only the custom layer, which Render moves the dummy onto, so nothing else in
            // the scene gets into the picture.
            avatar_cam.cullingMask = G.CUSTOM_LAYER_MASK;
            avatar_cam.transform.localPosition = new Vector3(0, 0.1f, 0);
            avatar_cam.transform.localScale = Vector3.one;
            avatar_cam.transform.localRotation = Quaternion.Euler(0, 170, 0);
            // Matches the square render texture Render creates.
            avatar_cam.aspect = 1;
            avatar_cam.orthographicSize = 0.3f;
            return avatar_cam;
        }

        /// <summary>
        /// Jumps to the start of the state on any layer (-1) and advances the animator by one
        /// second at once, so the pose is already applied when the camera renders in the same
        /// frame.
        /// </summary>
        private static void PlayAnim(Animator a, string anim)
        {
            a.Play(anim, -1, 0);
            a.Update(1);
        }

        /// <summary>
        /// Chooses the idle pose from the item in the weapon slot: no slot, a non-weapon item or a
        /// melee weapon gives idle, ranged gives bow_idle, magic gives staff_idle. Any other
        /// animation type leaves the animator untouched, as does a dummy without an Animator.
        /// </summary>
        private static void ForceDummyAnimation()
        {
            var anim = dummy.gameObject.GetComponent<Animator>();
            if (anim == null) return;

            var eslot = dummy.equipment.GetWeaponSlot();
            if (eslot == null) {
                PlayAnim(anim, "idle");
                return;
            }
            var weapon = eslot.item.proto as ProtoWeapon;
            if (weapon == null || weapon.animation_weapon == (uint)EnumWeaponType.MELEE) {
                PlayAnim(anim, "idle");
                return;
            }
            if (weapon.animation_weapon == (uint)EnumWeaponType.RANGED) {
                PlayAnim(anim, "bow_idle");
                return;
            }
            if (weapon.animation_weapon == (uint)EnumWeaponType.MAGIC) {
                PlayAnim(anim, "staff_idle");
                return;
            }
        }

        /// <summary>
        /// Creates the portrait dummy at XP level 1, places it at -500 on every axis away from the
        /// playing area, turns on asset loading for its equipment so loaded items get their models,
        /// and puts it to sleep until Render wakes it.
        /// </summary>
        private static void MakeDummy()
        {
            var proto_unit = G.conf.Get<ProtoUnit>("@unit/character");
            dummy = Entity.New<Character>(proto_unit.prefab);
            dummy.InitDummy(proto_unit);
            dummy.combat.SetXpLevel(1);

            dummy.gameObject.name = "dynamic_avatar_dummy";
            dummy.transform.localPosition = -500 * Vector3.one;
            dummy.transform.localScale = Vector3.one;
            dummy.equipment.auto_load_assets = true;
            dummy.Sleep();
        }

        /// <summary>
        /// Dresses the dummy in f.eq_items, runs one AI update and forces an idle pose, moves it to
        /// the custom layer and renders it into a temporary render texture, then copies the pixels
        /// into a new Texture2D returned to the caller. Equipment must be loaded before the
        /// animation is chosen, because ForceDummyAnimation reads the weapon slot.
        /// </summary>
        public static Texture2D Render(FriendInfo f)
        {
            if (dummy == null)
                MakeDummy();
            dummy.Wakeup();
            dummy.equipment.Load(f.eq_items);
            dummy.ai.state = EnumScriptState.IDLE;
            dummy.ai.Update();
            ForceDummyAnimation();
            dummy.gameObject.SetLayerRecursively(G.CUSTOM_LAYER);
            dummy.LateUpdate();
            dummy.equipment.LateUpdate();

            int size = 128;
            RenderTexture dyn_render = RenderTexture.GetTemporary(size, size, 24);
            Camera cam = GetCamera();
            cam.gameObject.SetActive(true);
            cam.targetTexture = dyn_render;
            // The camera renders once before the CharacterCombiner rebuild and once after; the
            // pixels read back below are those of the second render.
            cam.Render();
            var cha_comb = dummy.gameObject.GetComponent<CharacterCombiner>();
            if (cha_comb != null)
                cha_comb.Rebuild();
            cam.Render();
            dummy.Sleep();
            // Wakeup put the portrait's dummy in the combat's list; asleep it is no one's target.
            dummy.combat.Unregister();

            // ReadPixels copies from the active render texture, so the active one is swapped in
            // for the copy and the previous one restored before the temporary texture is released.
            RenderTexture old = RenderTexture.active;
            RenderTexture.active = dyn_render;
            Texture2D result = new Texture2D(size, size, TextureFormat.ARGB32, false);
            result.ReadPixels(new Rect(0, 0, size, size), 0, 0);
            result.Apply();
            RenderTexture.active = old;
            cam.targetTexture = null;
            RenderTexture.ReleaseTemporary(dyn_render);
            return result;
        }
    }

    static class AvatarCache
    {
        /// <summary>
        /// Downloaded pictures keyed by soc_id; nothing here removes entries, and a later download
        /// for the same id overwrites its entry.
        /// </summary>
        private static Dictionary<string, Texture2D> soc_cache = new Dictionary<string, Texture2D>();

        public delegate void RequestCb(Texture2D loaded_texture);

        /// <summary>
        /// A rendered portrait together with the equipment prefabs it was drawn with; the prefab
        /// list is the key SuitsFor matches against. The render happens in the constructor.
        /// </summary>
        private class DynAvatar
        {
            public DynAvatar(FriendInfo f)
            {
                equip_prefabs = new List<string>();
                for (int i = 0; i < f.eq_items.Count; ++i)
                {
                    DataItem di = f.eq_items[i];
                    string prefab = GetPrefab(ref di);
                    if (prefab != null) equip_prefabs.Add(prefab);
                }
                tex = AvatarRenderer.Render(f);
            }

            List<string> equip_prefabs;
            public Texture2D tex { get; private set; }

            /// <summary>
            /// Only items in ITEMS_TAKEN whose proto is found and has a non-empty equipment_prefab
            /// count; every other item gives null and plays no part in matching.
            /// </summary>
            private static string GetPrefab(ref DataItem di)
            {
                if (di.list != (uint)EnumItemList.ITEMS_TAKEN) return null;
                var proto = G.conf.Find<ProtoItem>(di.proto_id);
                if (proto == null || string.IsNullOrEmpty(proto.equipment_prefab)) return null;
                return proto.equipment_prefab;
            }

            /// <summary>
            /// Each qualifying prefab of f must be in this avatar's list and the number found must
            /// equal the list's length. Example: cached [A, B] suits f with [B, A], since order is
            /// ignored; f with only [A] fails because 1 differs from 2.
            /// </summary>
            public bool SuitsFor(FriendInfo f)
            {
                int found = 0;
                for (int i = 0; i < f.eq_items.Count; ++i)
                {
                    DataItem di = f.eq_items[i];
                    string prefab = GetPrefab(ref di);
                    if (prefab != null)
                    {
                        ++found;
                        if (!equip_prefabs.Contains(prefab)) return false;
                    }
                }
                return found == equip_prefabs.Count;
            }
        }

        /// <summary>
        /// Searched in insertion order; the first suitable entry wins.
        /// </summary>
        private static List<DynAvatar> dyn_cache = new List<DynAvatar>();

        /// <summary>
        /// Unity runs a coroutine up to its first yield inside StartCoroutine, so when the relation
        /// is already known on_complete can run before Request returns.
        /// </summary>
        public static void Request(FriendInfo finfo, RequestCb on_complete) {
            G.self.StartCoroutine(ResolveAvatar(finfo, on_complete));
        }

        /// <summary>
        /// Social friends get their network picture; any other relation, including one still
        /// undefined after the friends request, gets a rendered portrait.
        /// </summary>
        private static void ResolveAvatarWhenApiReady(FriendInfo finfo, RequestCb on_complete)
        {
            FriendsAPI.SocRelation soc_relation = FriendsAPI.SocRelate(finfo.soc_id);
            if (soc_relation == FriendsAPI.SocRelation.SOC_FRIEND) {
                RetrieveSocAvatar(finfo.soc_id, on_complete);
            }
            else {
                RetrieveDynAvatar(finfo, on_complete);
            }
        }

        /// <summary>
        /// A known relation resolves at once. Otherwise it checks once per frame until the social
        /// service is ready, then waits for FriendsAPI.RequestFriends and resolves in its callback
        /// whatever the error count.
        /// </summary>
        private static IEnumerator ResolveAvatar(FriendInfo finfo, RequestCb on_complete)
        {
            FriendsAPI.SocRelation soc_relation = FriendsAPI.SocRelate(finfo.soc_id);
            if (soc_relation != FriendsAPI.SocRelation.SOC_UNDEFINED) {
                ResolveAvatarWhenApiReady(finfo, on_complete);
                yield break;
            }
            while (!G.self.socnet.IsSocServiceReady())
            {
                yield return null;
            }
            yield return G.self.StartCoroutine(FriendsAPI.RequestFriends(delegate(List<FriendInfo> list, int errors)
            {
                ResolveAvatarWhenApiReady(finfo, on_complete);
            }));
        }

        /// <summary>
        /// A cache hit answers within this call; a miss answers later, when the download finishes.
        /// </summary>
        public static void RetrieveSocAvatar(string soc_id, RequestCb on_complete)
        {
            if (soc_cache.ContainsKey(soc_id)) {
                if (on_complete != null)
                    on_complete(soc_cache[soc_id]);
                return;
            }
            G.self.StartCoroutine(LoadSocAvatar(soc_id, on_complete));
        }

        /// <summary>
        /// The URL from the social network is passed through Regex.Unescape before loading; after
        /// the WWW request finishes its texture is cached and handed to the callback.
        /// </summary>
        private static IEnumerator LoadSocAvatar(string soc_id, RequestCb on_complete)
        {
            string url = G.self.socnet.GetPictureUrl(soc_id);
            url = Regex.Unescape(url);
            WWW www = new WWW(url);
            yield return www;
            soc_cache[soc_id] = www.texture;
            if (on_complete != null)
                on_complete(www.texture);
        }

        private static DynAvatar GetExistingDynAvatar(FriendInfo f)
        {
            for (int i = 0; i < dyn_cache.Count; ++i) {
                DynAvatar dyn = dyn_cache[i];
                if (dyn.SuitsFor(f)) {
                    return dyn;
                }
            }
            return null;
        }

        /// <summary>
        /// Renders a new portrait only when no cached one suits f; the callback always runs within
        /// this call.
        /// </summary>
        public static void RetrieveDynAvatar(FriendInfo f, RequestCb on_complete)
        {
            DynAvatar dyn = GetExistingDynAvatar(f);
            if (dyn == null) {
                dyn = new DynAvatar(f);
                dyn_cache.Add(dyn);
            }
            if (on_complete != null)
                on_complete(dyn.tex);
        }
    }
}
