// Generated from BHL_DLL_AutoBindings.Script_LimitAdd_Script_GetUnitBaseDamage.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart22(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_LimitAdd", cjb = Script_LimitAdd_New));
			klass.define(new FieldSymbol("limit", globs.type("EnumLimit"), cjc = Script_LimitAdd_get_limit, cjd = Script_LimitAdd_set_limit));
			klass.define(new FieldSymbol("arg", globs.type("int"), cje = Script_LimitAdd_get_arg, cjf = Script_LimitAdd_set_arg));
			klass.define(new FieldSymbol("val", globs.type("int"), cjg = Script_LimitAdd_get_val, cjh = Script_LimitAdd_set_val));
			klass = globs.define(new ClassBindSymbol("Script_ResetAllCooldowns", cji = Script_ResetAllCooldowns_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cjj = Script_ResetAllCooldowns_get_target, cjk = Script_ResetAllCooldowns_set_target));
			klass.define(new FieldSymbol("except_healing", globs.type("int"), cjl = Script_ResetAllCooldowns_get_except_healing, cjm = Script_ResetAllCooldowns_set_except_healing));
			klass.define(new FieldSymbol("show_unit_vfx", globs.type("int"), cjn = Script_ResetAllCooldowns_get_show_unit_vfx, cjo = Script_ResetAllCooldowns_set_show_unit_vfx));
			klass.define(new FieldSymbol("total_time_mult", globs.type("float"), cjp = Script_ResetAllCooldowns_get_total_time_mult, cjq = Script_ResetAllCooldowns_set_total_time_mult));
			klass = globs.define(new ClassBindSymbol("Script_GetRandomPlayerName", cjr = Script_GetRandomPlayerName_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cjs = Script_GetRandomPlayerName_get_var, cjt = Script_GetRandomPlayerName_set_var));
			klass = globs.define(new ClassBindSymbol("Script_SetCharacterName", cju = Script_SetCharacterName_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cjv = Script_SetCharacterName_get_target, cjw = Script_SetCharacterName_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cjx = Script_SetCharacterName_get_var, cjy = Script_SetCharacterName_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetCharacterName", cjz = Script_GetCharacterName_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cka = Script_GetCharacterName_get_target, ckb = Script_GetCharacterName_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ckc = Script_GetCharacterName_get_var, ckd = Script_GetCharacterName_set_var));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilVulnerabilityTemp", cke = Script_SetAbilVulnerabilityTemp_New));
			klass.define(new FieldSymbol("ability_group", globs.type("int"), ckf = Script_SetAbilVulnerabilityTemp_get_ability_group, ckg = Script_SetAbilVulnerabilityTemp_set_ability_group));
			klass.define(new FieldSymbol("tweak", globs.type("float"), ckh = Script_SetAbilVulnerabilityTemp_get_tweak, cki = Script_SetAbilVulnerabilityTemp_set_tweak));
			klass = globs.define(new ClassBindSymbol("Script_IsEquipped", ckj = Script_IsEquipped_New));
			klass.define(new FieldSymbol("equip_category", globs.type("EnumEquipmentCategory"), ckk = Script_IsEquipped_get_equip_category, ckl = Script_IsEquipped_set_equip_category));
			klass = globs.define(new ClassBindSymbol("Script_SetLayerTemp", ckm = Script_SetLayerTemp_New));
			klass.define(new FieldSymbol("layer", globs.type("string"), ckn = Script_SetLayerTemp_get_layer, cko = Script_SetLayerTemp_set_layer));
			klass.define(new FieldSymbol("recursive", globs.type("int"), ckp = Script_SetLayerTemp_get_recursive, ckq = Script_SetLayerTemp_set_recursive));
			klass = globs.define(new ClassBindSymbol("Script_IsPartyMember", ckr = Script_IsPartyMember_New));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), cks = Script_IsPartyMember_get_party, ckt = Script_IsPartyMember_set_party));
			klass = globs.define(new ClassBindSymbol("Script_EnableColliders", cku = Script_EnableColliders_New));
			klass.define(new FieldSymbol("enable", globs.type("int"), ckv = Script_EnableColliders_get_enable, ckw = Script_EnableColliders_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_StartMovieCapture", ckx = Script_StartMovieCapture_New));
			klass.define(new FieldSymbol("folder", globs.type("string"), cky = Script_StartMovieCapture_get_folder, ckz = Script_StartMovieCapture_set_folder));
			klass.define(new FieldSymbol("size_mult", globs.type("int"), cla = Script_StartMovieCapture_get_size_mult, clb = Script_StartMovieCapture_set_size_mult));
			klass.define(new FieldSymbol("frame_rate", globs.type("int"), clc = Script_StartMovieCapture_get_frame_rate, cld = Script_StartMovieCapture_set_frame_rate));
			klass = globs.define(new ClassBindSymbol("Script_ShowUI", cle = Script_ShowUI_New));
			klass.define(new FieldSymbol("show", globs.type("int"), clf = Script_ShowUI_get_show, clg = Script_ShowUI_set_show));
			klass = globs.define(new ClassBindSymbol("Script_ForceCharacterLevel", clh = Script_ForceCharacterLevel_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cli = Script_ForceCharacterLevel_get_target, clj = Script_ForceCharacterLevel_set_target));
			klass.define(new FieldSymbol("level", globs.type("int"), clk = Script_ForceCharacterLevel_get_level, cll = Script_ForceCharacterLevel_set_level));
			klass = globs.define(new ClassBindSymbol("Script_GenerateCharacterEquipment", clm = Script_GenerateCharacterEquipment_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cln = Script_GenerateCharacterEquipment_get_target, clo = Script_GenerateCharacterEquipment_set_target));
			klass.define(new FieldSymbol("weapon_type", globs.type("EnumWeaponType"), clp = Script_GenerateCharacterEquipment_get_weapon_type, clq = Script_GenerateCharacterEquipment_set_weapon_type));
			klass = globs.define(new ClassBindSymbol("Script_ResetCharacterEquipment", clr = Script_ResetCharacterEquipment_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cls = Script_ResetCharacterEquipment_get_target, clt = Script_ResetCharacterEquipment_set_target));
			klass = globs.define(new ClassBindSymbol("Script_SetCaptureFrameRate", clu = Script_SetCaptureFrameRate_New));
			klass.define(new FieldSymbol("val", globs.type("int"), clv = Script_SetCaptureFrameRate_get_val, clw = Script_SetCaptureFrameRate_set_val));
			klass = globs.define(new ClassBindSymbol("Script_StopAIUpdate", clx = Script_StopAIUpdate_New));
			klass.define(new FieldSymbol("val", globs.type("int"), cly = Script_StopAIUpdate_get_val, clz = Script_StopAIUpdate_set_val));
			klass = globs.define(new ClassBindSymbol("Script_SetIsBot", cma = Script_SetIsBot_New));
			klass.define(new FieldSymbol("val", globs.type("int"), cmb = Script_SetIsBot_get_val, cmc = Script_SetIsBot_set_val));
			klass = globs.define(new ClassBindSymbol("Script_WaitUnitHit", cmd = Script_WaitUnitHit_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cme = Script_WaitUnitHit_get_target, cmf = Script_WaitUnitHit_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitHitCount", cmg = Script_GetUnitHitCount_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cmh = Script_GetUnitHitCount_get_target, cmi = Script_GetUnitHitCount_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmj = Script_GetUnitHitCount_get_var, cmk = Script_GetUnitHitCount_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetNearestPosInView", cml = Script_GetNearestPosInView_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmm = Script_GetNearestPosInView_get_var, cmn = Script_GetNearestPosInView_set_var));
			klass.define(new FieldSymbol("bound_offset", globs.type("float"), cmo = Script_GetNearestPosInView_get_bound_offset, cmp = Script_GetNearestPosInView_set_bound_offset));
			klass = globs.define(new ClassBindSymbol("Script_TSRandom", cmq = Script_TSRandom_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmr = Script_TSRandom_get_var, cms = Script_TSRandom_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitHPMax", cmt = Script_GetUnitHPMax_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmu = Script_GetUnitHPMax_get_var, cmv = Script_GetUnitHPMax_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cmw = Script_GetUnitHPMax_get_target, cmx = Script_GetUnitHPMax_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitAPS", cmy = Script_GetUnitAPS_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cmz = Script_GetUnitAPS_get_var, cna = Script_GetUnitAPS_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cnb = Script_GetUnitAPS_get_target, cnc = Script_GetUnitAPS_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitBaseDamage", cnd = Script_GetUnitBaseDamage_New));
			klass.define(new FieldSymbol("min", globs.type("ConfVarName"), cne = Script_GetUnitBaseDamage_get_min, cnf = Script_GetUnitBaseDamage_set_min));
			klass.define(new FieldSymbol("max", globs.type("ConfVarName"), cng = Script_GetUnitBaseDamage_get_max, cnh = Script_GetUnitBaseDamage_set_max));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cni = Script_GetUnitBaseDamage_get_target, cnj = Script_GetUnitBaseDamage_set_target));
		}
	}
}
