using System.Runtime.CompilerServices;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Base of the game's pooled components. Components of a pooled object survive its release;
    /// ReuseComponent hands out one that is not in use (or adds one), Release gives it back after
    /// OnRelease has cleared its state, and Destruct removes it for good.
    /// </summary>
    public class EntityComponent : MonoBehaviour, IReleasable
    {
        static readonly ConditionalWeakTable<Component, object> in_use = new ConditionalWeakTable<Component, object>();

        public delegate void TransformCb(Transform t);

        public virtual void OnRelease()
        {
        }

        /// <summary>
        /// Places the entity: cb sets up its transform.
        /// </summary>
        public void Transform(TransformCb cb)
        {
            cb(transform);
        }

        public T NewComponent<T>() where T : Component
        {
            return gameObject.AddComponent<T>();
        }

        public T EnsureComponent<T>() where T : Component
        {
            return gameObject.EnsureComponent<T>();
        }

        // What is handed out starts clean, as Entity.Reuse purges its root.
        static T Purged<T>(T c) where T : Component
        {
            var r = c as IReusable;
            if (r != null)
                r.Purge();
            return c;
        }

        public T ReuseComponent<T>() where T : Component
        {
            object mark;
            var all = gameObject.GetComponents<T>();
            for (int i = 0; i < all.Length; ++i)
            {
                if (!in_use.TryGetValue(all[i], out mark))
                {
                    in_use.Add(all[i], null);
                    return Purged(all[i]);
                }
            }
            T c = gameObject.AddComponent<T>();
            in_use.Add(c, null);
            return Purged(c);
        }

        /// <summary>
        /// Clears the component's state and makes it free for ReuseComponent.
        /// </summary>
        public static void Release<T>(T c) where T : Component
        {
            if (c == null)
                return;
            var r = c as IReleasable;
            if (r != null)
                r.OnRelease();
            in_use.Remove(c);
        }

        /// <summary>
        /// Clears the component's state and destroys it.
        /// </summary>
        public static void Destruct<T>(T c) where T : Component
        {
            if (c == null)
                return;
            var r = c as IReleasable;
            if (r != null)
                r.OnRelease();
            in_use.Remove(c);
            Object.Destroy(c);
        }
    }
}
