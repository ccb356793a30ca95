// Generated from BHL_DLL_AutoBindings.Script_AnimIsBeingPlayed_ConfVec3.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart8(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_AnimIsBeingPlayed", zk = Script_AnimIsBeingPlayed_New));
			klass.define(new FieldSymbol("action", globs.type("string"), zl = Script_AnimIsBeingPlayed_get_action, zm = Script_AnimIsBeingPlayed_set_action));
			klass.define(new FieldSymbol("trigger", globs.type("string"), zn = Script_AnimIsBeingPlayed_get_trigger, zo = Script_AnimIsBeingPlayed_set_trigger));
			klass = globs.define(new ClassBindSymbol("Script_SetAnimParam", zp = Script_SetAnimParam_New));
			klass.define(new FieldSymbol("name", globs.type("string"), zq = Script_SetAnimParam_get_name, zr = Script_SetAnimParam_set_name));
			klass.define(new FieldSymbol("val", globs.type("float"), zs = Script_SetAnimParam_get_val, zt = Script_SetAnimParam_set_val));
			klass = globs.define(new ClassBindSymbol("Script_CheckAnimParam", zu = Script_CheckAnimParam_New));
			klass.define(new FieldSymbol("name", globs.type("string"), zv = Script_CheckAnimParam_get_name, zw = Script_CheckAnimParam_set_name));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), zx = Script_CheckAnimParam_get_op, zy = Script_CheckAnimParam_set_op));
			klass.define(new FieldSymbol("val", globs.type("float"), zz = Script_CheckAnimParam_get_val, aaa = Script_CheckAnimParam_set_val));
			klass = globs.define(new ClassBindSymbol("Script_CheckWeaponType", aab = Script_CheckWeaponType_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aac = Script_CheckWeaponType_get_target, aad = Script_CheckWeaponType_set_target));
			klass.define(new FieldSymbol("type", globs.type("EnumWeaponType"), aae = Script_CheckWeaponType_get_type, aaf = Script_CheckWeaponType_set_type));
			klass = globs.define(new ClassBindSymbol("Script_WaitAnimEvent", aag = Script_WaitAnimEvent_New));
			klass.define(new FieldSymbol("name", globs.type("string"), aah = Script_WaitAnimEvent_get_name, aai = Script_WaitAnimEvent_set_name));
			klass = globs.define(new ClassBindSymbol("Script_WaitAnimParam", aaj = Script_WaitAnimParam_New));
			klass.define(new FieldSymbol("name", globs.type("string"), aak = Script_WaitAnimParam_get_name, aal = Script_WaitAnimParam_set_name));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), aam = Script_WaitAnimParam_get_op, aan = Script_WaitAnimParam_set_op));
			klass.define(new FieldSymbol("val", globs.type("float"), aao = Script_WaitAnimParam_get_val, aap = Script_WaitAnimParam_set_val));
			klass = globs.define(new ClassBindSymbol("Script_AnimParam2Var", aaq = Script_AnimParam2Var_New));
			klass.define(new FieldSymbol("name", globs.type("string"), aar = Script_AnimParam2Var_get_name, aas = Script_AnimParam2Var_set_name));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), aat = Script_AnimParam2Var_get_var, aau = Script_AnimParam2Var_set_var));
			klass.define(new FieldSymbol("mode", globs.type("int"), aav = Script_AnimParam2Var_get_mode, aaw = Script_AnimParam2Var_set_mode));
			klass = globs.define(new ClassBindSymbol("Script_CheckAnimParamExists", aax = Script_CheckAnimParamExists_New));
			klass.define(new FieldSymbol("name", globs.type("string"), aay = Script_CheckAnimParamExists_get_name, aaz = Script_CheckAnimParamExists_set_name));
			klass = globs.define(new ClassBindSymbol("ConfColor", aba = ConfColor_New));
			klass.define(new FieldSymbol("r", globs.type("float"), abb = ConfColor_get_r, abc = ConfColor_set_r));
			klass.define(new FieldSymbol("g", globs.type("float"), abd = ConfColor_get_g, abe = ConfColor_set_g));
			klass.define(new FieldSymbol("b", globs.type("float"), abf = ConfColor_get_b, abg = ConfColor_set_b));
			klass.define(new FieldSymbol("a", globs.type("float"), abh = ConfColor_get_a, abi = ConfColor_set_a));
			klass = globs.define(new ClassBindSymbol("Script_KeepWeaponTrail", abj = Script_KeepWeaponTrail_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), abk = Script_KeepWeaponTrail_get_prefab, abl = Script_KeepWeaponTrail_set_prefab));
			klass.define(new FieldSymbol("use_color", globs.type("int"), abm = Script_KeepWeaponTrail_get_use_color, abn = Script_KeepWeaponTrail_set_use_color));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), abo = Script_KeepWeaponTrail_get_color, abp = Script_KeepWeaponTrail_set_color));
			klass = globs.define(new ClassBindSymbol("ItemAmount", abq = ItemAmount_New));
			klass.define(new FieldSymbol("proto_id", globs.type("ItemAmount"), abr = ItemAmount_get_proto_id, abs = ItemAmount_set_proto_id));
			klass.define(new FieldSymbol("amount", globs.type("ItemAmount"), abt = ItemAmount_get_amount, abu = ItemAmount_set_amount));
			klass = globs.define(new ClassBindSymbol("Script_DropLoot", abv = Script_DropLoot_New));
			klass.define(new FieldSymbol("revive", globs.type("int"), abw = Script_DropLoot_get_revive, abx = Script_DropLoot_set_revive));
			klass.define(new FieldSymbol("force_items", globs.type("ItemAmount[]"), aby = Script_DropLoot_get_force_items, abz = Script_DropLoot_set_force_items));
			klass.define(new FieldSymbol("start_angle_idx", globs.type("int"), aca = Script_DropLoot_get_start_angle_idx, acb = Script_DropLoot_set_start_angle_idx));
			klass = globs.define(new ClassBindSymbol("Script_SetFriendTimer", acc = Script_SetFriendTimer_New));
			klass.define(new FieldSymbol("value", globs.type("float"), acd = Script_SetFriendTimer_get_value, ace = Script_SetFriendTimer_set_value));
			klass = globs.define(new ClassBindSymbol("Script_PatrolNextPosIdx", acf = Script_PatrolNextPosIdx_New));
			klass.define(new FieldSymbol("var_path", globs.type("ConfVarName"), acg = Script_PatrolNextPosIdx_get_var_path, ach = Script_PatrolNextPosIdx_set_var_path));
			klass.define(new FieldSymbol("var_idx", globs.type("ConfVarName"), aci = Script_PatrolNextPosIdx_get_var_idx, acj = Script_PatrolNextPosIdx_set_var_idx));
			klass = globs.define(new ClassBindSymbol("Script_PatrolGetPos", ack = Script_PatrolGetPos_New));
			klass.define(new FieldSymbol("var_path", globs.type("ConfVarName"), acl = Script_PatrolGetPos_get_var_path, acm = Script_PatrolGetPos_set_var_path));
			klass.define(new FieldSymbol("var_idx", globs.type("ConfVarName"), acn = Script_PatrolGetPos_get_var_idx, aco = Script_PatrolGetPos_set_var_idx));
			klass.define(new FieldSymbol("var_dst", globs.type("ConfVarName"), acp = Script_PatrolGetPos_get_var_dst, acq = Script_PatrolGetPos_set_var_dst));
			klass = globs.define(new ClassBindSymbol("Script_GetTargetTiltWeight", acr = Script_GetTargetTiltWeight_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), acs = Script_GetTargetTiltWeight_get_var, act = Script_GetTargetTiltWeight_set_var));
			klass = globs.define(new ClassBindSymbol("ConfRotation", acu = ConfRotation_New));
			klass.define(new FieldSymbol("type", globs.type("EnumRotationType"), acv = ConfRotation_get_type, acw = ConfRotation_set_type));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), acx = ConfRotation_get_var, acy = ConfRotation_set_var));
			klass.define(new FieldSymbol("sval", globs.type("string"), acz = ConfRotation_get_sval, ada = ConfRotation_set_sval));
			klass = globs.define(new ClassBindSymbol("ConfReward", adb = ConfReward_New));
			klass.define(new FieldSymbol("p", globs.type("int"), adc = ConfReward_get_p, ade = ConfReward_set_p));
			klass.define(new FieldSymbol("p_max", globs.type("int"), adf = ConfReward_get_p_max, adg = ConfReward_set_p_max));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), adh = ConfReward_get_proto_id, adi = ConfReward_set_proto_id));
			klass.define(new FieldSymbol("amount", globs.type("int"), adj = ConfReward_get_amount, adk = ConfReward_set_amount));
			klass.define(new FieldSymbol("amount2", globs.type("int"), adl = ConfReward_get_amount2, adm = ConfReward_set_amount2));
			klass.define(new FieldSymbol("times", globs.type("int"), adn = ConfReward_get_times, ado = ConfReward_set_times));
			klass.define(new FieldSymbol("one_of", globs.type("ConfReward[]"), adp = ConfReward_get_one_of, adq = ConfReward_set_one_of));
			klass.define(new FieldSymbol("all", globs.type("ConfReward[]"), adr = ConfReward_get_all, ads = ConfReward_set_all));
			klass = globs.define(new ClassBindSymbol("ConfVec3", adt = ConfVec3_New));
			klass.define(new FieldSymbol("x", globs.type("float"), adu = ConfVec3_get_x, adv = ConfVec3_set_x));
			klass.define(new FieldSymbol("y", globs.type("float"), adw = ConfVec3_get_y, adx = ConfVec3_Set_y));
			klass.define(new FieldSymbol("z", globs.type("float"), ady = ConfVec3_Get_z, adz = ConfVec3_Set_z));
		}
	}
}
