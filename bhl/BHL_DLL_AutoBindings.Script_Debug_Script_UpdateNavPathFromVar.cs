/*
 * Lets bhl scripts create and use game config values and script node objects by moving them in and
 * out of DynVal values. Small config types are packed field by field into DynVal slots (_type,
 * _num, num2 to num4, _obj, _str) by Encode_ and Decode_ pairs. Where such types also have New,
 * Get and Set bindings, those bindings go through the same pairs. Script node types and
 * ConfVarName are kept as an object in obj instead, and every access casts it back. Setters take
 * the owning DynVal by ref and write the changed object or re-encoded slots back into it, while
 * getters fill a separate result DynVal.
 */
namespace bhl {
  public static partial class BHL_DLL_AutoBindings {
/// <summary>
/// Starting from default(DynVal) zeroes or nulls every slot not written below; the position type
/// goes into _type as an int and x, y, z into num2 to num4.
/// </summary>
public static void Encode_ConfPosition(game.ConfPosition p, out DynVal dv) {
dv = default(DynVal);
dv._type = (int)p.type;
// Floats are widened to double here and narrowed again in Decode_ConfPosition; float to double is
// exact, so a value such as 1.25f comes back as 1.25f.
dv.num2 = (double)p.x;
dv.num3 = (double)p.y;
dv.num4 = (double)p.z;
// The variable reference goes into _obj and the string into _str, while val takes _num; this
// layout must stay matched slot for slot with Decode_ConfPosition.
dv._obj = p.var;
dv._str = p.sval;
dv._num = (double)p.val;
}
/// <summary>
/// Reverses Encode_ConfPosition slot for slot, so a change to either layout must be made in both;
/// an _obj holding some other type makes the ConfVarName cast throw InvalidCastException.
/// </summary>
public static void Decode_ConfPosition(DynVal dv, out game.ConfPosition p) {
p = new game.ConfPosition();
p.type = (game.EnumPositionType)dv._type;
p.x = (float)dv.num2;
p.y = (float)dv.num3;
p.z = (float)dv.num4;
p.var = (game.ConfVarName)dv._obj;
p.sval = dv._str;
p.val = (float)dv._num;
}
/// <summary>
/// A rotation packs only its type, variable and string, so num2 to num4 and _num keep their default
/// zero.
/// </summary>
public static void Encode_ConfRotation(game.ConfRotation p, out DynVal dv) {
dv = default(DynVal);
dv._type = (int)p.type;
dv._obj = p.var;
dv._str = p.sval;
}
public static void Decode_ConfRotation(DynVal dv, out game.ConfRotation p) {
p = new game.ConfRotation();
p.type = (game.EnumRotationType)dv._type;
p.var = (game.ConfVarName)dv._obj;
p.sval = dv._str;
}
public static void Encode_ItemAmount(game.ItemAmount p, out DynVal dv) {
dv = default(DynVal);
// Both uint fields pass through double, which holds every uint exactly, so a proto_id of
// 4000000000 decodes back to 4000000000.
dv._num = (double)p.proto_id;
dv.num2 = (double)p.amount;
}
public static void Decode_ItemAmount(DynVal dv, out game.ItemAmount p) {
p = new game.ItemAmount();
// Casting back to uint drops any fraction a script stored, so a slot holding 2.9 yields 2.
p.proto_id = (uint)dv._num;
p.amount = (uint)dv.num2;
}
/// <summary>
/// Vector and color fill the slots in order starting at _num, unlike a position, which starts its
/// coordinates at num2.
/// </summary>
public static void Encode_ConfVec3(game.ConfVec3 p, out DynVal dv) {
dv = default(DynVal);
dv._num = (double)p.x;
dv.num2 = (double)p.y;
dv.num3 = (double)p.z;
}
public static void Decode_ConfVec3(DynVal dv, out game.ConfVec3 p) {
p = new game.ConfVec3();
p.x = (float)dv._num;
p.y = (float)dv.num2;
p.z = (float)dv.num3;
}
/// <summary>
/// Same layout as ConfVec3 with alpha added in num4; decoding narrows each channel back to float.
/// </summary>
public static void Encode_ConfColor(game.ConfColor p, out DynVal dv) {
dv = default(DynVal);
dv._num = (double)p.r;
dv.num2 = (double)p.g;
dv.num3 = (double)p.b;
dv.num4 = (double)p.a;
}
public static void Decode_ConfColor(DynVal dv, out game.ConfColor p) {
p = new game.ConfColor();
p.r = (float)dv._num;
p.g = (float)dv.num2;
p.b = (float)dv.num3;
p.a = (float)dv.num4;
}
/// <summary>
/// A target stores its type as a number in num2 rather than in _type, so code reading a packed
/// DynVal must know which config struct it holds to find the type.
/// </summary>
public static void Encode_ConfTarget(game.ConfTarget t, out DynVal dv) {
dv = default(DynVal);
dv.num2 = (int)t.type;
dv._obj = t.var;
dv._str = t.sval;
dv._num = (double)t.val;
}
public static void Decode_ConfTarget(DynVal dv, out game.ConfTarget t) {
t = new game.ConfTarget();
// Decoding goes double to int to enum, mirroring the int the encoder stored; a type of 3 is kept
// as 3.0 and read back as 3.
t.type = (game.EnumTargetType)(int)dv.num2;
t.var = (game.ConfVarName)dv._obj;
t.sval = dv._str;
t.val = (float)dv._num;
}
/// <summary>
/// min goes into _num and max into num2; the two are passed through as given and are neither
/// compared nor reordered.
/// </summary>
public static void Encode_ConfRange(game.ConfRange t, out DynVal dv) {
dv = default(DynVal);
dv._num = (double)t.min;
dv.num2 = (double)t.max;
}
public static void Decode_ConfRange(DynVal dv, out game.ConfRange t) {
t = new game.ConfRange();
t.min = (float)dv._num;
t.max = (float)dv.num2;
}
/// <summary>
/// The modifier enum goes into _type, value into _num, ttl_sec into num2 and the persistent byte
/// into num3.
/// </summary>
public static void Encode_ConfModifier(game.ConfModifier t, out DynVal dv) {
dv = default(DynVal);
dv._type = (int)t.type;
dv._num = (double)t.value;
dv.num2 = (double)t.ttl_sec;
dv.num3 = (double)t.persistent;
}
public static void Decode_ConfModifier(DynVal dv, out game.ConfModifier t) {
t = new game.ConfModifier();
t.type = (game.EnumModifier)dv._type;
t.value = (float)dv._num;
t.ttl_sec = (float)dv.num2;
// The persistent byte round-trips through a double, so a stored 1 is read back as byte 1.
t.persistent = (byte)dv.num3;
}
/// <summary>
/// Fills dst with the str of each element of the List&lt;DynVal&gt; held in dv.obj, keeping their
/// order; the list object referred to by dst is reused rather than replaced.
/// </summary>
private static void AddDynValArray_string(ref System.Collections.Generic.List<string> dst, DynVal dv) {
// Clearing first makes a set replace earlier items instead of appending to them; an empty source
// list leaves dst empty.
dst.Clear();
// A non-null obj of any type other than List<DynVal> makes this cast throw InvalidCastException,
// and a null obj fails at src.Count.
var src = (System.Collections.Generic.List<DynVal>)dv.obj;
for (var i = 0; i < src.Count; i++) {
var item = src[i];
dst.Add(item.str);
}
}
private static void AddDynValArray_uint(ref System.Collections.Generic.List<uint> dst, DynVal dv) {
dst.Clear();
var src = (System.Collections.Generic.List<DynVal>)dv.obj;
for (var i = 0; i < src.Count; i++) {
var item = src[i];
// Each number is cast to uint, dropping any fraction, so 7.6 becomes 7.
dst.Add((uint)item.num);
}
}
/// <summary>
/// Works like the uint variant but yields int; the cast truncates toward zero, so 7.6 becomes 7 and
/// -2.5 becomes -2.
/// </summary>
private static void AddDynValArray_int(ref System.Collections.Generic.List<int> dst, DynVal dv) {
dst.Clear();
var src = (System.Collections.Generic.List<DynVal>)dv.obj;
for (var i = 0; i < src.Count; i++) {
var item = src[i];
dst.Add((int)item.num);
}
}
#region game.Script_Debug
/// <summary>
/// Script node types are created as an object in obj; unlike the packed config types, the other
/// slots of v keep whatever they held before.
/// </summary>
private static void New_Script_Debug (ref DynVal v) {
v.obj = new game.Script_Debug();
}
#region msg
/// <summary>
/// Getters cast ctx.obj to the node type and copy one field into v through the matching Set
/// overload.
/// </summary>
private static void Get_Script_Debug_msg (DynVal ctx, ref DynVal v) {
var self = (game.Script_Debug)ctx.obj;
v.Set(self.msg);
}
/// <summary>
/// Setters cast, assign, then store self back into ctx.obj. If the node type is a value type, the
/// cast yields an unboxed copy and this write-back is what makes the change stick; for a class it
/// stores the same reference again.
/// </summary>
private static void Set_Script_Debug_msg (ref DynVal ctx, DynVal v) {
var self = (game.Script_Debug)ctx.obj;
self.msg = v.str;
ctx.obj = self;
}
#endregion msg
#endregion game.Script_Debug
#region game.ConfVarName
/// <summary>
/// ConfVarName is also held as an object in obj, which is the form the packed config types keep in
/// their _obj slot.
/// </summary>
private static void New_ConfVarName (ref DynVal v) {
v.obj = new game.ConfVarName();
}
#region type
private static void Get_ConfVarName_type (DynVal ctx, ref DynVal v) {
var self = (game.ConfVarName)ctx.obj;
// The byte field is widened to int for the script side.
v.Set((int)self.type);
}
private static void Set_ConfVarName_type (ref DynVal ctx, DynVal v) {
var self = (game.ConfVarName)ctx.obj;
// The script number is cast to byte, so 3.0 becomes 3; values must stay within 0 to 255 to fit.
self.type = (byte)v.num;
ctx.obj = self;
}
#endregion type
#region n
private static void Get_ConfVarName_n (DynVal ctx, ref DynVal v) {
var self = (game.ConfVarName)ctx.obj;
// n is a uint handed out as a double, which represents any uint exactly.
v.Set((double)self.n);
}
private static void Set_ConfVarName_n (ref DynVal ctx, DynVal v) {
var self = (game.ConfVarName)ctx.obj;
self.n = (uint)v.num;
ctx.obj = self;
}
#endregion n
#region s
private static void Get_ConfVarName_s (DynVal ctx, ref DynVal v) {
var self = (game.ConfVarName)ctx.obj;
v.Set(self.s);
}
private static void Set_ConfVarName_s (ref DynVal ctx, DynVal v) {
var self = (game.ConfVarName)ctx.obj;
self.s = v.str;
ctx.obj = self;
}
#endregion s
#endregion game.ConfVarName
#region game.Script_DebugVar
private static void New_Script_DebugVar (ref DynVal v) {
v.obj = new game.Script_DebugVar();
}
#region msg
private static void Get_Script_DebugVar_msg (DynVal ctx, ref DynVal v) {
var self = (game.Script_DebugVar)ctx.obj;
v.Set(self.msg);
}
private static void Set_Script_DebugVar_msg (ref DynVal ctx, DynVal v) {
var self = (game.Script_DebugVar)ctx.obj;
self.msg = v.str;
ctx.obj = self;
}
#endregion msg
#region var
private static void Get_Script_DebugVar_var (DynVal ctx, ref DynVal v) {
var self = (game.Script_DebugVar)ctx.obj;
// The nested ConfVarName goes out through the object overload of Set, the same form
// Set_Script_DebugVar_var reads back from obj.
v.Set((object)self.var);
}
private static void Set_Script_DebugVar_var (ref DynVal ctx, DynVal v) {
var self = (game.Script_DebugVar)ctx.obj;
// The incoming DynVal must carry a ConfVarName in obj, such as one made by New_ConfVarName.
self.var = (game.ConfVarName)v.obj;
ctx.obj = self;
}
#endregion var
#endregion game.Script_DebugVar
#region game.Script_DebugRay
private static void New_Script_DebugRay (ref DynVal v) {
v.obj = new game.Script_DebugRay();
}
#region var
private static void Get_Script_DebugRay_var (DynVal ctx, ref DynVal v) {
var self = (game.Script_DebugRay)ctx.obj;
v.Set((object)self.var);
}
private static void Set_Script_DebugRay_var (ref DynVal ctx, DynVal v) {
var self = (game.Script_DebugRay)ctx.obj;
self.var = (game.ConfVarName)v.obj;
ctx.obj = self;
}
#endregion var
#region ttl
private static void Get_Script_DebugRay_ttl (DynVal ctx, ref DynVal v) {
var self = (game.Script_DebugRay)ctx.obj;
v.Set((double)self.ttl);
}
private static void Set_Script_DebugRay_ttl (ref DynVal ctx, DynVal v) {
var self = (game.Script_DebugRay)ctx.obj;
self.ttl = (float)v.num;
ctx.obj = self;
}
#endregion ttl
#endregion game.Script_DebugRay
#region game.Script_Error
private static void New_Script_Error (ref DynVal v) {
v.obj = new game.Script_Error();
}
#region msg
private static void Get_Script_Error_msg (DynVal ctx, ref DynVal v) {
var self = (game.Script_Error)ctx.obj;
v.Set(self.msg);
}
private static void Set_Script_Error_msg (ref DynVal ctx, DynVal v) {
var self = (game.Script_Error)ctx.obj;
self.msg = v.str;
ctx.obj = self;
}
#endregion msg
#endregion game.Script_Error
#region game.Script_ArrayGet
private static void New_Script_ArrayGet (ref DynVal v) {
v.obj = new game.Script_ArrayGet();
}
#region arr
private static void Get_Script_ArrayGet_arr (DynVal ctx, ref DynVal v) {
var self = (game.Script_ArrayGet)ctx.obj;
v.Set((object)self.arr);
}
private static void Set_Script_ArrayGet_arr (ref DynVal ctx, DynVal v) {
var self = (game.Script_ArrayGet)ctx.obj;
self.arr = (game.ConfVarName)v.obj;
ctx.obj = self;
}
#endregion arr
#region idx
private static void Get_Script_ArrayGet_idx (DynVal ctx, ref DynVal v) {
var self = (game.Script_ArrayGet)ctx.obj;
// idx is an int and goes out through the int overload of Set.
v.Set(self.idx);
}
private static void Set_Script_ArrayGet_idx (ref DynVal ctx, DynVal v) {
var self = (game.Script_ArrayGet)ctx.obj;
// The script number is truncated to int, so 2.9 gives index 2; nothing here checks it against an
// array length.
self.idx = (int)v.num;
ctx.obj = self;
}
#endregion idx
#region var
private static void Get_Script_ArrayGet_var (DynVal ctx, ref DynVal v) {
var self = (game.Script_ArrayGet)ctx.obj;
v.Set((object)self.var);
}
private static void Set_Script_ArrayGet_var (ref DynVal ctx, DynVal v) {
var self = (game.Script_ArrayGet)ctx.obj;
self.var = (game.ConfVarName)v.obj;
ctx.obj = self;
}
#endregion var
#endregion game.Script_ArrayGet
#region game.Script_ArraySet
private static void New_Script_ArraySet (ref DynVal v) {
v.obj = new game.Script_ArraySet();
}
#region arr
private static void Get_Script_ArraySet_arr (DynVal ctx, ref DynVal v) {
var self = (game.Script_ArraySet)ctx.obj;
v.Set((object)self.arr);
}
private static void Set_Script_ArraySet_arr (ref DynVal ctx, DynVal v) {
var self = (game.Script_ArraySet)ctx.obj;
self.arr = (game.ConfVarName)v.obj;
ctx.obj = self;
}
#endregion arr
#region vals
private static void Get_Script_ArraySet_vals (DynVal ctx, ref DynVal v) {
var self = (game.Script_ArraySet)ctx.obj;
// Unlike the other getters, this writes only v.obj and hands out the node's own List<string>
// instance, so the list is shared rather than copied; its elements are strings, whereas the setter
// reads a List<DynVal>.
v.obj = self.vals;
}
private static void Set_Script_ArraySet_vals (ref DynVal ctx, DynVal v) {
var self = (game.Script_ArraySet)ctx.obj;
// The list is created on the first set and refilled in place by AddDynValArray_string on later
// sets.
if (self.vals == null) {
self.vals = new System.Collections.Generic.List<string>();
}
AddDynValArray_string(ref self.vals, v);
ctx.obj = self;
}
#endregion vals
#region strs
/// <summary>
/// strs works the same way as vals: the getter shares the list and the setter refills it in place.
/// </summary>
private static void Get_Script_ArraySet_strs (DynVal ctx, ref DynVal v) {
var self = (game.Script_ArraySet)ctx.obj;
v.obj = self.strs;
}
private static void Set_Script_ArraySet_strs (ref DynVal ctx, DynVal v) {
var self = (game.Script_ArraySet)ctx.obj;
if (self.strs == null) {
self.strs = new System.Collections.Generic.List<string>();
}
AddDynValArray_string(ref self.strs, v);
ctx.obj = self;
}
#endregion strs
#endregion game.Script_ArraySet
#region game.Script_Wait
private static void New_Script_Wait (ref DynVal v) {
v.obj = new game.Script_Wait();
}
#region ms
private static void Get_Script_Wait_ms (DynVal ctx, ref DynVal v) {
var self = (game.Script_Wait)ctx.obj;
v.Set((double)self.ms);
}
private static void Set_Script_Wait_ms (ref DynVal ctx, DynVal v) {
var self = (game.Script_Wait)ctx.obj;
// ms arrives as a script number and is cast to uint, dropping any fraction.
self.ms = (uint)v.num;
ctx.obj = self;
}
#endregion ms
#region sec
private static void Get_Script_Wait_sec (DynVal ctx, ref DynVal v) {
var self = (game.Script_Wait)ctx.obj;
v.Set((double)self.sec);
}
private static void Set_Script_Wait_sec (ref DynVal ctx, DynVal v) {
var self = (game.Script_Wait)ctx.obj;
self.sec = (float)v.num;
ctx.obj = self;
}
#endregion sec
#endregion game.Script_Wait
#region game.ConfRange
/// <summary>
/// Packed config types are created by encoding a fresh struct, so every slot of v is reset and only
/// the encoder's slots carry values.
/// </summary>
private static void New_ConfRange (ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Encode_ConfRange(new game.ConfRange(), out v);
}
#region min
private static void Get_ConfRange_min (DynVal ctx, ref DynVal v) {
// Packed getters decode the whole struct from ctx to read one field; for a ctx with _num 100 and
// num2 500, this returns 100.
bhl.BHL_DLL_AutoBindings.Decode_ConfRange(ctx, out var self);
v.Set((double)self.min);
}
/// <summary>
/// Packed setters decode, change one field and re-encode into ctx; a ctx holding min 100 and max
/// 500, set with v.num 200, becomes _num 200 and num2 500.
/// </summary>
private static void Set_ConfRange_min (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfRange(ctx, out var self);
self.min = (float)v.num;
// Encode_ConfRange rebuilds ctx from default(DynVal), so each set clears any slot the range layout
// does not use.
bhl.BHL_DLL_AutoBindings.Encode_ConfRange(self, out ctx);
}
#endregion min
#region max
private static void Get_ConfRange_max (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfRange(ctx, out var self);
v.Set((double)self.max);
}
private static void Set_ConfRange_max (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfRange(ctx, out var self);
self.max = (float)v.num;
bhl.BHL_DLL_AutoBindings.Encode_ConfRange(self, out ctx);
}
#endregion max
#endregion game.ConfRange
#region game.Script_WaitRandom
private static void New_Script_WaitRandom (ref DynVal v) {
v.obj = new game.Script_WaitRandom();
}
#region range_ms
private static void Get_Script_WaitRandom_range_ms (DynVal ctx, ref DynVal v) {
var self = (game.Script_WaitRandom)ctx.obj;
// The nested range is copied into v's numeric slots, so changing v later does not reach the node
// unless v is passed back through the setter.
bhl.BHL_DLL_AutoBindings.Encode_ConfRange(self.range_ms, out v);
}
private static void Set_Script_WaitRandom_range_ms (ref DynVal ctx, DynVal v) {
var self = (game.Script_WaitRandom)ctx.obj;
game.ConfRange range_msTmp;
// Decoding into a temporary and then assigning it replaces the node's range whole, min and max
// together.
bhl.BHL_DLL_AutoBindings.Decode_ConfRange(v, out range_msTmp);
self.range_ms = range_msTmp;
ctx.obj = self;
}
#endregion range_ms
#endregion game.Script_WaitRandom
#region game.Script_StateIs
private static void New_Script_StateIs (ref DynVal v) {
v.obj = new game.Script_StateIs();
}
#region state
private static void Get_Script_StateIs_state (DynVal ctx, ref DynVal v) {
var self = (game.Script_StateIs)ctx.obj;
// The getter passes the enum out through the object overload, whereas the setter below reads the
// numeric slot num and casts it through int.
v.Set((object)self.state);
}
private static void Set_Script_StateIs_state (ref DynVal ctx, DynVal v) {
var self = (game.Script_StateIs)ctx.obj;
self.state = (game.EnumScriptState)(int)v.num;
ctx.obj = self;
}
#endregion state
#endregion game.Script_StateIs
#region game.ConfTarget
/// <summary>
/// Encoding a fresh ConfTarget means the type slot num2 is set from the start.
/// </summary>
private static void New_ConfTarget (ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Encode_ConfTarget(new game.ConfTarget(), out v);
}
#region type
private static void Get_ConfTarget_type (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfTarget(ctx, out var self);
// type is decoded from num2 and passed out as a boxed enum object.
v.Set((object)self.type);
}
private static void Set_ConfTarget_type (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfTarget(ctx, out var self);
// The script number goes through int to the enum, and re-encoding then writes it back to num2 as a
// double.
self.type = (game.EnumTargetType)(int)v.num;
bhl.BHL_DLL_AutoBindings.Encode_ConfTarget(self, out ctx);
}
#endregion type
#region var
private static void Get_ConfTarget_var (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfTarget(ctx, out var self);
v.Set((object)self.var);
}
private static void Set_ConfTarget_var (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfTarget(ctx, out var self);
self.var = (game.ConfVarName)v.obj;
bhl.BHL_DLL_AutoBindings.Encode_ConfTarget(self, out ctx);
}
#endregion var
#region sval
private static void Get_ConfTarget_sval (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfTarget(ctx, out var self);
v.Set(self.sval);
}
private static void Set_ConfTarget_sval (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfTarget(ctx, out var self);
self.sval = v.str;
bhl.BHL_DLL_AutoBindings.Encode_ConfTarget(self, out ctx);
}
#endregion sval
#region val
private static void Get_ConfTarget_val (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfTarget(ctx, out var self);
v.Set((double)self.val);
}
private static void Set_ConfTarget_val (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfTarget(ctx, out var self);
self.val = (float)v.num;
bhl.BHL_DLL_AutoBindings.Encode_ConfTarget(self, out ctx);
}
#endregion val
#endregion game.ConfTarget
#region game.Script_StateSet
private static void New_Script_StateSet (ref DynVal v) {
v.obj = new game.Script_StateSet();
}
#region target
private static void Get_Script_StateSet_target (DynVal ctx, ref DynVal v) {
var self = (game.Script_StateSet)ctx.obj;
// Encoding the nested target fills v in the ConfTarget layout, with the type in num2.
bhl.BHL_DLL_AutoBindings.Encode_ConfTarget(self.target, out v);
}
private static void Set_Script_StateSet_target (ref DynVal ctx, DynVal v) {
var self = (game.Script_StateSet)ctx.obj;
game.ConfTarget targetTmp;
// v must use the ConfTarget layout, as made by New_ConfTarget or the getter above; a DynVal packed
// for another config type would be read with the wrong meaning for each slot.
bhl.BHL_DLL_AutoBindings.Decode_ConfTarget(v, out targetTmp);
self.target = targetTmp;
ctx.obj = self;
}
#endregion target
#region state
private static void Get_Script_StateSet_state (DynVal ctx, ref DynVal v) {
var self = (game.Script_StateSet)ctx.obj;
// state and provided expose EnumScriptState the same way: it goes out boxed through the object
// overload and comes back from num through int.
v.Set((object)self.state);
}
private static void Set_Script_StateSet_state (ref DynVal ctx, DynVal v) {
var self = (game.Script_StateSet)ctx.obj;
self.state = (game.EnumScriptState)(int)v.num;
ctx.obj = self;
}
#endregion state
#region provided
private static void Get_Script_StateSet_provided (DynVal ctx, ref DynVal v) {
var self = (game.Script_StateSet)ctx.obj;
v.Set((object)self.provided);
}
private static void Set_Script_StateSet_provided (ref DynVal ctx, DynVal v) {
var self = (game.Script_StateSet)ctx.obj;
self.provided = (game.EnumScriptState)(int)v.num;
ctx.obj = self;
}
#endregion provided
#endregion game.Script_StateSet
#region game.Script_UnitDie
private static void New_Script_UnitDie (ref DynVal v) {
v.obj = new game.Script_UnitDie();
}
#region duration
private static void Get_Script_UnitDie_duration (DynVal ctx, ref DynVal v) {
var self = (game.Script_UnitDie)ctx.obj;
v.Set((double)self.duration);
}
private static void Set_Script_UnitDie_duration (ref DynVal ctx, DynVal v) {
var self = (game.Script_UnitDie)ctx.obj;
self.duration = (float)v.num;
ctx.obj = self;
}
#endregion duration
#endregion game.Script_UnitDie
#region game.Script_UpdateGoToViewNavPath
private static void New_Script_UpdateGoToViewNavPath (ref DynVal v) {
v.obj = new game.Script_UpdateGoToViewNavPath();
}
#region fully_in_bounds
private static void Get_Script_UpdateGoToViewNavPath_fully_in_bounds (DynVal ctx, ref DynVal v) {
var self = (game.Script_UpdateGoToViewNavPath)ctx.obj;
// The byte goes out as int and comes back from num cast to byte, so a script value of 1.0 stores
// 1.
v.Set((int)self.fully_in_bounds);
}
private static void Set_Script_UpdateGoToViewNavPath_fully_in_bounds (ref DynVal ctx, DynVal v) {
var self = (game.Script_UpdateGoToViewNavPath)ctx.obj;
self.fully_in_bounds = (byte)v.num;
ctx.obj = self;
}
#endregion fully_in_bounds
#endregion game.Script_UpdateGoToViewNavPath
#region game.ConfPosition
/// <summary>
/// Encoding a fresh ConfPosition gives v exactly the slots Decode_ConfPosition reads.
/// </summary>
private static void New_ConfPosition (ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Encode_ConfPosition(new game.ConfPosition(), out v);
}
#region type
/// <summary>
/// Every ConfPosition accessor decodes all seven fields even when only one is needed, and every
/// setter re-encodes all seven.
/// </summary>
private static void Get_ConfPosition_type (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
v.Set((object)self.type);
}
/// <summary>
/// The type arrives as a script number, is cast through int to the enum, and the encoder stores it
/// back in _type.
/// </summary>
private static void Set_ConfPosition_type (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
self.type = (game.EnumPositionType)(int)v.num;
bhl.BHL_DLL_AutoBindings.Encode_ConfPosition(self, out ctx);
}
#endregion type
#region x
/// <summary>
/// x lives in num2; a value of 3.5 set through Set_ConfPosition_x reads back here as 3.5, since
/// float holds it exactly.
/// </summary>
private static void Get_ConfPosition_x (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
v.Set((double)self.x);
}
private static void Set_ConfPosition_x (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
self.x = (float)v.num;
bhl.BHL_DLL_AutoBindings.Encode_ConfPosition(self, out ctx);
}
#endregion x
#region y
private static void Get_ConfPosition_y (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
v.Set((double)self.y);
}
private static void Set_ConfPosition_y (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
self.y = (float)v.num;
bhl.BHL_DLL_AutoBindings.Encode_ConfPosition(self, out ctx);
}
#endregion y
#region z
private static void Get_ConfPosition_z (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
v.Set((double)self.z);
}
private static void Set_ConfPosition_z (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
self.z = (float)v.num;
bhl.BHL_DLL_AutoBindings.Encode_ConfPosition(self, out ctx);
}
#endregion z
#region var
private static void Get_ConfPosition_var (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
v.Set((object)self.var);
}
private static void Set_ConfPosition_var (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
// The variable must arrive in v.obj as a ConfVarName; after re-encoding it is kept in ctx._obj.
self.var = (game.ConfVarName)v.obj;
bhl.BHL_DLL_AutoBindings.Encode_ConfPosition(self, out ctx);
}
#endregion var
#region sval
private static void Get_ConfPosition_sval (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
v.Set(self.sval);
}
private static void Set_ConfPosition_sval (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
self.sval = v.str;
bhl.BHL_DLL_AutoBindings.Encode_ConfPosition(self, out ctx);
}
#endregion sval
#region val
private static void Get_ConfPosition_val (DynVal ctx, ref DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
v.Set((double)self.val);
}
/// <summary>
/// val is narrowed to float and stored in _num, apart from the coordinate slots num2 to num4.
/// </summary>
private static void Set_ConfPosition_val (ref DynVal ctx, DynVal v) {
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(ctx, out var self);
self.val = (float)v.num;
bhl.BHL_DLL_AutoBindings.Encode_ConfPosition(self, out ctx);
}
#endregion val
#endregion game.ConfPosition
#region game.Script_UpdateGoToNonSpawnNavPath
private static void New_Script_UpdateGoToNonSpawnNavPath (ref DynVal v) {
v.obj = new game.Script_UpdateGoToNonSpawnNavPath();
}
#region pos
private static void Get_Script_UpdateGoToNonSpawnNavPath_pos (DynVal ctx, ref DynVal v) {
var self = (game.Script_UpdateGoToNonSpawnNavPath)ctx.obj;
// The nested position is encoded into v using all seven ConfPosition slots.
bhl.BHL_DLL_AutoBindings.Encode_ConfPosition(self.pos, out v);
}
private static void Set_Script_UpdateGoToNonSpawnNavPath_pos (ref DynVal ctx, DynVal v) {
var self = (game.Script_UpdateGoToNonSpawnNavPath)ctx.obj;
game.ConfPosition posTmp;
// Decoding v into a temporary and assigning it replaces the whole position, including its variable
// reference and string.
bhl.BHL_DLL_AutoBindings.Decode_ConfPosition(v, out posTmp);
self.pos = posTmp;
ctx.obj = self;
}
#endregion pos
#endregion game.Script_UpdateGoToNonSpawnNavPath
#region game.Script_UpdateNavPathFromVar
/// <summary>
/// Created as an object in obj, like the other script node types.
/// </summary>
private static void New_Script_UpdateNavPathFromVar (ref DynVal v) {
v.obj = new game.Script_UpdateNavPathFromVar();
}
#region var
private static void Get_Script_UpdateNavPathFromVar_var (DynVal ctx, ref DynVal v) {
var self = (game.Script_UpdateNavPathFromVar)ctx.obj;
// The variable reference goes out through the object overload, so a script reads a ConfVarName
// from obj, as with Script_DebugVar.
v.Set((object)self.var);
}
#endregion var
#endregion game.Script_UpdateNavPathFromVar
}}
