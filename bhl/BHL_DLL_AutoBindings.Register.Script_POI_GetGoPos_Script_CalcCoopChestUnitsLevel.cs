// Generated from BHL_DLL_AutoBindings.Script_POI_GetGoPos_Script_CalcCoopChestUnitsLevel.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart20(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_POI_GetGoPos", caj = Script_POI_GetGoPos_New));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), cak = Script_POI_GetGoPos_get_poi, cal = Script_POI_GetGoPos_set_poi));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cam = Script_POI_GetGoPos_get_var, can = Script_POI_GetGoPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_POI_GetGoRot", cao = Script_POI_GetGoRot_New));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), cap = Script_POI_GetGoRot_get_poi, caq = Script_POI_GetGoRot_set_poi));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), car = Script_POI_GetGoRot_get_var, cas = Script_POI_GetGoRot_set_var));
			klass = globs.define(new ClassBindSymbol("Script_POI_SetOccupation", cat = Script_POI_SetOccupation_New));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), cau = Script_POI_SetOccupation_get_poi, cav = Script_POI_SetOccupation_set_poi));
			klass.define(new FieldSymbol("set", globs.type("int"), caw = Script_POI_SetOccupation_get_set, cax = Script_POI_SetOccupation_set_set));
			klass = globs.define(new ClassBindSymbol("Script_POI_ArrangeMeetPoint", cay = Script_POI_ArrangeMeetPoint_New));
			klass.define(new FieldSymbol("poi", globs.type("ConfVarName"), caz = Script_POI_ArrangeMeetPoint_get_poi, cba = Script_POI_ArrangeMeetPoint_set_poi));
			klass.define(new FieldSymbol("path", globs.type("string"), cbb = Script_POI_ArrangeMeetPoint_get_path, cbc = Script_POI_ArrangeMeetPoint_set_path));
			klass.define(new FieldSymbol("var_poi2", globs.type("ConfVarName"), cbd = Script_POI_ArrangeMeetPoint_get_var_poi2, cbe = Script_POI_ArrangeMeetPoint_set_var_poi2));
			klass = globs.define(new ClassBindSymbol("Script_MsgSend", cbf = Script_MsgSend_New));
			klass.define(new FieldSymbol("msg", globs.type("string"), cbg = Script_MsgSend_get_msg, cbh = Script_MsgSend_set_msg));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cbi = Script_MsgSend_get_target, cbj = Script_MsgSend_set_target));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), cbk = Script_MsgSend_get_var_payload, cbl = Script_MsgSend_set_var_payload));
			klass = globs.define(new ClassBindSymbol("Script_MsgBroadcast", cbm = Script_MsgBroadcast_New));
			klass.define(new FieldSymbol("msg", globs.type("string"), cbn = Script_MsgBroadcast_get_msg, cbo = Script_MsgBroadcast_set_msg));
			klass.define(new FieldSymbol("ttl", globs.type("float"), cbp = Script_MsgBroadcast_get_ttl, cbq = Script_MsgBroadcast_set_ttl));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), cbr = Script_MsgBroadcast_get_var_payload, cbs = Script_MsgBroadcast_set_var_payload));
			klass = globs.define(new ClassBindSymbol("Script_MsgPeek", cbt = Script_MsgPeek_New));
			klass.define(new FieldSymbol("msg", globs.type("string"), cbu = Script_MsgPeek_get_msg, cbv = Script_MsgPeek_set_msg));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), cbw = Script_MsgPeek_get_var_payload, cbx = Script_MsgPeek_set_var_payload));
			klass.define(new FieldSymbol("var_sender", globs.type("ConfVarName"), cby = Script_MsgPeek_get_var_sender, cbz = Script_MsgPeek_set_var_sender));
			klass = globs.define(new ClassBindSymbol("Script_MsgWait", cca = Script_MsgWait_New));
			klass.define(new FieldSymbol("msg", globs.type("string"), ccb = Script_MsgWait_get_msg, ccc = Script_MsgWait_set_msg));
			klass.define(new FieldSymbol("var_payload", globs.type("ConfVarName"), ccd = Script_MsgWait_get_var_payload, cce = Script_MsgWait_set_var_payload));
			klass.define(new FieldSymbol("var_sender", globs.type("ConfVarName"), ccf = Script_MsgWait_get_var_sender, ccg = Script_MsgWait_set_var_sender));
			klass.define(new FieldSymbol("ttl", globs.type("float"), cch = Script_MsgWait_get_ttl, cci = Script_MsgWait_set_ttl));
			klass.define(new FieldSymbol("discard_rest", globs.type("int"), ccj = Script_MsgWait_get_discard_rest, cck = Script_MsgWait_set_discard_rest));
			klass = globs.define(new ClassBindSymbol("Script_FindLootIcon", ccl = Script_FindLootIcon_New));
			klass.define(new FieldSymbol("type", globs.type("string"), ccm = Script_FindLootIcon_get_type, ccn = Script_FindLootIcon_set_type));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), cco = Script_FindLootIcon_get_proto_id, ccp = Script_FindLootIcon_set_proto_id));
			klass.define(new FieldSymbol("at_parent", globs.type("string"), ccq = Script_FindLootIcon_get_at_parent, ccr = Script_FindLootIcon_set_at_parent));
			klass = globs.define(new ClassBindSymbol("Script_FocusCamera", ccs = Script_FocusCamera_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cct = Script_FocusCamera_get_target, ccu = Script_FocusCamera_set_target));
			klass = globs.define(new ClassBindSymbol("Script_ShowHintAccent", ccv = Script_ShowHintAccent_New));
			klass.define(new FieldSymbol("hud_path", globs.type("string"), ccw = Script_ShowHintAccent_get_hud_path, ccx = Script_ShowHintAccent_set_hud_path));
			klass.define(new FieldSymbol("offset", globs.type("ConfVec3"), ccy = Script_ShowHintAccent_get_offset, ccz = Script_ShowHintAccent_set_offset));
			klass.define(new FieldSymbol("mask_size", globs.type("float"), cda = Script_ShowHintAccent_get_mask_size, cdb = Script_ShowHintAccent_set_mask_size));
			klass.define(new FieldSymbol("show_time", globs.type("float"), cdc = Script_ShowHintAccent_get_show_time, cdd = Script_ShowHintAccent_set_show_time));
			klass.define(new FieldSymbol("timescale", globs.type("float"), cde = Script_ShowHintAccent_get_timescale, cdf = Script_ShowHintAccent_set_timescale));
			klass = globs.define(new ClassBindSymbol("Script_AchievementUnlock", cdg = Script_AchievementUnlock_New));
			klass.define(new FieldSymbol("achievement", globs.type("string"), cdh = Script_AchievementUnlock_get_achievement, cdi = Script_AchievementUnlock_set_achievement));
			klass = globs.define(new ClassBindSymbol("Script_CapPosition", cdj = Script_CapPosition_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cdk = Script_CapPosition_get_var, cdl = Script_CapPosition_set_var));
			klass.define(new FieldSymbol("check_camera_bounds", globs.type("int"), cdm = Script_CapPosition_get_check_camera_bounds, cdn = Script_CapPosition_set_check_camera_bounds));
			klass = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsBestLineAttackPos", cdo = Script_GetEnemyUnitsBestLineAttackPos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cdp = Script_GetEnemyUnitsBestLineAttackPos_get_var, cdq = Script_GetEnemyUnitsBestLineAttackPos_set_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), cdr = Script_GetEnemyUnitsBestLineAttackPos_get_radius, cds = Script_GetEnemyUnitsBestLineAttackPos_set_radius));
			klass = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsBestAwayPos", cdt = Script_GetEnemyUnitsBestAwayPos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cdu = Script_GetEnemyUnitsBestAwayPos_get_var, cdv = Script_GetEnemyUnitsBestAwayPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_AddUnitAbility", cdw = Script_AddUnitAbility_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), cdx = Script_AddUnitAbility_get_proto_id, cdy = Script_AddUnitAbility_set_proto_id));
			klass.define(new FieldSymbol("index", globs.type("int"), cdz = Script_AddUnitAbility_get_index, cea = Script_AddUnitAbility_set_index));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ceb = Script_AddUnitAbility_get_target, cec = Script_AddUnitAbility_set_target));
			klass.define(new FieldSymbol("level", globs.type("int"), ced = Script_AddUnitAbility_get_level, cee = Script_AddUnitAbility_set_level));
			klass = globs.define(new ClassBindSymbol("Script_CopyCharacterEquipment", cef = Script_CopyCharacterEquipment_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ceg = Script_CopyCharacterEquipment_get_target, ceh = Script_CopyCharacterEquipment_set_target));
			klass = globs.define(new ClassBindSymbol("Script_EquipUnitItem", cei = Script_EquipUnitItem_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), cej = Script_EquipUnitItem_get_proto_id, cek = Script_EquipUnitItem_set_proto_id));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cel = Script_EquipUnitItem_get_target, cem = Script_EquipUnitItem_set_target));
			klass.define(new FieldSymbol("level", globs.type("int"), cen = Script_EquipUnitItem_get_level, ceo = Script_EquipUnitItem_set_level));
			klass = globs.define(new ClassBindSymbol("Script_CalcCoopChestUnitsLevel", cep = Script_CalcCoopChestUnitsLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ceq = Script_CalcCoopChestUnitsLevel_get_var, cer = Script_CalcCoopChestUnitsLevel_set_var));
			klass.define(new FieldSymbol("delta", globs.type("float"), ces = Script_CalcCoopChestUnitsLevel_get_delta, cet = Script_CalcCoopChestUnitsLevel_set_delta));
			klass.define(new FieldSymbol("delta_cap", globs.type("float"), ceu = Script_CalcCoopChestUnitsLevel_get_delta_cap, cev = Script_CalcCoopChestUnitsLevel_set_delta_cap));
		}
	}
}
