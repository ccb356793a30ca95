// Generated from BHL_DLL_AutoBindings.Script_AnimIsBeingPlayed_ConfVec3.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Registers every class from Script_AnimIsBeingPlayed through ConfVec3 with globs. This is
		/// a partial void method, so if this body is ever removed, C# drops the call to
		/// RegisterPart8 without a build error. Its classes would then go unregistered and their
		/// hooks left unset.
		/// </summary>
		static partial void RegisterPart8(GlobalScope globs) {
			// Holds whichever class was defined last. Each klass.define below attaches to that
			// class, so a field line must stay below its own class line and above the next
			// globs.define.
			ClassBindSymbol klass;
			// The assignment inside the argument stores the creator in the static hook and passes
			// that same value to the symbol. The symbol and Script_AnimIsBeingPlayed_New_hook
			// therefore always hold one delegate. Every getter and setter below repeats this
			// pattern, so this registration is also what fills the hooks.
			klass = globs.define(new ClassBindSymbol("Script_AnimIsBeingPlayed", Script_AnimIsBeingPlayed_New_hook = Script_AnimIsBeingPlayed_New));
			// Field types are looked up by their name strings. A type renamed elsewhere must be
			// renamed in each of these strings, or the lookup no longer matches it.
			klass.define(new FieldSymbol("action", globs.type("string"), Script_AnimIsBeingPlayed_get_action_hook = Script_AnimIsBeingPlayed_get_action, Script_AnimIsBeingPlayed_set_action_hook = Script_AnimIsBeingPlayed_set_action));
			klass.define(new FieldSymbol("trigger", globs.type("string"), Script_AnimIsBeingPlayed_get_trigger_hook = Script_AnimIsBeingPlayed_get_trigger, Script_AnimIsBeingPlayed_set_trigger_hook = Script_AnimIsBeingPlayed_set_trigger));
			klass = globs.define(new ClassBindSymbol("Script_SetAnimParam", Script_SetAnimParam_New_hook = Script_SetAnimParam_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_SetAnimParam_get_name_hook = Script_SetAnimParam_get_name, Script_SetAnimParam_set_name_hook = Script_SetAnimParam_set_name));
			klass.define(new FieldSymbol("val", globs.type("float"), Script_SetAnimParam_get_val_hook = Script_SetAnimParam_get_val, Script_SetAnimParam_set_val_hook = Script_SetAnimParam_set_val));
			// Script_CheckAnimParam and Script_WaitAnimParam bind the same three fields, name, op
			// and val, with the same types. They are registered separately, so a change to one
			// class's fields is not carried to the other.
			klass = globs.define(new ClassBindSymbol("Script_CheckAnimParam", Script_CheckAnimParam_New_hook = Script_CheckAnimParam_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_CheckAnimParam_get_name_hook = Script_CheckAnimParam_get_name, Script_CheckAnimParam_set_name_hook = Script_CheckAnimParam_set_name));
			// EnumCompareOp is referenced here by name only. It is not defined in this part.
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), Script_CheckAnimParam_get_op_hook = Script_CheckAnimParam_get_op, Script_CheckAnimParam_set_op_hook = Script_CheckAnimParam_set_op));
			klass.define(new FieldSymbol("val", globs.type("float"), Script_CheckAnimParam_get_val_hook = Script_CheckAnimParam_get_val, Script_CheckAnimParam_set_val_hook = Script_CheckAnimParam_set_val));
			klass = globs.define(new ClassBindSymbol("Script_CheckWeaponType", Script_CheckWeaponType_New_hook = Script_CheckWeaponType_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_CheckWeaponType_get_target_hook = Script_CheckWeaponType_get_target, Script_CheckWeaponType_set_target_hook = Script_CheckWeaponType_set_target));
			klass.define(new FieldSymbol("type", globs.type("EnumWeaponType"), Script_CheckWeaponType_get_type_hook = Script_CheckWeaponType_get_type, Script_CheckWeaponType_set_type_hook = Script_CheckWeaponType_set_type));
			// Script_WaitAnimEvent binds just one field, name, as a string.
			klass = globs.define(new ClassBindSymbol("Script_WaitAnimEvent", Script_WaitAnimEvent_New_hook = Script_WaitAnimEvent_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_WaitAnimEvent_get_name_hook = Script_WaitAnimEvent_get_name, Script_WaitAnimEvent_set_name_hook = Script_WaitAnimEvent_set_name));
			klass = globs.define(new ClassBindSymbol("Script_WaitAnimParam", Script_WaitAnimParam_New_hook = Script_WaitAnimParam_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_WaitAnimParam_get_name_hook = Script_WaitAnimParam_get_name, Script_WaitAnimParam_set_name_hook = Script_WaitAnimParam_set_name));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), Script_WaitAnimParam_get_op_hook = Script_WaitAnimParam_get_op, Script_WaitAnimParam_set_op_hook = Script_WaitAnimParam_set_op));
			klass.define(new FieldSymbol("val", globs.type("float"), Script_WaitAnimParam_get_val_hook = Script_WaitAnimParam_get_val, Script_WaitAnimParam_set_val_hook = Script_WaitAnimParam_set_val));
			// var takes the type ConfVarName, which is a registered class, not a plain string.
			// mode is bound as a plain int.
			klass = globs.define(new ClassBindSymbol("Script_AnimParam2Var", Script_AnimParam2Var_New_hook = Script_AnimParam2Var_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_AnimParam2Var_get_name_hook = Script_AnimParam2Var_get_name, Script_AnimParam2Var_set_name_hook = Script_AnimParam2Var_set_name));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_AnimParam2Var_get_var_hook = Script_AnimParam2Var_get_var, Script_AnimParam2Var_set_var_hook = Script_AnimParam2Var_set_var));
			klass.define(new FieldSymbol("mode", globs.type("int"), Script_AnimParam2Var_get_mode_hook = Script_AnimParam2Var_get_mode, Script_AnimParam2Var_set_mode_hook = Script_AnimParam2Var_set_mode));
			klass = globs.define(new ClassBindSymbol("Script_CheckAnimParamExists", Script_CheckAnimParamExists_New_hook = Script_CheckAnimParamExists_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_CheckAnimParamExists_get_name_hook = Script_CheckAnimParamExists_get_name, Script_CheckAnimParamExists_set_name_hook = Script_CheckAnimParamExists_set_name));
			// ConfColor is defined here, ahead of Script_KeepWeaponTrail, whose color field names
			// "ConfColor" by string. Its four channels r, g, b and a are each bound as float.
			klass = globs.define(new ClassBindSymbol("ConfColor", ConfColor_New_hook = ConfColor_New));
			klass.define(new FieldSymbol("r", globs.type("float"), ConfColor_get_r_hook = ConfColor_get_r, ConfColor_set_r_hook = ConfColor_set_r));
			klass.define(new FieldSymbol("g", globs.type("float"), ConfColor_get_g_hook = ConfColor_get_g, ConfColor_set_g_hook = ConfColor_set_g));
			klass.define(new FieldSymbol("b", globs.type("float"), ConfColor_get_b_hook = ConfColor_get_b, ConfColor_set_b_hook = ConfColor_set_b));
			klass.define(new FieldSymbol("a", globs.type("float"), ConfColor_get_a_hook = ConfColor_get_a, ConfColor_set_a_hook = ConfColor_set_a));
			// use_color is an int and color is a ConfColor. The two are separate fields, each with
			// its own getter and setter hooks.
			klass = globs.define(new ClassBindSymbol("Script_KeepWeaponTrail", Script_KeepWeaponTrail_New_hook = Script_KeepWeaponTrail_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), Script_KeepWeaponTrail_get_prefab_hook = Script_KeepWeaponTrail_get_prefab, Script_KeepWeaponTrail_set_prefab_hook = Script_KeepWeaponTrail_set_prefab));
			klass.define(new FieldSymbol("use_color", globs.type("int"), Script_KeepWeaponTrail_get_use_color_hook = Script_KeepWeaponTrail_get_use_color, Script_KeepWeaponTrail_set_use_color_hook = Script_KeepWeaponTrail_set_use_color));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), Script_KeepWeaponTrail_get_color_hook = Script_KeepWeaponTrail_get_color, Script_KeepWeaponTrail_set_color_hook = Script_KeepWeaponTrail_set_color));
			// ItemAmount is defined ahead of Script_DropLoot, whose force_items field names the
			// array type "ItemAmount[]".
			klass = globs.define(new ClassBindSymbol("ItemAmount", ItemAmount_New_hook = ItemAmount_New));
			klass.define(new FieldSymbol("proto_id", globs.type("ItemAmount"), ItemAmount_get_proto_id_hook = ItemAmount_get_proto_id, ItemAmount_set_proto_id_hook = ItemAmount_set_proto_id));
			klass.define(new FieldSymbol("amount", globs.type("ItemAmount"), ItemAmount_get_amount_hook = ItemAmount_get_amount, ItemAmount_set_amount_hook = ItemAmount_set_amount));
			klass = globs.define(new ClassBindSymbol("Script_DropLoot", Script_DropLoot_New_hook = Script_DropLoot_New));
			klass.define(new FieldSymbol("revive", globs.type("int"), Script_DropLoot_get_revive_hook = Script_DropLoot_get_revive, Script_DropLoot_set_revive_hook = Script_DropLoot_set_revive));
			// The array type is written as the element's class name plus "[]". Renaming ItemAmount
			// means changing this string as well.
			klass.define(new FieldSymbol("force_items", globs.type("ItemAmount[]"), Script_DropLoot_get_force_items_hook = Script_DropLoot_get_force_items, Script_DropLoot_set_force_items_hook = Script_DropLoot_set_force_items));
			klass.define(new FieldSymbol("start_angle_idx", globs.type("int"), Script_DropLoot_get_start_angle_idx_hook = Script_DropLoot_get_start_angle_idx, Script_DropLoot_set_start_angle_idx_hook = Script_DropLoot_set_start_angle_idx));
			klass = globs.define(new ClassBindSymbol("Script_SetFriendTimer", Script_SetFriendTimer_New_hook = Script_SetFriendTimer_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_SetFriendTimer_get_value_hook = Script_SetFriendTimer_get_value, Script_SetFriendTimer_set_value_hook = Script_SetFriendTimer_set_value));
			// Script_PatrolNextPosIdx and Script_PatrolGetPos both take var_path and var_idx as
			// ConfVarName. Only Script_PatrolGetPos adds var_dst.
			klass = globs.define(new ClassBindSymbol("Script_PatrolNextPosIdx", Script_PatrolNextPosIdx_New_hook = Script_PatrolNextPosIdx_New));
			klass.define(new FieldSymbol("var_path", globs.type("ConfVarName"), Script_PatrolNextPosIdx_get_var_path_hook = Script_PatrolNextPosIdx_get_var_path, Script_PatrolNextPosIdx_set_var_path_hook = Script_PatrolNextPosIdx_set_var_path));
			klass.define(new FieldSymbol("var_idx", globs.type("ConfVarName"), Script_PatrolNextPosIdx_get_var_idx_hook = Script_PatrolNextPosIdx_get_var_idx, Script_PatrolNextPosIdx_set_var_idx_hook = Script_PatrolNextPosIdx_set_var_idx));
			klass = globs.define(new ClassBindSymbol("Script_PatrolGetPos", Script_PatrolGetPos_New_hook = Script_PatrolGetPos_New));
			klass.define(new FieldSymbol("var_path", globs.type("ConfVarName"), Script_PatrolGetPos_get_var_path_hook = Script_PatrolGetPos_get_var_path, Script_PatrolGetPos_set_var_path_hook = Script_PatrolGetPos_set_var_path));
			klass.define(new FieldSymbol("var_idx", globs.type("ConfVarName"), Script_PatrolGetPos_get_var_idx_hook = Script_PatrolGetPos_get_var_idx, Script_PatrolGetPos_set_var_idx_hook = Script_PatrolGetPos_set_var_idx));
			klass.define(new FieldSymbol("var_dst", globs.type("ConfVarName"), Script_PatrolGetPos_get_var_dst_hook = Script_PatrolGetPos_get_var_dst, Script_PatrolGetPos_set_var_dst_hook = Script_PatrolGetPos_set_var_dst));
			klass = globs.define(new ClassBindSymbol("Script_GetTargetTiltWeight", Script_GetTargetTiltWeight_New_hook = Script_GetTargetTiltWeight_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetTargetTiltWeight_get_var_hook = Script_GetTargetTiltWeight_get_var, Script_GetTargetTiltWeight_set_var_hook = Script_GetTargetTiltWeight_set_var));
			// ConfRotation binds type as EnumRotationType, var as ConfVarName and sval as string.
			klass = globs.define(new ClassBindSymbol("ConfRotation", ConfRotation_New_hook = ConfRotation_New));
			klass.define(new FieldSymbol("type", globs.type("EnumRotationType"), ConfRotation_get_type_hook = ConfRotation_get_type, ConfRotation_set_type_hook = ConfRotation_set_type));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ConfRotation_get_var_hook = ConfRotation_get_var, ConfRotation_set_var_hook = ConfRotation_set_var));
			klass.define(new FieldSymbol("sval", globs.type("string"), ConfRotation_get_sval_hook = ConfRotation_get_sval, ConfRotation_set_sval_hook = ConfRotation_set_sval));
			// The one_of and all fields of ConfReward are arrays of ConfReward itself, so one
			// reward can hold further rewards. Both of those lines come after this class's own
			// definition.
			klass = globs.define(new ClassBindSymbol("ConfReward", ConfReward_New_hook = ConfReward_New));
			// p and p_max are bound as int here. Script_RollRandom in another part binds fields of
			// the same names as float.
			klass.define(new FieldSymbol("p", globs.type("int"), ConfReward_get_p_hook = ConfReward_get_p, ConfReward_set_p_hook = ConfReward_set_p));
			klass.define(new FieldSymbol("p_max", globs.type("int"), ConfReward_get_p_max_hook = ConfReward_get_p_max, ConfReward_set_p_max_hook = ConfReward_set_p_max));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), ConfReward_get_proto_id_hook = ConfReward_get_proto_id, ConfReward_set_proto_id_hook = ConfReward_set_proto_id));
			klass.define(new FieldSymbol("amount", globs.type("int"), ConfReward_get_amount_hook = ConfReward_get_amount, ConfReward_set_amount_hook = ConfReward_set_amount));
			klass.define(new FieldSymbol("amount2", globs.type("int"), ConfReward_get_amount2_hook = ConfReward_get_amount2, ConfReward_set_amount2_hook = ConfReward_set_amount2));
			klass.define(new FieldSymbol("times", globs.type("int"), ConfReward_get_times_hook = ConfReward_get_times, ConfReward_set_times_hook = ConfReward_set_times));
			klass.define(new FieldSymbol("one_of", globs.type("ConfReward[]"), ConfReward_get_one_of_hook = ConfReward_get_one_of, ConfReward_set_one_of_hook = ConfReward_set_one_of));
			klass.define(new FieldSymbol("all", globs.type("ConfReward[]"), ConfReward_get_all_hook = ConfReward_get_all, ConfReward_set_all_hook = ConfReward_set_all));
			// ConfVec3 is the last class in this part. Its x, y and z are each bound as float,
			// each with its own getter and setter hooks.
			klass = globs.define(new ClassBindSymbol("ConfVec3", ConfVec3_New_hook = ConfVec3_New));
			klass.define(new FieldSymbol("x", globs.type("float"), ConfVec3_get_x_hook = ConfVec3_get_x, ConfVec3_set_x_hook = ConfVec3_set_x));
			klass.define(new FieldSymbol("y", globs.type("float"), ConfVec3_get_y_hook = ConfVec3_get_y, ConfVec3_Set_y_hook = ConfVec3_Set_y));
			klass.define(new FieldSymbol("z", globs.type("float"), ConfVec3_Get_z_hook = ConfVec3_Get_z, ConfVec3_Set_z_hook = ConfVec3_Set_z));
		}
	}
}
