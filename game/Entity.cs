/*
 * Creates the game objects behind entities, either fresh from a prefab or recycled from one static
 * pool of PoolItem entries keyed by prefab string. ReuseGameObject hands out a free entry or
 * appends a new one, and ReleaseGameObject deactivates an entry and marks it free, stamping the
 * frame it was freed. A PoolObjectWatchDog on each pooled object drops its entry when the object
 * is destroyed elsewhere, unless PurgePools or ResetPools set its quit flag first. When
 * Settings.USE_OBJ_POOL is off, reuse falls back to plain creation and release to destruction.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public static class Entity
    {
        public delegate bool PoolObjectFilter(GameObject go);

        /// <summary>
        /// Added to every object the pool creates, so an entry never outlives its GameObject.
        /// </summary>
        public class PoolObjectWatchDog : MonoBehaviour
        {
            public string prefab;
            public bool quit;

            public void OnDestroy()
            {
                // quit is set by PurgePools and ResetPools, which handle the pool list themselves
                // and must not have this callback remove the entry as well.
                if (!quit)
                    Entity.ForceRemoveFromPool(gameObject);
            }
        }

        public struct PoolItem
        {
            public string prefab;
            public bool bundle_root;
            public bool used;
            public int free_frame;

            public GameObject go;
            /// <summary>
            /// Local position, rotation and scale captured when the object was first created;
            /// ReuseGameObject restores them on every hit.
            /// </summary>
            public Vector3 pos;
            public Quaternion rot;
            public Vector3 scale;
        }

        /// <summary>
        /// When true, an object released in frame N is not handed out again until frame N+1 at the
        /// earliest.
        /// </summary>
        private static bool check_free_frame = true;
        public static List<PoolItem> obj_pool = new List<PoolItem>();
        public static int pool_miss = 0;
        public static int pool_hits = 0;


        /// <summary>
        /// Accepts an object with no EntityRoot, or one whose EntityRoot is exactly T; a subclass
        /// of T or any other EntityRoot type is rejected.
        /// </summary>
        static bool StrictTypeCheck<T>(GameObject go) where T : EntityRoot
        {
            EntityRoot c = go.GetComponent<EntityRoot>();
            if (c == null)
                return true;
            if (c.GetType() == typeof(T))
                return true;
            return false;
        }

        public static T New<T>(string prefab = "") where T : EntityRoot
        {
            GameObject go = NewGameObject(prefab);
            Error.Verify(go != null);

            T c = go.AddComponent<T>();
            return c;
        }

        /// <summary>
        /// Like New, but takes the object from the pool when one of this prefab is free and holds
        /// no other kind of EntityRoot; its T component is kept, and purged when reusable.
        /// </summary>
        public static T Reuse<T>(string prefab = "") where T : EntityRoot
        {
            GameObject go = ReuseGameObject(prefab, StrictTypeCheck<T>);
            Error.Verify(go != null);

            T c = go.GetComponent<T>();
            if (c == null)
                c = go.AddComponent<T>();
            var r = c as IReusable;
            if (r != null)
                r.Purge();
            return c;
        }

        /// <summary>
        /// Destroys outright instead of returning the object to the pool.
        /// </summary>
        public static void Destruct<T>(T c) where T : EntityRoot, IReleasable
        {
            EntityComponent.Destruct(c);
            DestroyGameObject(c.gameObject);
        }

        public static void Release<T>(T c) where T : EntityRoot, IReleasable
        {
            if (c == null)
                return;

            EntityComponent.Release(c);
            ReleaseGameObject(c.gameObject);
        }

        public static GameObject NewGameObject(string prefab = "")
        {
            // prefab must not be null, since its Length is read; an empty string yields a bare
            // object named "entity".
            if (prefab.Length > 0)
            {
                GameObject go = Assets.Get(prefab).Instantiate();
                Error.Verify(go != null, prefab);
                return go;
            }

            return new GameObject("entity");
        }

        /** Clone existing object but try to retrieve it from pool.
            Do not use it for reusable objects, such as  meshes, skeletons and animations.
         **/
        public static GameObject ReuseGameObject(string prefab = "", PoolObjectFilter filter=null)
        {
            if (!Settings.USE_OBJ_POOL)
                return NewGameObject(prefab);

            // First attempt to find free object
            int size = 0;
            // PoolItem is a struct, so each item is a copy and must be written back with
            // obj_pool[i] = item for its changes to stick.
            for (int i = 0; i < obj_pool.Count; ++i)
            {
                PoolItem item = obj_pool[i];
                if (item.prefab != prefab)
                    continue;
                
                ++size;
				if (item.used)
					continue;
                // Example: an object released at frame 100 has free_frame 100 and is skipped while
                // Time.frameCount is 100, becoming available at frame 101.
                if (check_free_frame && item.free_frame >= Time.frameCount)
                    continue;
                if (filter != null && !filter(item.go))
                    continue;

                pool_hits++;
                item.used = true;
                item.go.SetActive(true);
                item.go.transform.localPosition = item.pos;
                item.go.transform.localRotation = item.rot;
                item.go.transform.localScale = item.scale;
                obj_pool[i] = item;
				return item.go;
            }

            // Create new object (if there's no free)
            pool_miss++;
            PoolItem p = new PoolItem();
            p.prefab = prefab;
            p.used = true;
            // Zero never blocks reuse, because the entry stays marked used until it is released
            // and restamped.
            p.free_frame = 0;
            p.go = NewGameObject(prefab);
            p.go.SetActive(true);
            p.go.AddComponentOnce<PoolObjectWatchDog>().prefab = prefab;
            p.pos = p.go.transform.localPosition;
            p.rot = p.go.transform.localRotation;
            p.scale = p.go.transform.localScale;
            obj_pool.Add(p);
            return p.go;
        }

        /** Fully destroys gave gameobject with all its children.
         **/
        static void DestroyGameObject(GameObject go)
        {
            go.ClearMaterialCache();
            Object.Destroy(go);
        }

        public static void ReleaseGameObject(GameObject go)
        {
            if (!Settings.USE_OBJ_POOL)
            {
                DestroyGameObject(go);
                return;
            }

            // An object that has no entry in the pool is left as it is, neither deactivated nor
            // destroyed.
            for (int i = 0; i < obj_pool.Count; ++i)
            {
                PoolItem p = obj_pool[i];
                if (p.go != go)
                    continue;

                go.transform.parent = null;
                go.SetActive(false);
                p.used = false;
                p.free_frame = Time.frameCount;
                obj_pool[i] = p;
                break;
            }
        }

        /** Clean all recycled objects that had not been used,
         *  thus will free some memory.
         **/
        public static void PurgePools()
        {
            if (!Settings.USE_OBJ_POOL)
                return;

            // Walks backwards so that RemoveAt does not shift entries that have not been visited
            // yet.
            for (int i = obj_pool.Count; i-- > 0; )
            {
                var item = obj_pool[i];
                if (item.used)
                    continue;

                if (item.go == null)
                    continue;

                item.go.GetComponent<PoolObjectWatchDog>().quit = true;

                // The EntityRoot component is destroyed explicitly before its GameObject.
                EntityRoot c = item.go.GetComponent<EntityRoot>();
                if (c != null)
                    Object.Destroy(c);

                DestroyGameObject(item.go); // will clear cached material data as well
                item.go = null;
                obj_pool.RemoveAt(i);
            }
        }

        public static void ResetPools()
        {
            if (!Settings.USE_OBJ_POOL)
                return;

            // Forgets every entry without destroying any object; only the watchdogs are silenced,
            // so these objects are no longer tracked at all.
            for (int i = 0; i < obj_pool.Count; ++i)
            {
                var item = obj_pool[i];

                // Prevent returning to pool by controller
                if (item.go != null)
                    item.go.GetComponent<PoolObjectWatchDog>().quit = true;
            }

            obj_pool.Clear();
            pool_hits = 0;
            pool_miss = 0;
        }
        
        public static void ForceRemoveFromPool(GameObject go)
        {
            if (!Settings.USE_OBJ_POOL)
                return;

            // Removes every entry that refers to go, walking backwards so removals do not skip
            // entries.
            for (int i = obj_pool.Count; i-- > 0; )
            {
                if (obj_pool[i].go == go)
                    obj_pool.RemoveAt(i);
            }
        }
    }
}
