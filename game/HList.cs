using System;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// List held by value: the first eight items live inline, more spill into a heap list.
    /// default(HList) is an empty list; pass it by ref to fill it.
    /// </summary>
    public struct HList<T>
    {
        Array8<T> head;
        List<T> tail;
        int count;

        public int Count { get { return count; } }

        public T this[int i]
        {
            get
            {
                if (i < 0 || i >= count)
                    throw new ArgumentOutOfRangeException("i");
                return i < Array8<T>.Length ? head[i] : tail[i - Array8<T>.Length];
            }
            set
            {
                if (i < 0 || i >= count)
                    throw new ArgumentOutOfRangeException("i");
                if (i < Array8<T>.Length)
                    head[i] = value;
                else
                    tail[i - Array8<T>.Length] = value;
            }
        }

        public void Add(T item)
        {
            if (count < Array8<T>.Length)
                head[count] = item;
            else
            {
                // A copy of this list may have grown the shared heap part: then it is taken apart.
                if (tail == null)
                    tail = new List<T>();
                else if (tail.Count != count - Array8<T>.Length)
                    tail = tail.GetRange(0, count - Array8<T>.Length);
                tail.Add(item);
            }
            ++count;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Add(item);
        }

        public int IndexOf(T item)
        {
            var cmp = EqualityComparer<T>.Default;
            for (int i = 0; i < count; ++i)
                if (cmp.Equals(this[i], item))
                    return i;
            return -1;
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }
    }
}
