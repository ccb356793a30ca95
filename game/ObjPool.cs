using System;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// Free lists of plain objects by type: Request hands out a released object of that type or a
    /// new one; Release gives an object back. The caller resets what it reuses (see MetaPool).
    /// </summary>
    public static class ObjPool
    {
        static readonly Dictionary<Type, Stack<object>> free = new Dictionary<Type, Stack<object>>();

        public static T Request<T>() where T : class, new()
        {
            Stack<object> stack;
            if (free.TryGetValue(typeof(T), out stack) && stack.Count > 0)
                return (T)stack.Pop();
            return new T();
        }

        public static void Release(object o)
        {
            if (o == null)
                return;
            Stack<object> stack;
            if (!free.TryGetValue(o.GetType(), out stack))
            {
                stack = new Stack<object>();
                free.Add(o.GetType(), stack);
            }
            stack.Push(o);
        }
    }
}
