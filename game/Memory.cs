/*
 * DynVal is a value slot of four doubles, a string and an object; each typed setter resets the
 * other fields so one kind is in effect, and implicit conversions let numbers, vectors, strings
 * and lists pass in and out. VarName is a variable key whose number n comes from the CRC20 of the
 * name when a name is given. Memory is a MonoBehaviour that stores DynVals by VarName in a
 * MemoryScope. It also converts config entries into values and copies its variables to and from
 * DataVar rows for saving.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game
{
public struct DynVal 
{
    /// <summary>
    /// The four components of a vector; a plain number is stored in all four.
    /// </summary>
    public double _n, _n2, _n3, _n4; // vector
    public string _s;
    public object _o;
    
    public DynVal(Vector4 v) : this() { this.v = v; }
    public DynVal(Vector3 v) : this() { this.v3 = v; }
    public DynVal(string s) : this() { this.s = s; }
    public DynVal(int n) : this() { this.n = n; }
    public DynVal(uint n) : this() { this.n = n; }
	public DynVal(float n) : this() { this.n = n; }
    public DynVal(double n) : this() { this.n = n; }
    /// <summary>
    /// Booleans are stored as 1 or 0.
    /// </summary>
    public DynVal(bool b) : this() { n = b ? 1 : 0; }
    public DynVal(List<DynVal> a) : this() { this.a = a; }
    
    public static DynVal zero = new DynVal(0);
    public static DynVal one = new DynVal(1);

    public Vector4 v
    {
        get { return new Vector4((float)_n, (float)_n2, (float)_n3, (float)_n4); }
        // Writing a vector clears the string and the object, so the value no longer reads as a
        // string or a list.
        set { _n = value.x; _n2 = value.y; _n3 = value.z; _n4 = value.w; _s = null; _o = null; }
    }

    public Vector3 v3
    {
        get { return new Vector3((float)_n, (float)_n2, (float)_n3); }
        // The fourth component is set to 0, so reading v afterwards gives w = 0.
        set { _n = value.x; _n2 = value.y; _n3 = value.z; _n4 = 0; _s = null; _o = null; }
    }

    public string s {
        get { return _s; }
        // Goes through n, which zeroes all four numbers and clears _o before the string is kept.
        set { n = 0; _s = value; _o = null; }
    }

    public List<DynVal> a
    {
        // Plain cast of _o, so an object that is not a List<DynVal> throws InvalidCastException
        // here.
        get { return (List<DynVal>)_o; }
        set { n = 0; _s = null; _o = value; }
    }

    public object o
    {
        get { return _o; }
        set { _n = 0; _s = null; _o = value; }
    }

    public double n
    {
        get { return _n;}
        // All four components take the value, so a scalar read as a vector gives (x, x, x, x) and
        // survives the four-column save.
        set { _n = value; _n2 = value; _n3 = value; _n4 = value; _s = null; _o = null; }
    }

    public int i
    {
        // Truncates toward zero: 2.7 reads as 2, -2.7 as -2.
        get { return (int)_n; }
        set { n = value; }
    }

    public override bool Equals(object obj)
    {
        return false;
    }

    public override int GetHashCode()
    {
        // Sums the truncated components with the string and object hashes, so values equal under
        // == also hash the same.
        return (int)_n + (int)_n2 + (int)_n3 + (int)_n4 + (_s != null ? _s.GetHashCode() : 0) + (_o != null ? _o.GetHashCode(): 0);
    }

    public static DynVal MakeList()
    {
        return new DynVal(new List<DynVal>());
    }
    
    public static DynVal MakeGeneric( object o )
    {
        return new DynVal() { o = o };
    }

    public string Describe()
    {
        // Checked in the order string, object, numbers; the setters leave at most one of the first
        // two set.
        if (_s != null)
            return "(s)" + _s;
        if (_o != null)
            return "(a)" + a.Count;
        return "(n)" + _n + ";" + _n2 + ";" + _n3 + ";" + _n4;
    }

    public override string ToString()
    {
        if (_s != null)
            return _s.ToString();
        if (_o != null)
            return "<LIST>";
        return _n + ";" + _n2 + ";" + _n3 + ";" + _n4;                        
    }

    public static bool operator ==(DynVal a, DynVal b)
    {
        // Compares all six fields: _s by string contents and _o by reference, so two separate
        // lists with equal contents are not equal.
        return a._n == b._n && a._n2 == b._n2 && a._n3 == b._n3 && a._n4 == b._n4 && a._s == b._s && a._o == b._o;
    }

    public static bool operator !=(DynVal a, DynVal b)
    {
        return ! (a == b);
    }

    static public implicit operator DynVal(double v) { return new DynVal(v); }
    static public implicit operator DynVal(float v) { return new DynVal(v); }
    static public implicit operator DynVal(bool v) { return new DynVal(v); }
    static public implicit operator DynVal(Vector4 v) { return new DynVal(v); }
    static public implicit operator DynVal(Vector3 v) { return new DynVal(v); }
    static public implicit operator DynVal(string v) { return new DynVal(v); }
    static public implicit operator DynVal(int v) { return new DynVal(v); }
    static public implicit operator DynVal(uint v) { return new DynVal(v); }

    /// <summary>
    /// The numeric conversions read only the first component, so a vector converts to its x.
    /// </summary>
    static public implicit operator float( DynVal v) { return (float)v.n; }
    static public implicit operator double(DynVal v) { return (double)v.n; }
    static public implicit operator int(DynVal v) { return v.i; }
    static public implicit operator uint(DynVal v) { return (uint)v.n; }
    static public implicit operator Vector4(DynVal v) { return v.v; }
    static public implicit operator Vector3(DynVal v) { return v.v3; }
    static public implicit operator string( DynVal v) { return v.s; }
    static public implicit operator List<DynVal>(DynVal v) { return v.a; }
}

public struct VarName
{
    public byte type; // 0 - name in global memory, 1 - per/loc in global, 2 - per/loc in local, 3 - entity var
    public uint n;
    public string s;

    /// <summary>
    /// A non-empty name replaces the n argument with its CRC20 hash. s must not be null, since its
    /// Length is read.
    /// </summary>
    public VarName(byte type, uint n, string s = "")
    {
        this.type = type;
        if (s.Length > 0)
            n = Hash.CRC20(s);
        this.n = n;
        this.s = s;
    }

    /// <summary>
    /// Here an explicit n wins, and the name is hashed only when n is 0; type is always 0.
    /// </summary>
    public VarName(uint n, string s)
    {
        this.type = 0;
        this.n = n;
        if (this.n == 0)
            this.n = Hash.CRC20(s);
        this.s = s;
    }
    public VarName(string s) : this(0, 0, s)
    {
    }

    /// <summary>
    /// A key counts as empty when its number is 0, whatever its name or type.
    /// </summary>
    public bool IsEmpty()
    {
        return n == 0;
    }

    public string Describe()
    {
        return s + "(" + n + ")";
    }

    static public implicit operator VarName(string s)
    {
        return new VarName(s);
    }

    static public implicit operator VarName(ConfVarName c)
    {
        return new VarName(c.type, c.n, c.s);
    }
}

public class Memory : MonoBehaviour, IReleasable, IReusable
{
    public MemoryScope scope { get; private set; }
  
    public void Init(MemoryScope scope_ = null)
    {
        // A passed-in scope is adopted and then wiped, so Init never keeps earlier contents.
        this.scope = scope_ == null ? new MemoryScope() : scope_;
        this.scope.Clear();
    }

    /// <summary>
    /// Unlike Clear, this tolerates a Memory that was never initialised.
    /// </summary>
    public void Purge()
    {
        if ( scope != null )
            scope.Clear();
    }

    public void OnRelease() { Purge(); }

    public void Clear()
    {
        scope.Clear();
    }

    public void Set( VarName key, DynVal val )
    {
        scope.Set(key, val);
    }

    public void Set(VarName key, List<DynVal> val)
    {
        Set(key, new DynVal(val));
    }

    public DynVal Get(VarName key)
    {
        // A missing variable is reported through Error.Verify; GetOr is the form that falls back
        // without reporting.
        DynVal result = new DynVal();
        bool success = TryGet(key, out result);
        if (!success)
            Error.Verify(false, "Variable {0}(t:{1},h:{2}) not set", key.s, key.type, key.n);
        return result; 
    }

    public DynVal GetOr(VarName key, DynVal def)
    {
        DynVal result = new DynVal();
        bool success = TryGet(key, out result);
        if (!success)
            return def;
        return result;
    }

    public bool TryGet(VarName key, out DynVal val)
    {
        return scope.TryGet(key, out val);
    }

    public void Add(VarName key, float delta = 1)
    {
        // Reads the first component as a float and writes the sum back as a scalar in all four
        // components: a stored 2 plus the default delta gives 3.
        float val = GetOr(key, (DynVal)0f); // precision must be 32bit
        val += delta;
        Set(key, (DynVal)val);
    }

    public void Set(List<ConfMemVar> vs)
    {
        for( int i=0; i<vs.Count; ++i )
            Set(vs[i]);
    }

    public void Set(ConfMemVar c)
    {
        DynVal val = new DynVal();
        // A non-empty string wins. Otherwise a value that is non-zero and differs from each of
        // pos.x, pos.y and pos.z is spread over all four components; in any other case the vector
        // from pos is used. Value 5 with pos (0,0,0) gives (5,5,5,5), while value 2 with pos.x = 2
        // takes the pos vector.
        if (c.str.Length > 0)
            val.s = c.str;
        else
        if (c.value != 0 && c.value != c.pos.x && c.value != c.pos.y && c.value != c.pos.z)
            val.v = new Vector4((float)c.value, (float)c.value, (float)c.value, (float)c.value);
        else
            val.v = c.pos.ToVector4();

        Set((VarName)c.name, val);

    }

    public void Unset( VarName key)
    {
        scope.Unset(key);
    }

    public void Unset( List<ConfMemVar> vs )
    {
        for( int i=0; i<vs.Count; ++i )
            Unset(vs[i]);
    }

    public void Unset(ConfMemVar c)
    {
        Unset((VarName)c.name);
    }

    public bool IsSet(VarName key)
    {
        DynVal val = new DynVal();
        return TryGet(key, out val);
    }

    public void Save(ref List<DataVar> data)
    {
        data.Clear();

        // Every row is stamped with the same global player id.
        uint player_id = G.PLAYER_ID;

        // Each row keeps only the key number, the four numbers and any string. The name is written
        // empty, and _o, and with it any list, is not written.
        for( int i=0; i<scope.vars.Count; ++i )
        {
            DataVar d = new DataVar();
            MemoryScope.KeyVal kv = scope.vars[i];

            d.player_id = player_id;
            d.id = kv.key.n;
            d.name = string.Empty;
            d.x = kv.val._n;
            d.y = kv.val._n2; 
            d.z = kv.val._n3; 
            d.w = kv.val._n4;
            if (kv.val._s != null )
                d.s = kv.val._s;

            data.Add(d);
        }
    }

    public void Load( List<DataVar> data )
    {
        // Clears first, so variables absent from the data do not survive a load.
        Clear();
        for (int i = 0; i < data.Count; ++i)
        {
            DataVar d = data[i];
            DynVal val = new DynVal();
            val._n = d.x;
            val._n2 = d.y; 
            val._n3 = d.z; 
            val._n4 = d.w;
            if (d.s.Length > 0)
                val._s = d.s;

            // Rows come back as type 0 keys. Save writes an empty name, so the stored id is used
            // as is, while a row carrying a name would be rekeyed to that name's hash.
            Set(new VarName(0, d.id, d.name), val);
        }
    }
}

}
