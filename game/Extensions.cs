using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace game
{
    /// <summary>
    /// General-purpose extension methods: hierarchy lookups by path ("a/b/c"), components,
    /// materials, vectors and bits.
    /// </summary>
    public static class Extensions
    {
        public delegate void ComponentCb(Component c);
        public delegate void MaterialCb(Material m);

        /// <summary>
        /// Makes the stream hold count bytes of buf from offset, positioned at 0, so one stream
        /// object serves many payloads.
        /// </summary>
        public static void SetData(this MemoryStream ms, byte[] buf, int offset, int count)
        {
            ms.SetLength(0);
            ms.Write(buf, offset, count);
            ms.Position = 0;
        }

        // -- hierarchy

        /// <summary>
        /// The descendant at path; a missing one is an error (FindChild returns null instead).
        /// </summary>
        public static GameObject GetChild(this GameObject go, string path)
        {
            GameObject child = go.FindChild(path);
            if (child == null)
                Error.Verify(false, "No child '{0}' in '{1}'", path, go.name);
            return child;
        }

        public static Transform GetChild(this Transform t, string path)
        {
            return t.gameObject.GetChild(path).transform;
        }

        public static GameObject GetChild(this GameObject go, int idx)
        {
            return go.transform.GetChild(idx).gameObject;
        }

        public static GameObject FindChild(this GameObject go, string path)
        {
            Transform t = go.transform.Find(path);
            return t == null ? null : t.gameObject;
        }

        public static Transform FindChild(this Transform t, string path)
        {
            return t.Find(path);
        }

        /// <summary>
        /// The first descendant named name, searched depth-first; a missing one is an error.
        /// </summary>
        public static GameObject GetChildRecursive(this GameObject go, string name)
        {
            GameObject child = go.FindChildRecursive(name);
            // A blank placeholder prefab makes the child asked for (Find does).
            if (child == null)
                child = go.FindChild(name);
            if (child == null)
                Error.Verify(false, "No child '{0}' under '{1}'", name, go.name);
            return child;
        }

        public static Transform GetChildRecursive(this Transform t, string name)
        {
            return t.gameObject.GetChildRecursive(name).transform;
        }

        public static GameObject FindChildRecursive(this GameObject go, string name)
        {
            Transform t = go.transform.FindRecursive(name);
            return t == null ? null : t.gameObject;
        }

        /// <summary>
        /// The first descendant named name, searched depth-first, or else the direct child Find
        /// gives (null, or the child a placeholder prefab makes on lookup).
        /// </summary>
        public static Transform FindRecursive(this Transform t, string name)
        {
            Transform c = FindDescendant(t, name);
            return c != null ? c : t.Find(name);
        }

        static Transform FindDescendant(Transform t, string name)
        {
            for (int i = 0; i < t.childCount; ++i)
            {
                Transform c = t.GetChild(i);
                if (c.name == name)
                    return c;
                c = FindDescendant(c, name);
                if (c != null)
                    return c;
            }
            return null;
        }

        /// <summary>
        /// True when go is owner or lies under it.
        /// </summary>
        public static bool Belongs(this GameObject go, GameObject owner)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (t == owner.transform)
                    return true;
            return false;
        }

        public static GameObject GetParent(this GameObject go)
        {
            Transform p = go.transform.parent;
            return p == null ? null : p.gameObject;
        }

        public static void SetLayerRecursively(this GameObject go, int layer)
        {
            go.layer = layer;
            foreach (Transform c in go.transform)
                c.gameObject.SetLayerRecursively(layer);
        }

        public static void DestroyAll(this List<GameObject> list)
        {
            for (int i = 0; i < list.Count; ++i)
                Object.Destroy(list[i]);
            list.Clear();
        }

        // -- components

        public static T AddComponentOnce<T>(this GameObject go) where T : Component
        {
            T c = go.GetComponent<T>();
            return c != null ? c : go.AddComponent<T>();
        }

        public static T EnsureComponent<T>(this GameObject go) where T : Component
        {
            return go.AddComponentOnce<T>();
        }

        public static T EnsureComponent<T>(this Component c) where T : Component
        {
            return c.gameObject.AddComponentOnce<T>();
        }

        /// <summary>
        /// The component T of a script agent (a GameObject or one of its components), or null.
        /// </summary>
        public static T AsComponent<T>(this object o) where T : Component
        {
            var go = o as GameObject;
            if (go != null)
                return go.GetComponent<T>();
            var c = o as Component;
            return c != null ? c.GetComponent<T>() : null;
        }

        public static T As<T>(this object o) where T : class
        {
            return o as T;
        }

        /// <summary>
        /// Calls cb for every T on go and its descendants, inactive ones included.
        /// </summary>
        public static void ForeachComponentR<T>(this GameObject go, ComponentCb cb) where T : Component
        {
            var all = go.GetComponentsInChildren<T>(true);
            for (int i = 0; i < all.Length; ++i)
                cb(all[i]);
        }

        public static void ForeachComponentR<T>(this Component c, ComponentCb cb) where T : Component
        {
            c.gameObject.ForeachComponentR<T>(cb);
        }

        /// <summary>
        /// The first T on go or its descendants, inactive ones included, or null.
        /// </summary>
        public static T GetComponentR<T>(this GameObject go) where T : Component
        {
            var all = go.GetComponentsInChildren<T>(true);
            return all.Length > 0 ? all[0] : null;
        }

        // -- materials: renderers' material instances are gathered once per object and cached
        // until ClearMaterialCache.

        static readonly Dictionary<GameObject, List<Material>[]> material_cache = new Dictionary<GameObject, List<Material>[]>();

        /// <summary>
        /// The cached materials of go's renderers by material slot.
        /// </summary>
        static List<Material>[] Materials(GameObject go)
        {
            List<Material>[] slots;
            if (material_cache.TryGetValue(go, out slots))
                return slots;
            var by_slot = new List<List<Material>>();
            var renderers = go.GetComponentsInChildren<Renderer>(true);
            for (int i = 0; i < renderers.Length; ++i)
            {
                Material[] mats = renderers[i].materials;
                for (int j = 0; j < mats.Length; ++j)
                {
                    while (by_slot.Count <= j)
                        by_slot.Add(new List<Material>());
                    by_slot[j].Add(mats[j]);
                }
            }
            slots = by_slot.ToArray();
            material_cache[go] = slots;
            return slots;
        }

        public static void ClearMaterialCache(this GameObject go)
        {
            material_cache.Remove(go);
        }

        public static void ForeachMaterialWithProperty(this GameObject go, string prop, MaterialCb cb)
        {
            var slots = Materials(go);
            for (int s = 0; s < slots.Length; ++s)
                for (int i = 0; i < slots[s].Count; ++i)
                    if (slots[s][i].HasProperty(prop))
                        cb(slots[s][i]);
        }

        /// <summary>
        /// Sets a float on the materials of all slots, or only of slot idx when idx >= 0.
        /// </summary>
        public static void MatSetProperty(this GameObject go, string prop, float value, int idx = -1)
        {
            var slots = Materials(go);
            for (int s = 0; s < slots.Length; ++s)
            {
                if (idx >= 0 && s != idx)
                    continue;
                for (int i = 0; i < slots[s].Count; ++i)
                    slots[s][i].SetFloat(prop, value);
            }
        }

        static void MatSetColor(GameObject go, string prop, Color color)
        {
            var slots = Materials(go);
            for (int s = 0; s < slots.Length; ++s)
                for (int i = 0; i < slots[s].Count; ++i)
                    slots[s][i].SetColor(prop, color);
        }

        public static void MatSetColor(this GameObject go, Color color)
        {
            MatSetColor(go, "_Color", color);
        }

        public static void MatSetRimColor(this GameObject go, float power, Color color)
        {
            go.MatSetProperty("_RimPow", power);
            MatSetColor(go, "_RimCol", color);
        }

        public static void MatOutline(this GameObject go, bool on)
        {
            go.MatSetProperty("_Outline", on ? 1f : 0f);
        }

        public static void MatSetBlendTex(this GameObject go, float blend)
        {
            go.MatSetProperty("_BlendTex", blend);
        }

        public static void MatSetAlpha(this GameObject go, float alpha)
        {
            go.MatSetProperty("_Alpha", alpha);
        }

        // -- transforms and vectors

        /// <summary>
        /// World position that t would have if moved by (x, y, z) in its parent's space; t stays.
        /// </summary>
        public static Vector3 TestLocalTranslate(this Transform t, float x, float y, float z = 0)
        {
            Vector3 local = t.localPosition + new Vector3(x, y, z);
            return t.parent == null ? local : t.parent.TransformPoint(local);
        }

        /// <summary>
        /// Turns t about the vertical axis to face pos.
        /// </summary>
        public static void TurnTo(this Transform t, Vector3 pos)
        {
            Vector3 dir = pos - t.position;
            dir.y = 0;
            if (dir.sqrMagnitude > 1e-8f)
                t.rotation = Quaternion.LookRotation(dir);
        }

        /// <summary>
        /// The centre of the unit's body (its character controller), or its position without one.
        /// </summary>
        public static Vector3 GetCharacterCenter(this GameObject go)
        {
            var cc = go.GetComponent<CharacterController>();
            return cc == null ? go.transform.position : cc.GetCenter();
        }

        public static int GetLayerIdx(this Animator anim, string layer)
        {
            return anim.GetLayerIndex(layer);
        }

        public static Vector3 GetCenter(this CharacterController cc)
        {
            return cc.transform.position + cc.center;
        }

        public static Vector3 X(this Vector3 v, float x)
        {
            v.x = x;
            return v;
        }

        public static Vector3 Y(this Vector3 v, float y)
        {
            v.y = y;
            return v;
        }

        /// <summary>
        /// Ground-plane projection: (x, z).
        /// </summary>
        public static Vector2 FromXZ(this Vector3 v)
        {
            return new Vector2(v.x, v.z);
        }

        /// <summary>
        /// Ground-plane point (x, 0, y) of a 2D position.
        /// </summary>
        public static Vector3 FromXY(this Vector2 v)
        {
            return new Vector3(v.x, 0, v.y);
        }

        /// <summary>
        /// Exact equality, which also holds for infinite coordinates.
        /// </summary>
        public static bool IsEqual(this Vector2 a, Vector2 b)
        {
            return a.x == b.x && a.y == b.y;
        }

        public static Vector3 ToVector3(this Vector4 v)
        {
            return new Vector3(v.x, v.y, v.z);
        }

        public static Quaternion ToQuaternion(this Vector4 v)
        {
            return new Quaternion(v.x, v.y, v.z, v.w);
        }

        public static Vector4 ToVector4(this Quaternion q)
        {
            return new Vector4(q.x, q.y, q.z, q.w);
        }

        /// <summary>
        /// True when inner lies wholly inside outer.
        /// </summary>
        public static bool Contains(Bounds outer, Bounds inner)
        {
            return outer.Contains(inner.min) && outer.Contains(inner.max);
        }

        // -- numbers

        public static bool Yes(this int v)
        {
            return v > 0;
        }

        public static bool No(this int v)
        {
            return v == 0;
        }

        public static byte ToByte(this bool b)
        {
            return (byte)(b ? 1 : 0);
        }

        public static bool ToBool(this byte b)
        {
            return b != 0;
        }

        public static bool BitIsSet(this int mask, int bit)
        {
            return (mask & (1 << bit)) != 0;
        }

        public static int BitSet(this int mask, int bit, bool on)
        {
            return on ? mask | (1 << bit) : mask & ~(1 << bit);
        }

        /// <summary>
        /// True with probability chance (0..1).
        /// </summary>
        public static bool RollRandom(this float chance)
        {
            return Random.value < chance;
        }
    }
}
