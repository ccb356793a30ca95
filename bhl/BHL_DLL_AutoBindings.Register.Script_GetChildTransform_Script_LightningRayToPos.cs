// Generated from BHL_DLL_AutoBindings.Script_GetChildTransform_Script_LightningRayToPos.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart15(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_GetChildTransform", beg = Script_GetChildTransform_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), beh = Script_GetChildTransform_get_target, bei = Script_GetChildTransform_set_target));
			klass.define(new FieldSymbol("path", globs.type("string"), bej = Script_GetChildTransform_get_path, bek = Script_GetChildTransform_set_path));
			klass.define(new FieldSymbol("recurse", globs.type("int"), bel = Script_GetChildTransform_get_recurse, bem = Script_GetChildTransform_set_recurse));
			klass.define(new FieldSymbol("var_pos", globs.type("ConfVarName"), ben = Script_GetChildTransform_get_var_pos, beo = Script_GetChildTransform_set_var_pos));
			klass.define(new FieldSymbol("var_rot", globs.type("ConfVarName"), bep = Script_GetChildTransform_get_var_rot, beq = Script_GetChildTransform_set_var_rot));
			klass.define(new FieldSymbol("var_scl", globs.type("ConfVarName"), ber = Script_GetChildTransform_get_var_scl, bes = Script_GetChildTransform_set_var_scl));
			klass = globs.define(new ClassBindSymbol("Script_EnableWeaponChild", bet = Script_EnableWeaponChild_New));
			klass.define(new FieldSymbol("path", globs.type("string"), beu = Script_EnableWeaponChild_get_path, bev = Script_EnableWeaponChild_set_path));
			klass.define(new FieldSymbol("enable", globs.type("int"), bew = Script_EnableWeaponChild_get_enable, bex = Script_EnableWeaponChild_set_enable));
			klass.define(new FieldSymbol("is_shield", globs.type("int"), bey = Script_EnableWeaponChild_get_is_shield, bez = Script_EnableWeaponChild_set_is_shield));
			klass = globs.define(new ClassBindSymbol("Script_LootPickupOpts", bfa = Script_LootPickupOpts_New));
			klass.define(new FieldSymbol("opts", globs.type("int"), bfb = Script_LootPickupOpts_get_opts, bfc = Script_LootPickupOpts_set_opts));
			klass = globs.define(new ClassBindSymbol("Script_CheckInteractionTrigger", bfd = Script_CheckInteractionTrigger_New));
			klass.define(new FieldSymbol("name", globs.type("string"), bfe = Script_CheckInteractionTrigger_get_name, bff = Script_CheckInteractionTrigger_set_name));
			klass = globs.define(new ClassBindSymbol("Script_ShowCraft", bfg = Script_ShowCraft_New));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), bfh = Script_ShowCraft_get_type, bfi = Script_ShowCraft_set_type));
			klass = globs.define(new ClassBindSymbol("Script_CheckHealthRel", bfj = Script_CheckHealthRel_New));
			klass.define(new FieldSymbol("subject", globs.type("ConfTarget"), bfk = Script_CheckHealthRel_get_subject, bfl = Script_CheckHealthRel_set_subject));
			klass.define(new FieldSymbol("percent", globs.type("float"), bfm = Script_CheckHealthRel_get_percent, bfn = Script_CheckHealthRel_set_percent));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), bfo = Script_CheckHealthRel_get_op, bfp = Script_CheckHealthRel_set_op));
			klass = globs.define(new ClassBindSymbol("Script_WaitForUIGone", bfq = Script_WaitForUIGone_New));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bfr = Script_WaitForUIGone_get_ui_prefab, bfs = Script_WaitForUIGone_set_ui_prefab));
			klass = globs.define(new ClassBindSymbol("Script_IsActiveUI", bft = Script_IsActiveUI_New));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bfu = Script_IsActiveUI_get_ui_prefab, bfv = Script_IsActiveUI_set_ui_prefab));
			klass.define(new FieldSymbol("ui_child", globs.type("string"), bfw = Script_IsActiveUI_get_ui_child, bfx = Script_IsActiveUI_set_ui_child));
			klass = globs.define(new ClassBindSymbol("Script_OpenUI", bfy = Script_OpenUI_New));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bfz = Script_OpenUI_get_ui_prefab, bga = Script_OpenUI_set_ui_prefab));
			klass = globs.define(new ClassBindSymbol("Script_CloseUI", bgb = Script_CloseUI_New));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bgc = Script_CloseUI_get_ui_prefab, bgd = Script_CloseUI_set_ui_prefab));
			klass = globs.define(new ClassBindSymbol("Script_SelectUIInput", bge = Script_SelectUIInput_New));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bgf = Script_SelectUIInput_get_ui_prefab, bgg = Script_SelectUIInput_set_ui_prefab));
			klass.define(new FieldSymbol("ui_child", globs.type("string"), bgh = Script_SelectUIInput_get_ui_child, bgi = Script_SelectUIInput_set_ui_child));
			klass = globs.define(new ClassBindSymbol("Script_ChangeInput", bgj = Script_ChangeInput_New));
			klass.define(new FieldSymbol("enable", globs.type("int"), bgk = Script_ChangeInput_get_enable, bgl = Script_ChangeInput_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_HighlightAbility", bgm = Script_HighlightAbility_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), bgn = Script_HighlightAbility_get_ability, bgo = Script_HighlightAbility_set_ability));
			klass.define(new FieldSymbol("highlight", globs.type("int"), bgp = Script_HighlightAbility_get_highlight, bgq = Script_HighlightAbility_set_highlight));
			klass.define(new FieldSymbol("skip_bot", globs.type("int"), bgr = Script_HighlightAbility_get_skip_bot, bgs = Script_HighlightAbility_set_skip_bot));
			klass = globs.define(new ClassBindSymbol("Script_CalcPushPos", bgt = Script_CalcPushPos_New));
			klass.define(new FieldSymbol("pusher", globs.type("ConfTarget"), bgu = Script_CalcPushPos_get_pusher, bgv = Script_CalcPushPos_set_pusher));
			klass.define(new FieldSymbol("distance", globs.type("float"), bgw = Script_CalcPushPos_get_distance, bgx = Script_CalcPushPos_set_distance));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bgy = Script_CalcPushPos_get_var, bgz = Script_CalcPushPos_set_var));
			klass.define(new FieldSymbol("forward_vec", globs.type("int"), bha = Script_CalcPushPos_get_forward_vec, bhb = Script_CalcPushPos_set_forward_vec));
			klass = globs.define(new ClassBindSymbol("Script_KeepTranslating", bhc = Script_KeepTranslating_New));
			klass.define(new FieldSymbol("type", globs.type("EnumTranslate"), bhd = Script_KeepTranslating_get_type, bhe = Script_KeepTranslating_set_type));
			klass.define(new FieldSymbol("param_var", globs.type("ConfVarName"), bhf = Script_KeepTranslating_get_param_var, bhg = Script_KeepTranslating_set_param_var));
			klass.define(new FieldSymbol("param_var2", globs.type("ConfVarName"), bhh = Script_KeepTranslating_get_param_var2, bhi = Script_KeepTranslating_set_param_var2));
			klass.define(new FieldSymbol("distance", globs.type("float"), bhj = Script_KeepTranslating_get_distance, bhk = Script_KeepTranslating_set_distance));
			klass = globs.define(new ClassBindSymbol("Script_TweenMove", bhm = Script_TweenMove_New));
			klass.define(new FieldSymbol("dest_x", globs.type("float"), bhn = Script_TweenMove_get_dest_x, bho = Script_TweenMove_set_dest_x));
			klass.define(new FieldSymbol("dest_z", globs.type("float"), bhp = Script_TweenMove_get_dest_z, bhq = Script_TweenMove_set_dest_z));
			klass.define(new FieldSymbol("time", globs.type("float"), bhr = Script_TweenMove_get_time, bhs = Script_TweenMove_set_time));
			klass = globs.define(new ClassBindSymbol("Script_BakeGround", bht = Script_BakeGround_New));
			klass.define(new FieldSymbol("enable", globs.type("int"), bhu = Script_BakeGround_get_enable, bhv = Script_BakeGround_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_GetCameraSize", bhw = Script_GetCameraSize_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bhx = Script_GetCameraSize_get_var, bhy = Script_GetCameraSize_set_var));
			klass = globs.define(new ClassBindSymbol("Script_TweenCamera", bhz = Script_TweenCamera_New));
			klass.define(new FieldSymbol("size", globs.type("float"), bia = Script_TweenCamera_get_size, bib = Script_TweenCamera_set_size));
			klass.define(new FieldSymbol("time", globs.type("float"), bic = Script_TweenCamera_get_time, bid = Script_TweenCamera_set_time));
			klass = globs.define(new ClassBindSymbol("Script_GetBoneRef", bie = Script_GetBoneRef_New));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), bif = Script_GetBoneRef_get_unit, big = Script_GetBoneRef_set_unit));
			klass.define(new FieldSymbol("bone", globs.type("string"), bih = Script_GetBoneRef_get_bone, bii = Script_GetBoneRef_set_bone));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bij = Script_GetBoneRef_get_var, bik = Script_GetBoneRef_set_var));
			klass = globs.define(new ClassBindSymbol("Script_LightningRayToPos", bil = Script_LightningRayToPos_New));
			klass.define(new FieldSymbol("prefab", globs.type("string"), bim = Script_LightningRayToPos_get_prefab, bin = Script_LightningRayToPos_set_prefab));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), bio = Script_LightningRayToPos_get_from, bip = Script_LightningRayToPos_set_from));
			klass.define(new FieldSymbol("dest", globs.type("ConfPosition"), biq = Script_LightningRayToPos_get_dest, bir = Script_LightningRayToPos_set_dest));
			klass.define(new FieldSymbol("dist_tiling_multiplier", globs.type("float"), bis = Script_LightningRayToPos_get_dist_tiling_multiplier, bit = Script_LightningRayToPos_set_dist_tiling_multiplier));
		}
	}
}
