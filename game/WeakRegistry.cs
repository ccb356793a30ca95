using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace game
{
    /// <summary>
    /// Gives objects int ids that scripts can keep in memory variables, without keeping the objects
    /// alive. An object keeps its id; ids start at 1, and Get returns null for an unknown id or an
    /// object that is gone or destroyed.
    /// </summary>
    public static class WeakRegistry
    {
        class Id { public int value; }

        static readonly ConditionalWeakTable<object, Id> ids = new ConditionalWeakTable<object, Id>();
        static readonly Dictionary<int, WeakRef<object>> objs = new Dictionary<int, WeakRef<object>>();
        static int last_id;

        public static int Add(object obj)
        {
            Id id;
            if (!ids.TryGetValue(obj, out id))
            {
                id = new Id { value = ++last_id };
                ids.Add(obj, id);
                objs[id.value] = new WeakRef<object>(obj);
            }
            return id.value;
        }

        public static T Get<T>(int id) where T : class
        {
            WeakRef<object> wr;
            if (!objs.TryGetValue(id, out wr))
                return null;
            var obj = wr.ptr;
            if (obj == null)
                objs.Remove(id);
            return obj as T;
        }
    }
}
