// Stand-in for the bhl runtime's script value: one number (plus three extra number slots used for
// vectors and inline structs), a string and an object, with the conversions the bindings use.
using System;

namespace bhl
{
    public struct DynVal
    {
        public int _type;
        public double _num, num2, num3, num4;
        public string _str;
        public object _obj;

        public DynVal(double n) : this() { _num = n; }
        public DynVal(bool b) : this() { _num = b ? 1 : 0; }
        public DynVal(string s) : this() { _str = s; }

        public double num { get { return _num; } set { _num = value; } }
        public bool bval { get { return _num != 0; } set { _num = value ? 1 : 0; } }
        public string str { get { return _str; } set { _str = value; } }
        public object obj { get { return _obj; } set { _obj = value; } }

        public void Set(double n) { this = new DynVal(n); }
        public void Set(bool b) { this = new DynVal(b); }
        public void Set(string s) { this = new DynVal(s); }

        // Enums are handed over boxed; scripts read them back as numbers.
        public void Set(object o)
        {
            this = default(DynVal);
            _obj = o;
            if(o is Enum)
                _num = Convert.ToDouble(o);
        }

        public override string ToString()
        {
            if(_obj != null) return _obj.ToString();
            if(_str != null) return _str;
            return _num.ToString();
        }
    }
}
