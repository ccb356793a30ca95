// Generated from BHL_DLL_AutoBindings.Script_GetChildTransform_Script_LightningRayToPos.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Body for one of the partial RegisterPart methods. A partial void method that has no body
		/// has every call to it dropped, so this body is what makes the call to part 15 do
		/// anything. The method only defines classes and stores hooks, and it returns nothing.
		/// </summary>
		static partial void RegisterPart15(GlobalScope globs) {
			// One local serves every class below. Each globs.define result replaces it, and every
			// klass.define after that attaches its field to the class defined last. Moving a field
			// line past the next globs.define would hand that field to the wrong class.
			ClassBindSymbol klass;
			// The assignment inside the argument stores the creator in its _hook field and passes
			// the same delegate on. The hook gets this value only when this line runs, and until
			// then it keeps whatever it held before. Every hook assignment in this method works
			// the same way.
			klass = globs.define(new ClassBindSymbol("Script_GetChildTransform", Script_GetChildTransform_New_hook = Script_GetChildTransform_New));
			// Each field line binds a bhl name, a type looked up by name in globs, and a getter
			// and a setter, each also stored in its own hook. The string is the name scripts use,
			// so renaming it changes the script side while the C# hook names stay as they are.
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetChildTransform_get_target_hook = Script_GetChildTransform_get_target, Script_GetChildTransform_set_target_hook = Script_GetChildTransform_set_target));
			klass.define(new FieldSymbol("path", globs.type("string"), Script_GetChildTransform_get_path_hook = Script_GetChildTransform_get_path, Script_GetChildTransform_set_path_hook = Script_GetChildTransform_set_path));
			// recurse is bound as int, not bool, so scripts pass a number here. The same holds for
			// enable, is_shield, highlight, skip_bot, forward_vec and the other int fields in this
			// method.
			klass.define(new FieldSymbol("recurse", globs.type("int"), Script_GetChildTransform_get_recurse_hook = Script_GetChildTransform_get_recurse, Script_GetChildTransform_set_recurse_hook = Script_GetChildTransform_set_recurse));
			// var_pos, var_rot and var_scl are three separate ConfVarName fields, each with its
			// own hook pair, so a script can set any of them without the others.
			klass.define(new FieldSymbol("var_pos", globs.type("ConfVarName"), Script_GetChildTransform_get_var_pos_hook = Script_GetChildTransform_get_var_pos, Script_GetChildTransform_set_var_pos_hook = Script_GetChildTransform_set_var_pos));
			klass.define(new FieldSymbol("var_rot", globs.type("ConfVarName"), Script_GetChildTransform_get_var_rot_hook = Script_GetChildTransform_get_var_rot, Script_GetChildTransform_set_var_rot_hook = Script_GetChildTransform_set_var_rot));
			klass.define(new FieldSymbol("var_scl", globs.type("ConfVarName"), Script_GetChildTransform_get_var_scl_hook = Script_GetChildTransform_get_var_scl, Script_GetChildTransform_set_var_scl_hook = Script_GetChildTransform_set_var_scl));
			// From here on, klass is Script_EnableWeaponChild. Its path field is bound apart from
			// the path of Script_GetChildTransform above, with its own hooks.
			klass = globs.define(new ClassBindSymbol("Script_EnableWeaponChild", Script_EnableWeaponChild_New_hook = Script_EnableWeaponChild_New));
			klass.define(new FieldSymbol("path", globs.type("string"), Script_EnableWeaponChild_get_path_hook = Script_EnableWeaponChild_get_path, Script_EnableWeaponChild_set_path_hook = Script_EnableWeaponChild_set_path));
			klass.define(new FieldSymbol("enable", globs.type("int"), Script_EnableWeaponChild_get_enable_hook = Script_EnableWeaponChild_get_enable, Script_EnableWeaponChild_set_enable_hook = Script_EnableWeaponChild_set_enable));
			klass.define(new FieldSymbol("is_shield", globs.type("int"), Script_EnableWeaponChild_get_is_shield_hook = Script_EnableWeaponChild_get_is_shield, Script_EnableWeaponChild_set_is_shield_hook = Script_EnableWeaponChild_set_is_shield));
			klass = globs.define(new ClassBindSymbol("Script_LootPickupOpts", Script_LootPickupOpts_New_hook = Script_LootPickupOpts_New));
			klass.define(new FieldSymbol("opts", globs.type("int"), Script_LootPickupOpts_get_opts_hook = Script_LootPickupOpts_get_opts, Script_LootPickupOpts_set_opts_hook = Script_LootPickupOpts_set_opts));
			klass = globs.define(new ClassBindSymbol("Script_CheckInteractionTrigger", Script_CheckInteractionTrigger_New_hook = Script_CheckInteractionTrigger_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_CheckInteractionTrigger_get_name_hook = Script_CheckInteractionTrigger_get_name, Script_CheckInteractionTrigger_set_name_hook = Script_CheckInteractionTrigger_set_name));
			klass = globs.define(new ClassBindSymbol("Script_ShowCraft", Script_ShowCraft_New_hook = Script_ShowCraft_New));
			// The field is named type, as in Script_KeepTranslating. The name is only a bhl
			// string, so it clashes with nothing on the C# side, and each class keeps its own hook
			// pair.
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), Script_ShowCraft_get_type_hook = Script_ShowCraft_get_type, Script_ShowCraft_set_type_hook = Script_ShowCraft_set_type));
			klass = globs.define(new ClassBindSymbol("Script_CheckHealthRel", Script_CheckHealthRel_New_hook = Script_CheckHealthRel_New));
			klass.define(new FieldSymbol("subject", globs.type("ConfTarget"), Script_CheckHealthRel_get_subject_hook = Script_CheckHealthRel_get_subject, Script_CheckHealthRel_set_subject_hook = Script_CheckHealthRel_set_subject));
			klass.define(new FieldSymbol("percent", globs.type("float"), Script_CheckHealthRel_get_percent_hook = Script_CheckHealthRel_get_percent, Script_CheckHealthRel_set_percent_hook = Script_CheckHealthRel_set_percent));
			// op takes an EnumCompareOp, the same type that Script_CheckVar and the kills and
			// attacks comparisons bind for their op.
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), Script_CheckHealthRel_get_op_hook = Script_CheckHealthRel_get_op, Script_CheckHealthRel_set_op_hook = Script_CheckHealthRel_set_op));
			klass = globs.define(new ClassBindSymbol("Script_WaitForUIGone", Script_WaitForUIGone_New_hook = Script_WaitForUIGone_New));
			// Script_WaitForUIGone, Script_IsActiveUI, Script_OpenUI, Script_CloseUI and
			// Script_SelectUIInput each bind their own ui_prefab string. Only Script_IsActiveUI
			// and Script_SelectUIInput add a ui_child.
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), Script_WaitForUIGone_get_ui_prefab_hook = Script_WaitForUIGone_get_ui_prefab, Script_WaitForUIGone_set_ui_prefab_hook = Script_WaitForUIGone_set_ui_prefab));
			klass = globs.define(new ClassBindSymbol("Script_IsActiveUI", Script_IsActiveUI_New_hook = Script_IsActiveUI_New));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), Script_IsActiveUI_get_ui_prefab_hook = Script_IsActiveUI_get_ui_prefab, Script_IsActiveUI_set_ui_prefab_hook = Script_IsActiveUI_set_ui_prefab));
			klass.define(new FieldSymbol("ui_child", globs.type("string"), Script_IsActiveUI_get_ui_child_hook = Script_IsActiveUI_get_ui_child, Script_IsActiveUI_set_ui_child_hook = Script_IsActiveUI_set_ui_child));
			klass = globs.define(new ClassBindSymbol("Script_OpenUI", Script_OpenUI_New_hook = Script_OpenUI_New));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), Script_OpenUI_get_ui_prefab_hook = Script_OpenUI_get_ui_prefab, Script_OpenUI_set_ui_prefab_hook = Script_OpenUI_set_ui_prefab));
			klass = globs.define(new ClassBindSymbol("Script_CloseUI", Script_CloseUI_New_hook = Script_CloseUI_New));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), Script_CloseUI_get_ui_prefab_hook = Script_CloseUI_get_ui_prefab, Script_CloseUI_set_ui_prefab_hook = Script_CloseUI_set_ui_prefab));
			klass = globs.define(new ClassBindSymbol("Script_SelectUIInput", Script_SelectUIInput_New_hook = Script_SelectUIInput_New));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), Script_SelectUIInput_get_ui_prefab_hook = Script_SelectUIInput_get_ui_prefab, Script_SelectUIInput_set_ui_prefab_hook = Script_SelectUIInput_set_ui_prefab));
			klass.define(new FieldSymbol("ui_child", globs.type("string"), Script_SelectUIInput_get_ui_child_hook = Script_SelectUIInput_get_ui_child, Script_SelectUIInput_set_ui_child_hook = Script_SelectUIInput_set_ui_child));
			klass = globs.define(new ClassBindSymbol("Script_ChangeInput", Script_ChangeInput_New_hook = Script_ChangeInput_New));
			klass.define(new FieldSymbol("enable", globs.type("int"), Script_ChangeInput_get_enable_hook = Script_ChangeInput_get_enable, Script_ChangeInput_set_enable_hook = Script_ChangeInput_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_HighlightAbility", Script_HighlightAbility_New_hook = Script_HighlightAbility_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_HighlightAbility_get_ability_hook = Script_HighlightAbility_get_ability, Script_HighlightAbility_set_ability_hook = Script_HighlightAbility_set_ability));
			klass.define(new FieldSymbol("highlight", globs.type("int"), Script_HighlightAbility_get_highlight_hook = Script_HighlightAbility_get_highlight, Script_HighlightAbility_set_highlight_hook = Script_HighlightAbility_set_highlight));
			klass.define(new FieldSymbol("skip_bot", globs.type("int"), Script_HighlightAbility_get_skip_bot_hook = Script_HighlightAbility_get_skip_bot, Script_HighlightAbility_set_skip_bot_hook = Script_HighlightAbility_set_skip_bot));
			klass = globs.define(new ClassBindSymbol("Script_CalcPushPos", Script_CalcPushPos_New_hook = Script_CalcPushPos_New));
			klass.define(new FieldSymbol("pusher", globs.type("ConfTarget"), Script_CalcPushPos_get_pusher_hook = Script_CalcPushPos_get_pusher, Script_CalcPushPos_set_pusher_hook = Script_CalcPushPos_set_pusher));
			klass.define(new FieldSymbol("distance", globs.type("float"), Script_CalcPushPos_get_distance_hook = Script_CalcPushPos_get_distance, Script_CalcPushPos_set_distance_hook = Script_CalcPushPos_set_distance));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_CalcPushPos_get_var_hook = Script_CalcPushPos_get_var, Script_CalcPushPos_set_var_hook = Script_CalcPushPos_set_var));
			klass.define(new FieldSymbol("forward_vec", globs.type("int"), Script_CalcPushPos_get_forward_vec_hook = Script_CalcPushPos_get_forward_vec, Script_CalcPushPos_set_forward_vec_hook = Script_CalcPushPos_set_forward_vec));
			klass = globs.define(new ClassBindSymbol("Script_KeepTranslating", Script_KeepTranslating_New_hook = Script_KeepTranslating_New));
			// type here is an EnumTranslate, unlike the EnumItemList type of Script_ShowCraft. The
			// same bhl field name carries a different type in each class.
			klass.define(new FieldSymbol("type", globs.type("EnumTranslate"), Script_KeepTranslating_get_type_hook = Script_KeepTranslating_get_type, Script_KeepTranslating_set_type_hook = Script_KeepTranslating_set_type));
			klass.define(new FieldSymbol("param_var", globs.type("ConfVarName"), Script_KeepTranslating_get_param_var_hook = Script_KeepTranslating_get_param_var, Script_KeepTranslating_set_param_var_hook = Script_KeepTranslating_set_param_var));
			klass.define(new FieldSymbol("param_var2", globs.type("ConfVarName"), Script_KeepTranslating_get_param_var2_hook = Script_KeepTranslating_get_param_var2, Script_KeepTranslating_set_param_var2_hook = Script_KeepTranslating_set_param_var2));
			klass.define(new FieldSymbol("distance", globs.type("float"), Script_KeepTranslating_get_distance_hook = Script_KeepTranslating_get_distance, Script_KeepTranslating_set_distance_hook = Script_KeepTranslating_set_distance));
			klass = globs.define(new ClassBindSymbol("Script_TweenMove", Script_TweenMove_New_hook = Script_TweenMove_New));
			// Only dest_x and dest_z are bound, each as a float, so scripts give this tween two
			// coordinates and a float time.
			klass.define(new FieldSymbol("dest_x", globs.type("float"), Script_TweenMove_get_dest_x_hook = Script_TweenMove_get_dest_x, Script_TweenMove_set_dest_x_hook = Script_TweenMove_set_dest_x));
			klass.define(new FieldSymbol("dest_z", globs.type("float"), Script_TweenMove_get_dest_z_hook = Script_TweenMove_get_dest_z, Script_TweenMove_set_dest_z_hook = Script_TweenMove_set_dest_z));
			klass.define(new FieldSymbol("time", globs.type("float"), Script_TweenMove_get_time_hook = Script_TweenMove_get_time, Script_TweenMove_set_time_hook = Script_TweenMove_set_time));
			klass = globs.define(new ClassBindSymbol("Script_BakeGround", Script_BakeGround_New_hook = Script_BakeGround_New));
			klass.define(new FieldSymbol("enable", globs.type("int"), Script_BakeGround_get_enable_hook = Script_BakeGround_get_enable, Script_BakeGround_set_enable_hook = Script_BakeGround_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_GetCameraSize", Script_GetCameraSize_New_hook = Script_GetCameraSize_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetCameraSize_get_var_hook = Script_GetCameraSize_get_var, Script_GetCameraSize_set_var_hook = Script_GetCameraSize_set_var));
			klass = globs.define(new ClassBindSymbol("Script_TweenCamera", Script_TweenCamera_New_hook = Script_TweenCamera_New));
			klass.define(new FieldSymbol("size", globs.type("float"), Script_TweenCamera_get_size_hook = Script_TweenCamera_get_size, Script_TweenCamera_set_size_hook = Script_TweenCamera_set_size));
			klass.define(new FieldSymbol("time", globs.type("float"), Script_TweenCamera_get_time_hook = Script_TweenCamera_get_time, Script_TweenCamera_set_time_hook = Script_TweenCamera_set_time));
			klass = globs.define(new ClassBindSymbol("Script_GetBoneRef", Script_GetBoneRef_New_hook = Script_GetBoneRef_New));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), Script_GetBoneRef_get_unit_hook = Script_GetBoneRef_get_unit, Script_GetBoneRef_set_unit_hook = Script_GetBoneRef_set_unit));
			klass.define(new FieldSymbol("bone", globs.type("string"), Script_GetBoneRef_get_bone_hook = Script_GetBoneRef_get_bone, Script_GetBoneRef_set_bone_hook = Script_GetBoneRef_set_bone));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetBoneRef_get_var_hook = Script_GetBoneRef_get_var, Script_GetBoneRef_set_var_hook = Script_GetBoneRef_set_var));
			// Last class of this part. Its four fields close the run of hooks this method fills,
			// and from is a ConfTarget while dest is a ConfPosition.
			klass = globs.define(new ClassBindSymbol("Script_LightningRayToPos", Script_LightningRayToPos_New_hook = Script_LightningRayToPos_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), Script_LightningRayToPos_get_prefab_hook = Script_LightningRayToPos_get_prefab, Script_LightningRayToPos_set_prefab_hook = Script_LightningRayToPos_set_prefab));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), Script_LightningRayToPos_get_from_hook = Script_LightningRayToPos_get_from, Script_LightningRayToPos_set_from_hook = Script_LightningRayToPos_set_from));
			klass.define(new FieldSymbol("dest", globs.type("ConfPosition"), Script_LightningRayToPos_get_dest_hook = Script_LightningRayToPos_get_dest, Script_LightningRayToPos_set_dest_hook = Script_LightningRayToPos_set_dest));
			klass.define(new FieldSymbol("dist_tiling_multiplier", globs.type("float"), Script_LightningRayToPos_get_dist_tiling_multiplier_hook = Script_LightningRayToPos_get_dist_tiling_multiplier, Script_LightningRayToPos_set_dist_tiling_multiplier_hook = Script_LightningRayToPos_set_dist_tiling_multiplier));
		}
	}
}
