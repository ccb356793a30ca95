using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// A flat store of variables keyed by the hashed name (VarName.n); Memory and every brain node
    /// environment keep one.
    /// </summary>
    public class MemoryScope
    {
        public struct KeyVal
        {
            public VarName key;
            public DynVal val;
        }

        public List<KeyVal> vars = new List<KeyVal>();

        int Find(VarName key)
        {
            for (int i = 0; i < vars.Count; ++i)
            {
                if (vars[i].key.n == key.n)
                    return i;
            }
            return -1;
        }

        public void Set(VarName key, DynVal val)
        {
            KeyVal kv;
            kv.key = key;
            kv.val = val;
            int idx = Find(key);
            if (idx == -1)
                vars.Add(kv);
            else
                vars[idx] = kv;
        }

        public bool TryGet(VarName key, out DynVal val)
        {
            int idx = Find(key);
            if (idx == -1)
            {
                val = new DynVal();
                return false;
            }
            val = vars[idx].val;
            return true;
        }

        public void Unset(VarName key)
        {
            int idx = Find(key);
            if (idx != -1)
                vars.RemoveAt(idx);
        }

        public void Clear()
        {
            vars.Clear();
        }
    }
}
