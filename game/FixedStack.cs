using System;

namespace game
{
    /// <summary>
    /// Stack of at most CAPACITY values. A value type: new FixedStack() is empty and is passed by
    /// ref; st[0] is the bottom value.
    /// </summary>
    public struct FixedStack<T>
    {
        public const int CAPACITY = 64;

        T[] items;
        int count;

        public int Count { get { return count; } }

        public T this[int i]
        {
            get
            {
                if (i < 0 || i >= count)
                    throw new IndexOutOfRangeException();
                return items[i];
            }
        }

        public void Push(T v)
        {
            if (items == null)
                items = new T[CAPACITY];
            Error.Verify(count < CAPACITY, "Stack overflow");
            items[count++] = v;
        }

        public T Pop()
        {
            Error.Verify(count > 0, "Stack underflow");
            return items[--count];
        }
    }
}
