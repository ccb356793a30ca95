// Generated from BHL_DLL_AutoBindings.Script_Debug_Script_UpdateNavPathFromVar.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart2(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_Debug", c = New_Script_Debug));
			klass.define(new FieldSymbol("msg", globs.type("string"), d = Get_Script_Debug_msg, e = Set_Script_Debug_msg));
			klass = globs.define(new ClassBindSymbol("ConfVarName", f = New_ConfVarName));
			klass.define(new FieldSymbol("type", globs.type("int"), h = Get_ConfVarName_type, i = Set_ConfVarName_type));
			klass.define(new FieldSymbol("n", globs.type("int"), j = Get_ConfVarName_n, k = Set_ConfVarName_n));
			klass.define(new FieldSymbol("s", globs.type("string"), l = Get_ConfVarName_s, m = Set_ConfVarName_s));
			klass = globs.define(new ClassBindSymbol("Script_DebugVar", o = New_Script_DebugVar));
			klass.define(new FieldSymbol("msg", globs.type("string"), q = Get_Script_DebugVar_msg, u = Set_Script_DebugVar_msg));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), w = Get_Script_DebugVar_var, aa = Set_Script_DebugVar_var));
			klass = globs.define(new ClassBindSymbol("Script_DebugRay", ab = New_Script_DebugRay));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ac = Get_Script_DebugRay_var, ad = Set_Script_DebugRay_var));
			klass.define(new FieldSymbol("ttl", globs.type("float"), ae = Get_Script_DebugRay_ttl, af = Set_Script_DebugRay_ttl));
			klass = globs.define(new ClassBindSymbol("Script_Error", ag = New_Script_Error));
			klass.define(new FieldSymbol("msg", globs.type("string"), ah = Get_Script_Error_msg, ai = Set_Script_Error_msg));
			klass = globs.define(new ClassBindSymbol("Script_ArrayGet", aj = New_Script_ArrayGet));
			klass.define(new FieldSymbol("arr", globs.type("ConfVarName"), ak = Get_Script_ArrayGet_arr, al = Set_Script_ArrayGet_arr));
			klass.define(new FieldSymbol("idx", globs.type("int"), am = Get_Script_ArrayGet_idx, an = Set_Script_ArrayGet_idx));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ao = Get_Script_ArrayGet_var, ap = Set_Script_ArrayGet_var));
			klass = globs.define(new ClassBindSymbol("Script_ArraySet", aq = New_Script_ArraySet));
			klass.define(new FieldSymbol("arr", globs.type("ConfVarName"), ar = Get_Script_ArraySet_arr, at = Set_Script_ArraySet_arr));
			klass.define(new FieldSymbol("vals", globs.type("string[]"), au = Get_Script_ArraySet_vals, av = Set_Script_ArraySet_vals));
			klass.define(new FieldSymbol("strs", globs.type("string[]"), aw = Get_Script_ArraySet_strs, ax = Set_Script_ArraySet_strs));
			klass = globs.define(new ClassBindSymbol("Script_Wait", ay = New_Script_Wait));
			klass.define(new FieldSymbol("ms", globs.type("int"), az = Get_Script_Wait_ms, ba = Set_Script_Wait_ms));
			klass.define(new FieldSymbol("sec", globs.type("float"), bb = Get_Script_Wait_sec, bc = Set_Script_Wait_sec));
			klass = globs.define(new ClassBindSymbol("ConfRange", bd = New_ConfRange));
			klass.define(new FieldSymbol("min", globs.type("float"), be = Get_ConfRange_min, bf = Set_ConfRange_min));
			klass.define(new FieldSymbol("max", globs.type("float"), bg = Get_ConfRange_max, bh = Set_ConfRange_max));
			klass = globs.define(new ClassBindSymbol("Script_WaitRandom", bi = New_Script_WaitRandom));
			klass.define(new FieldSymbol("range_ms", globs.type("ConfRange"), bj = Get_Script_WaitRandom_range_ms, bk = Set_Script_WaitRandom_range_ms));
			klass = globs.define(new ClassBindSymbol("Script_StateIs", bl = New_Script_StateIs));
			klass.define(new FieldSymbol("state", globs.type("EnumScriptState"), bm = Get_Script_StateIs_state, bn = Set_Script_StateIs_state));
			klass = globs.define(new ClassBindSymbol("ConfTarget", bo = New_ConfTarget));
			klass.define(new FieldSymbol("type", globs.type("EnumTargetType"), bp = Get_ConfTarget_type, bq = Set_ConfTarget_type));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), br = Get_ConfTarget_var, bs = Set_ConfTarget_var));
			klass.define(new FieldSymbol("sval", globs.type("string"), bt = Get_ConfTarget_sval, bu = Set_ConfTarget_sval));
			klass.define(new FieldSymbol("val", globs.type("float"), bv = Get_ConfTarget_val, bw = Set_ConfTarget_val));
			klass = globs.define(new ClassBindSymbol("Script_StateSet", bx = New_Script_StateSet));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bz = Get_Script_StateSet_target, ca = Set_Script_StateSet_target));
			klass.define(new FieldSymbol("state", globs.type("EnumScriptState"), cb = Get_Script_StateSet_state, cc = Set_Script_StateSet_state));
			klass.define(new FieldSymbol("provided", globs.type("EnumScriptState"), cd = Get_Script_StateSet_provided, ce = Set_Script_StateSet_provided));
			klass = globs.define(new ClassBindSymbol("Script_UnitDie", cf = New_Script_UnitDie));
			klass.define(new FieldSymbol("duration", globs.type("float"), cg = Get_Script_UnitDie_duration, ch = Set_Script_UnitDie_duration));
			klass = globs.define(new ClassBindSymbol("Script_UpdateGoToViewNavPath", ci = New_Script_UpdateGoToViewNavPath));
			klass.define(new FieldSymbol("fully_in_bounds", globs.type("int"), cj = Get_Script_UpdateGoToViewNavPath_fully_in_bounds, ck = Set_Script_UpdateGoToViewNavPath_fully_in_bounds));
			klass = globs.define(new ClassBindSymbol("ConfPosition", cl = New_ConfPosition));
			klass.define(new FieldSymbol("type", globs.type("EnumPositionType"), cm = Get_ConfPosition_type, cn = Set_ConfPosition_type));
			klass.define(new FieldSymbol("x", globs.type("float"), co = Get_ConfPosition_x, cp = Set_ConfPosition_x));
			klass.define(new FieldSymbol("y", globs.type("float"), cq = Get_ConfPosition_y, cr = Set_ConfPosition_y));
			klass.define(new FieldSymbol("z", globs.type("float"), cs = Get_ConfPosition_z, ct = Set_ConfPosition_z));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cu = Get_ConfPosition_var, cv = Set_ConfPosition_var));
			klass.define(new FieldSymbol("sval", globs.type("string"), cw = Get_ConfPosition_sval, cx = Set_ConfPosition_sval));
			klass.define(new FieldSymbol("val", globs.type("float"), cy = Get_ConfPosition_val, cz = Set_ConfPosition_val));
			klass = globs.define(new ClassBindSymbol("Script_UpdateGoToNonSpawnNavPath", da = New_Script_UpdateGoToNonSpawnNavPath));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), db = Get_Script_UpdateGoToNonSpawnNavPath_pos, dc = Set_Script_UpdateGoToNonSpawnNavPath_pos));
			klass = globs.define(new ClassBindSymbol("Script_UpdateNavPathFromVar", dd = New_Script_UpdateNavPathFromVar));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), de = Get_Script_UpdateNavPathFromVar_var, df = Set_Script_UpdateNavPathFromVar_var));
			klass.define(new FieldSymbol("time_threshold", globs.type("float"), dg = Get_Script_UpdateNavPathFromVar_time_threshold, dh = Set_Script_UpdateNavPathFromVar_time_threshold));
		}
	}
}
