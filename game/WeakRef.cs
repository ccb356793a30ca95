using System;

namespace game
{
    /// <summary>
    /// A reference that keeps nothing alive: ptr reads null once the object is collected or, for
    /// Unity objects, destroyed.
    /// </summary>
    public class WeakRef<T> where T : class
    {
        readonly WeakReference<T> wr = new WeakReference<T>(null);

        public WeakRef(T obj)
        {
            ptr = obj;
        }

        public T ptr
        {
            get
            {
                T obj;
                if (!wr.TryGetTarget(out obj))
                    return null;
                var uobj = obj as UnityEngine.Object;
                if (!ReferenceEquals(uobj, null) && uobj == null)
                    return null;
                return obj;
            }
            set { wr.SetTarget(value); }
        }
    }
}
