// Generated from BHL_DLL_AutoBindings.Script_Debug_Script_UpdateNavPathFromVar.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// This file names its hooks New_X, Get_X_field and Set_X_field, the reverse of the X_New
		/// and X_get_field pattern in RegisterPart5. The hook fields assigned here must exist under
		/// exactly these names, or the file does not compile.
		/// </summary>
		static partial void RegisterPart2(GlobalScope globs) {
			ClassBindSymbol klass;
			// Each hook is assigned inside the argument, as in RegisterPart5, so it holds the
			// creator or accessor before the symbol that receives it is defined.
			klass = globs.define(new ClassBindSymbol("Script_Debug", New_Script_Debug_hook = New_Script_Debug));
			klass.define(new FieldSymbol("msg", globs.type("string"), Get_Script_Debug_msg_hook = Get_Script_Debug_msg, Set_Script_Debug_msg_hook = Set_Script_Debug_msg));
			// ConfVarName is defined before Script_DebugVar, the first class in this file with a
			// field of that type. The same holds for ConfRange before Script_WaitRandom,
			// ConfTarget before Script_StateSet and ConfPosition before
			// Script_UpdateGoToNonSpawnNavPath. Moving one of these classes below its first user
			// changes that order.
			klass = globs.define(new ClassBindSymbol("ConfVarName", New_ConfVarName_hook = New_ConfVarName));
			klass.define(new FieldSymbol("type", globs.type("int"), Get_ConfVarName_type_hook = Get_ConfVarName_type, Set_ConfVarName_type_hook = Set_ConfVarName_type));
			klass.define(new FieldSymbol("n", globs.type("int"), Get_ConfVarName_n_hook = Get_ConfVarName_n, Set_ConfVarName_n_hook = Set_ConfVarName_n));
			klass.define(new FieldSymbol("s", globs.type("string"), Get_ConfVarName_s_hook = Get_ConfVarName_s, Set_ConfVarName_s_hook = Set_ConfVarName_s));
			klass = globs.define(new ClassBindSymbol("Script_DebugVar", New_Script_DebugVar_hook = New_Script_DebugVar));
			klass.define(new FieldSymbol("msg", globs.type("string"), Get_Script_DebugVar_msg_hook = Get_Script_DebugVar_msg, Set_Script_DebugVar_msg_hook = Set_Script_DebugVar_msg));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Get_Script_DebugVar_var_hook = Get_Script_DebugVar_var, Set_Script_DebugVar_var_hook = Set_Script_DebugVar_var));
			klass = globs.define(new ClassBindSymbol("Script_DebugRay", New_Script_DebugRay_hook = New_Script_DebugRay));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Get_Script_DebugRay_var_hook = Get_Script_DebugRay_var, Set_Script_DebugRay_var_hook = Set_Script_DebugRay_var));
			klass.define(new FieldSymbol("ttl", globs.type("float"), Get_Script_DebugRay_ttl_hook = Get_Script_DebugRay_ttl, Set_Script_DebugRay_ttl_hook = Set_Script_DebugRay_ttl));
			klass = globs.define(new ClassBindSymbol("Script_Error", New_Script_Error_hook = New_Script_Error));
			klass.define(new FieldSymbol("msg", globs.type("string"), Get_Script_Error_msg_hook = Get_Script_Error_msg, Set_Script_Error_msg_hook = Set_Script_Error_msg));
			klass = globs.define(new ClassBindSymbol("Script_ArrayGet", New_Script_ArrayGet_hook = New_Script_ArrayGet));
			klass.define(new FieldSymbol("arr", globs.type("ConfVarName"), Get_Script_ArrayGet_arr_hook = Get_Script_ArrayGet_arr, Set_Script_ArrayGet_arr_hook = Set_Script_ArrayGet_arr));
			klass.define(new FieldSymbol("idx", globs.type("int"), Get_Script_ArrayGet_idx_hook = Get_Script_ArrayGet_idx, Set_Script_ArrayGet_idx_hook = Set_Script_ArrayGet_idx));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Get_Script_ArrayGet_var_hook = Get_Script_ArrayGet_var, Set_Script_ArrayGet_var_hook = Set_Script_ArrayGet_var));
			klass = globs.define(new ClassBindSymbol("Script_ArraySet", New_Script_ArraySet_hook = New_Script_ArraySet));
			klass.define(new FieldSymbol("arr", globs.type("ConfVarName"), Get_Script_ArraySet_arr_hook = Get_Script_ArraySet_arr, Set_Script_ArraySet_arr_hook = Set_Script_ArraySet_arr));
			// The array type is fetched by the name "string[]". vals and strs share that type but
			// keep separate hook pairs.
			klass.define(new FieldSymbol("vals", globs.type("string[]"), Get_Script_ArraySet_vals_hook = Get_Script_ArraySet_vals, Set_Script_ArraySet_vals_hook = Set_Script_ArraySet_vals));
			klass.define(new FieldSymbol("strs", globs.type("string[]"), Get_Script_ArraySet_strs_hook = Get_Script_ArraySet_strs, Set_Script_ArraySet_strs_hook = Set_Script_ArraySet_strs));
			klass = globs.define(new ClassBindSymbol("Script_Wait", New_Script_Wait_hook = New_Script_Wait));
			// Script_Wait registers both an int ms and a float sec. Nothing in this registration
			// picks one over the other.
			klass.define(new FieldSymbol("ms", globs.type("int"), Get_Script_Wait_ms_hook = Get_Script_Wait_ms, Set_Script_Wait_ms_hook = Set_Script_Wait_ms));
			klass.define(new FieldSymbol("sec", globs.type("float"), Get_Script_Wait_sec_hook = Get_Script_Wait_sec, Set_Script_Wait_sec_hook = Set_Script_Wait_sec));
			klass = globs.define(new ClassBindSymbol("ConfRange", New_ConfRange_hook = New_ConfRange));
			klass.define(new FieldSymbol("min", globs.type("float"), Get_ConfRange_min_hook = Get_ConfRange_min, Set_ConfRange_min_hook = Set_ConfRange_min));
			klass.define(new FieldSymbol("max", globs.type("float"), Get_ConfRange_max_hook = Get_ConfRange_max, Set_ConfRange_max_hook = Set_ConfRange_max));
			klass = globs.define(new ClassBindSymbol("Script_WaitRandom", New_Script_WaitRandom_hook = New_Script_WaitRandom));
			// range_ms reuses ConfRange, so its bounds reach scripts as ConfRange's float min and
			// max.
			klass.define(new FieldSymbol("range_ms", globs.type("ConfRange"), Get_Script_WaitRandom_range_ms_hook = Get_Script_WaitRandom_range_ms, Set_Script_WaitRandom_range_ms_hook = Set_Script_WaitRandom_range_ms));
			klass = globs.define(new ClassBindSymbol("Script_StateIs", New_Script_StateIs_hook = New_Script_StateIs));
			// EnumScriptState, like EnumTargetType and EnumPositionType further down, is fetched
			// by name and is not defined in this method.
			klass.define(new FieldSymbol("state", globs.type("EnumScriptState"), Get_Script_StateIs_state_hook = Get_Script_StateIs_state, Set_Script_StateIs_state_hook = Set_Script_StateIs_state));
			klass = globs.define(new ClassBindSymbol("ConfTarget", New_ConfTarget_hook = New_ConfTarget));
			klass.define(new FieldSymbol("type", globs.type("EnumTargetType"), Get_ConfTarget_type_hook = Get_ConfTarget_type, Set_ConfTarget_type_hook = Set_ConfTarget_type));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Get_ConfTarget_var_hook = Get_ConfTarget_var, Set_ConfTarget_var_hook = Set_ConfTarget_var));
			klass.define(new FieldSymbol("sval", globs.type("string"), Get_ConfTarget_sval_hook = Get_ConfTarget_sval, Set_ConfTarget_sval_hook = Set_ConfTarget_sval));
			klass.define(new FieldSymbol("val", globs.type("float"), Get_ConfTarget_val_hook = Get_ConfTarget_val, Set_ConfTarget_val_hook = Set_ConfTarget_val));
			klass = globs.define(new ClassBindSymbol("Script_StateSet", New_Script_StateSet_hook = New_Script_StateSet));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Get_Script_StateSet_target_hook = Get_Script_StateSet_target, Set_Script_StateSet_target_hook = Set_Script_StateSet_target));
			klass.define(new FieldSymbol("state", globs.type("EnumScriptState"), Get_Script_StateSet_state_hook = Get_Script_StateSet_state, Set_Script_StateSet_state_hook = Set_Script_StateSet_state));
			// state and provided share the type EnumScriptState but are separate fields with their
			// own getter and setter hooks.
			klass.define(new FieldSymbol("provided", globs.type("EnumScriptState"), Get_Script_StateSet_provided_hook = Get_Script_StateSet_provided, Set_Script_StateSet_provided_hook = Set_Script_StateSet_provided));
			klass = globs.define(new ClassBindSymbol("Script_UnitDie", New_Script_UnitDie_hook = New_Script_UnitDie));
			klass.define(new FieldSymbol("duration", globs.type("float"), Get_Script_UnitDie_duration_hook = Get_Script_UnitDie_duration, Set_Script_UnitDie_duration_hook = Set_Script_UnitDie_duration));
			klass = globs.define(new ClassBindSymbol("Script_UpdateGoToViewNavPath", New_Script_UpdateGoToViewNavPath_hook = New_Script_UpdateGoToViewNavPath));
			// fully_in_bounds is bound as int, so scripts read and write it as a number.
			klass.define(new FieldSymbol("fully_in_bounds", globs.type("int"), Get_Script_UpdateGoToViewNavPath_fully_in_bounds_hook = Get_Script_UpdateGoToViewNavPath_fully_in_bounds, Set_Script_UpdateGoToViewNavPath_fully_in_bounds_hook = Set_Script_UpdateGoToViewNavPath_fully_in_bounds));
			klass = globs.define(new ClassBindSymbol("ConfPosition", New_ConfPosition_hook = New_ConfPosition));
			klass.define(new FieldSymbol("type", globs.type("EnumPositionType"), Get_ConfPosition_type_hook = Get_ConfPosition_type, Set_ConfPosition_type_hook = Set_ConfPosition_type));
			klass.define(new FieldSymbol("x", globs.type("float"), Get_ConfPosition_x_hook = Get_ConfPosition_x, Set_ConfPosition_x_hook = Set_ConfPosition_x));
			klass.define(new FieldSymbol("y", globs.type("float"), Get_ConfPosition_y_hook = Get_ConfPosition_y, Set_ConfPosition_y_hook = Set_ConfPosition_y));
			klass.define(new FieldSymbol("z", globs.type("float"), Get_ConfPosition_z_hook = Get_ConfPosition_z, Set_ConfPosition_z_hook = Set_ConfPosition_z));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Get_ConfPosition_var_hook = Get_ConfPosition_var, Set_ConfPosition_var_hook = Set_ConfPosition_var));
			klass.define(new FieldSymbol("sval", globs.type("string"), Get_ConfPosition_sval_hook = Get_ConfPosition_sval, Set_ConfPosition_sval_hook = Set_ConfPosition_sval));
			// ConfPosition carries the same var, sval and val fields as ConfTarget, plus its own
			// type and x, y, z. Each class fills its own hooks for these, so a change to one
			// class's fields does not carry over to the other.
			klass.define(new FieldSymbol("val", globs.type("float"), Get_ConfPosition_val_hook = Get_ConfPosition_val, Set_ConfPosition_val_hook = Set_ConfPosition_val));
			klass = globs.define(new ClassBindSymbol("Script_UpdateGoToNonSpawnNavPath", New_Script_UpdateGoToNonSpawnNavPath_hook = New_Script_UpdateGoToNonSpawnNavPath));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Get_Script_UpdateGoToNonSpawnNavPath_pos_hook = Get_Script_UpdateGoToNonSpawnNavPath_pos, Set_Script_UpdateGoToNonSpawnNavPath_pos_hook = Set_Script_UpdateGoToNonSpawnNavPath_pos));
			klass = globs.define(new ClassBindSymbol("Script_UpdateNavPathFromVar", New_Script_UpdateNavPathFromVar_hook = New_Script_UpdateNavPathFromVar));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Get_Script_UpdateNavPathFromVar_var_hook = Get_Script_UpdateNavPathFromVar_var, Set_Script_UpdateNavPathFromVar_var_hook = Set_Script_UpdateNavPathFromVar_var));
			// time_threshold is bound as a plain float, and this registration fixes no range for
			// it.
			klass.define(new FieldSymbol("time_threshold", globs.type("float"), Get_Script_UpdateNavPathFromVar_time_threshold_hook = Get_Script_UpdateNavPathFromVar_time_threshold, Set_Script_UpdateNavPathFromVar_time_threshold_hook = Set_Script_UpdateNavPathFromVar_time_threshold));
		}
	}
}
