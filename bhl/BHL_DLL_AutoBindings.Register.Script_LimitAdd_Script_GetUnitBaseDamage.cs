// Generated from BHL_DLL_AutoBindings.Script_LimitAdd_Script_GetUnitBaseDamage.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Fills another share of the bhl bindings in the same way. Its creator hooks are named
		/// _New and carry no game_ prefix, so hooks here have to be looked up by these exact names.
		/// </summary>
		static partial void RegisterPart22(GlobalScope globs) {
			// Every field line attaches to the class assigned to klass most recently. Moving a
			// field line past the next class line moves it to that class.
			ClassBindSymbol klass;
			// The creator is stored in Script_LimitAdd_New_hook and passed to the symbol in one
			// expression, so both refer to the same delegate.
			klass = globs.define(new ClassBindSymbol("Script_LimitAdd", Script_LimitAdd_New_hook = Script_LimitAdd_New));
			// EnumLimit is looked up in globs by name at this point, while the method runs.
			klass.define(new FieldSymbol("limit", globs.type("EnumLimit"), Script_LimitAdd_get_limit_hook = Script_LimitAdd_get_limit, Script_LimitAdd_set_limit_hook = Script_LimitAdd_set_limit));
			klass.define(new FieldSymbol("arg", globs.type("int"), Script_LimitAdd_get_arg_hook = Script_LimitAdd_get_arg, Script_LimitAdd_set_arg_hook = Script_LimitAdd_set_arg));
			klass.define(new FieldSymbol("val", globs.type("int"), Script_LimitAdd_get_val_hook = Script_LimitAdd_get_val, Script_LimitAdd_set_val_hook = Script_LimitAdd_set_val));
			// From here on, fields belong to Script_ResetAllCooldowns until klass is reassigned.
			klass = globs.define(new ClassBindSymbol("Script_ResetAllCooldowns", Script_ResetAllCooldowns_New_hook = Script_ResetAllCooldowns_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ResetAllCooldowns_get_target_hook = Script_ResetAllCooldowns_get_target, Script_ResetAllCooldowns_set_target_hook = Script_ResetAllCooldowns_set_target));
			klass.define(new FieldSymbol("except_healing", globs.type("int"), Script_ResetAllCooldowns_get_except_healing_hook = Script_ResetAllCooldowns_get_except_healing, Script_ResetAllCooldowns_set_except_healing_hook = Script_ResetAllCooldowns_set_except_healing));
			klass.define(new FieldSymbol("show_unit_vfx", globs.type("int"), Script_ResetAllCooldowns_get_show_unit_vfx_hook = Script_ResetAllCooldowns_get_show_unit_vfx, Script_ResetAllCooldowns_set_show_unit_vfx_hook = Script_ResetAllCooldowns_set_show_unit_vfx));
			klass.define(new FieldSymbol("total_time_mult", globs.type("float"), Script_ResetAllCooldowns_get_total_time_mult_hook = Script_ResetAllCooldowns_get_total_time_mult, Script_ResetAllCooldowns_set_total_time_mult_hook = Script_ResetAllCooldowns_set_total_time_mult));
			klass = globs.define(new ClassBindSymbol("Script_GetRandomPlayerName", Script_GetRandomPlayerName_New_hook = Script_GetRandomPlayerName_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetRandomPlayerName_get_var_hook = Script_GetRandomPlayerName_get_var, Script_GetRandomPlayerName_set_var_hook = Script_GetRandomPlayerName_set_var));
			// Script_SetCharacterName and Script_GetCharacterName have the same two fields, target
			// and var. Each class keeps its own hooks, so editing one pair leaves the other
			// untouched.
			klass = globs.define(new ClassBindSymbol("Script_SetCharacterName", Script_SetCharacterName_New_hook = Script_SetCharacterName_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_SetCharacterName_get_target_hook = Script_SetCharacterName_get_target, Script_SetCharacterName_set_target_hook = Script_SetCharacterName_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_SetCharacterName_get_var_hook = Script_SetCharacterName_get_var, Script_SetCharacterName_set_var_hook = Script_SetCharacterName_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetCharacterName", Script_GetCharacterName_New_hook = Script_GetCharacterName_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetCharacterName_get_target_hook = Script_GetCharacterName_get_target, Script_GetCharacterName_set_target_hook = Script_GetCharacterName_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetCharacterName_get_var_hook = Script_GetCharacterName_get_var, Script_GetCharacterName_set_var_hook = Script_GetCharacterName_set_var));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilVulnerabilityTemp", Script_SetAbilVulnerabilityTemp_New_hook = Script_SetAbilVulnerabilityTemp_New));
			klass.define(new FieldSymbol("ability_group", globs.type("int"), Script_SetAbilVulnerabilityTemp_get_ability_group_hook = Script_SetAbilVulnerabilityTemp_get_ability_group, Script_SetAbilVulnerabilityTemp_set_ability_group_hook = Script_SetAbilVulnerabilityTemp_set_ability_group));
			klass.define(new FieldSymbol("tweak", globs.type("float"), Script_SetAbilVulnerabilityTemp_get_tweak_hook = Script_SetAbilVulnerabilityTemp_get_tweak, Script_SetAbilVulnerabilityTemp_set_tweak_hook = Script_SetAbilVulnerabilityTemp_set_tweak));
			klass = globs.define(new ClassBindSymbol("Script_IsEquipped", Script_IsEquipped_New_hook = Script_IsEquipped_New));
			klass.define(new FieldSymbol("equip_category", globs.type("EnumEquipmentCategory"), Script_IsEquipped_get_equip_category_hook = Script_IsEquipped_get_equip_category, Script_IsEquipped_set_equip_category_hook = Script_IsEquipped_set_equip_category));
			// The layer field here is separate from the layer field of Script_SetAnimLayerWeight,
			// even though both are strings with the same name.
			klass = globs.define(new ClassBindSymbol("Script_SetLayerTemp", Script_SetLayerTemp_New_hook = Script_SetLayerTemp_New));
			klass.define(new FieldSymbol("layer", globs.type("string"), Script_SetLayerTemp_get_layer_hook = Script_SetLayerTemp_get_layer, Script_SetLayerTemp_set_layer_hook = Script_SetLayerTemp_set_layer));
			klass.define(new FieldSymbol("recursive", globs.type("int"), Script_SetLayerTemp_get_recursive_hook = Script_SetLayerTemp_get_recursive, Script_SetLayerTemp_set_recursive_hook = Script_SetLayerTemp_set_recursive));
			klass = globs.define(new ClassBindSymbol("Script_IsPartyMember", Script_IsPartyMember_New_hook = Script_IsPartyMember_New));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), Script_IsPartyMember_get_party_hook = Script_IsPartyMember_get_party, Script_IsPartyMember_set_party_hook = Script_IsPartyMember_set_party));
			klass = globs.define(new ClassBindSymbol("Script_EnableColliders", Script_EnableColliders_New_hook = Script_EnableColliders_New));
			klass.define(new FieldSymbol("enable", globs.type("int"), Script_EnableColliders_get_enable_hook = Script_EnableColliders_get_enable, Script_EnableColliders_set_enable_hook = Script_EnableColliders_set_enable));
			// folder, size_mult and frame_rate are defined in this order on
			// Script_StartMovieCapture. The frame_rate here and the val of
			// Script_SetCaptureFrameRate are distinct fields with distinct hooks.
			klass = globs.define(new ClassBindSymbol("Script_StartMovieCapture", Script_StartMovieCapture_New_hook = Script_StartMovieCapture_New));
			klass.define(new FieldSymbol("folder", globs.type("string"), Script_StartMovieCapture_get_folder_hook = Script_StartMovieCapture_get_folder, Script_StartMovieCapture_set_folder_hook = Script_StartMovieCapture_set_folder));
			klass.define(new FieldSymbol("size_mult", globs.type("int"), Script_StartMovieCapture_get_size_mult_hook = Script_StartMovieCapture_get_size_mult, Script_StartMovieCapture_set_size_mult_hook = Script_StartMovieCapture_set_size_mult));
			klass.define(new FieldSymbol("frame_rate", globs.type("int"), Script_StartMovieCapture_get_frame_rate_hook = Script_StartMovieCapture_get_frame_rate, Script_StartMovieCapture_set_frame_rate_hook = Script_StartMovieCapture_set_frame_rate));
			klass = globs.define(new ClassBindSymbol("Script_ShowUI", Script_ShowUI_New_hook = Script_ShowUI_New));
			klass.define(new FieldSymbol("show", globs.type("int"), Script_ShowUI_get_show_hook = Script_ShowUI_get_show, Script_ShowUI_set_show_hook = Script_ShowUI_set_show));
			klass = globs.define(new ClassBindSymbol("Script_ForceCharacterLevel", Script_ForceCharacterLevel_New_hook = Script_ForceCharacterLevel_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ForceCharacterLevel_get_target_hook = Script_ForceCharacterLevel_get_target, Script_ForceCharacterLevel_set_target_hook = Script_ForceCharacterLevel_set_target));
			klass.define(new FieldSymbol("level", globs.type("int"), Script_ForceCharacterLevel_get_level_hook = Script_ForceCharacterLevel_get_level, Script_ForceCharacterLevel_set_level_hook = Script_ForceCharacterLevel_set_level));
			klass = globs.define(new ClassBindSymbol("Script_GenerateCharacterEquipment", Script_GenerateCharacterEquipment_New_hook = Script_GenerateCharacterEquipment_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GenerateCharacterEquipment_get_target_hook = Script_GenerateCharacterEquipment_get_target, Script_GenerateCharacterEquipment_set_target_hook = Script_GenerateCharacterEquipment_set_target));
			klass.define(new FieldSymbol("weapon_type", globs.type("EnumWeaponType"), Script_GenerateCharacterEquipment_get_weapon_type_hook = Script_GenerateCharacterEquipment_get_weapon_type, Script_GenerateCharacterEquipment_set_weapon_type_hook = Script_GenerateCharacterEquipment_set_weapon_type));
			klass = globs.define(new ClassBindSymbol("Script_ResetCharacterEquipment", Script_ResetCharacterEquipment_New_hook = Script_ResetCharacterEquipment_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ResetCharacterEquipment_get_target_hook = Script_ResetCharacterEquipment_get_target, Script_ResetCharacterEquipment_set_target_hook = Script_ResetCharacterEquipment_set_target));
			// Script_SetCaptureFrameRate, Script_StopAIUpdate and Script_SetIsBot each have a
			// single int field named val. The name is reused, but the symbols and hooks are
			// separate for each class.
			klass = globs.define(new ClassBindSymbol("Script_SetCaptureFrameRate", Script_SetCaptureFrameRate_New_hook = Script_SetCaptureFrameRate_New));
			klass.define(new FieldSymbol("val", globs.type("int"), Script_SetCaptureFrameRate_get_val_hook = Script_SetCaptureFrameRate_get_val, Script_SetCaptureFrameRate_set_val_hook = Script_SetCaptureFrameRate_set_val));
			klass = globs.define(new ClassBindSymbol("Script_StopAIUpdate", Script_StopAIUpdate_New_hook = Script_StopAIUpdate_New));
			klass.define(new FieldSymbol("val", globs.type("int"), Script_StopAIUpdate_get_val_hook = Script_StopAIUpdate_get_val, Script_StopAIUpdate_set_val_hook = Script_StopAIUpdate_set_val));
			klass = globs.define(new ClassBindSymbol("Script_SetIsBot", Script_SetIsBot_New_hook = Script_SetIsBot_New));
			klass.define(new FieldSymbol("val", globs.type("int"), Script_SetIsBot_get_val_hook = Script_SetIsBot_get_val, Script_SetIsBot_set_val_hook = Script_SetIsBot_set_val));
			klass = globs.define(new ClassBindSymbol("Script_WaitUnitHit", Script_WaitUnitHit_New_hook = Script_WaitUnitHit_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_WaitUnitHit_get_target_hook = Script_WaitUnitHit_get_target, Script_WaitUnitHit_set_target_hook = Script_WaitUnitHit_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitHitCount", Script_GetUnitHitCount_New_hook = Script_GetUnitHitCount_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetUnitHitCount_get_target_hook = Script_GetUnitHitCount_get_target, Script_GetUnitHitCount_set_target_hook = Script_GetUnitHitCount_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetUnitHitCount_get_var_hook = Script_GetUnitHitCount_get_var, Script_GetUnitHitCount_set_var_hook = Script_GetUnitHitCount_set_var));
			// bound_offset is a float. Nothing here limits its range.
			klass = globs.define(new ClassBindSymbol("Script_GetNearestPosInView", Script_GetNearestPosInView_New_hook = Script_GetNearestPosInView_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetNearestPosInView_get_var_hook = Script_GetNearestPosInView_get_var, Script_GetNearestPosInView_set_var_hook = Script_GetNearestPosInView_set_var));
			klass.define(new FieldSymbol("bound_offset", globs.type("float"), Script_GetNearestPosInView_get_bound_offset_hook = Script_GetNearestPosInView_get_bound_offset, Script_GetNearestPosInView_set_bound_offset_hook = Script_GetNearestPosInView_set_bound_offset));
			klass = globs.define(new ClassBindSymbol("Script_TSRandom", Script_TSRandom_New_hook = Script_TSRandom_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_TSRandom_get_var_hook = Script_TSRandom_get_var, Script_TSRandom_set_var_hook = Script_TSRandom_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitHPMax", Script_GetUnitHPMax_New_hook = Script_GetUnitHPMax_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetUnitHPMax_get_var_hook = Script_GetUnitHPMax_get_var, Script_GetUnitHPMax_set_var_hook = Script_GetUnitHPMax_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetUnitHPMax_get_target_hook = Script_GetUnitHPMax_get_target, Script_GetUnitHPMax_set_target_hook = Script_GetUnitHPMax_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitAPS", Script_GetUnitAPS_New_hook = Script_GetUnitAPS_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetUnitAPS_get_var_hook = Script_GetUnitAPS_get_var, Script_GetUnitAPS_set_var_hook = Script_GetUnitAPS_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetUnitAPS_get_target_hook = Script_GetUnitAPS_get_target, Script_GetUnitAPS_set_target_hook = Script_GetUnitAPS_set_target));
			// min and max have the type ConfVarName, the same as the var fields of other classes,
			// not a numeric type.
			klass = globs.define(new ClassBindSymbol("Script_GetUnitBaseDamage", Script_GetUnitBaseDamage_New_hook = Script_GetUnitBaseDamage_New));
			klass.define(new FieldSymbol("min", globs.type("ConfVarName"), Script_GetUnitBaseDamage_get_min_hook = Script_GetUnitBaseDamage_get_min, Script_GetUnitBaseDamage_set_min_hook = Script_GetUnitBaseDamage_set_min));
			klass.define(new FieldSymbol("max", globs.type("ConfVarName"), Script_GetUnitBaseDamage_get_max_hook = Script_GetUnitBaseDamage_get_max, Script_GetUnitBaseDamage_set_max_hook = Script_GetUnitBaseDamage_set_max));
			// target closes the method. A class added after this line needs its own klass
			// assignment before its fields.
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetUnitBaseDamage_get_target_hook = Script_GetUnitBaseDamage_get_target, Script_GetUnitBaseDamage_set_target_hook = Script_GetUnitBaseDamage_set_target));
		}
	}
}
