// Generated from BHL_DLL_AutoBindings.Script_SetUnitMagicShieldDamageAbsorption_Script_GetGuildBossParams.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart24(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_SetUnitMagicShieldDamageAbsorption", cru = Script_SetUnitMagicShieldDamageAbsorption_New));
			klass.define(new FieldSymbol("value", globs.type("float"), crv = Script_SetUnitMagicShieldDamageAbsorption_get_value, crw = Script_SetUnitMagicShieldDamageAbsorption_set_value));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), crx = Script_SetUnitMagicShieldDamageAbsorption_get_target, cry = Script_SetUnitMagicShieldDamageAbsorption_set_target));
			klass = globs.define(new ClassBindSymbol("Script_DisableInventory", crz = Script_DisableInventory_New));
			klass.define(new FieldSymbol("disable", globs.type("int"), csa = Script_DisableInventory_get_disable, csb = Script_DisableInventory_set_disable));
			klass = globs.define(new ClassBindSymbol("Script_DisableUnitHealing", csc = Script_DisableUnitHealing_New));
			klass.define(new FieldSymbol("disable", globs.type("int"), csd = Script_DisableUnitHealing_get_disable, cse = Script_DisableUnitHealing_set_disable));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), csf = Script_DisableUnitHealing_get_target, csg = Script_DisableUnitHealing_set_target));
			klass = globs.define(new ClassBindSymbol("ConfBoosterIconInfo", csh = ConfBoosterIconInfo_New));
			klass.define(new FieldSymbol("icon", globs.type("ConfAtlasItem"), csi = ConfBoosterIconInfo_get_icon, csj = ConfBoosterIconInfo_set_icon));
			klass.define(new FieldSymbol("title", globs.type("string"), csk = ConfBoosterIconInfo_get_title, csl = ConfBoosterIconInfo_set_title));
			klass.define(new FieldSymbol("description", globs.type("string"), csm = ConfBoosterIconInfo_get_description, csn = ConfBoosterIconInfo_set_description));
			klass.define(new FieldSymbol("item", globs.type("int"), cso = ConfBoosterIconInfo_get_item, csp = ConfBoosterIconInfo_set_item));
			klass = globs.define(new ClassBindSymbol("Script_AddBoosterIcon", csq = Script_AddBoosterIcon_New));
			klass.define(new FieldSymbol("name", globs.type("string"), csr = Script_AddBoosterIcon_get_name, css = Script_AddBoosterIcon_set_name));
			klass.define(new FieldSymbol("info", globs.type("ConfBoosterIconInfo"), cst = Script_AddBoosterIcon_get_info, csu = Script_AddBoosterIcon_set_info));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), csv = Script_AddBoosterIcon_get_only_for_player, csw = Script_AddBoosterIcon_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_AddBoosterIconTemp", csx = Script_AddBoosterIconTemp_New));
			klass.define(new FieldSymbol("name", globs.type("string"), csy = Script_AddBoosterIconTemp_get_name, csz = Script_AddBoosterIconTemp_set_name));
			klass.define(new FieldSymbol("info", globs.type("ConfBoosterIconInfo"), cta = Script_AddBoosterIconTemp_get_info, ctb = Script_AddBoosterIconTemp_set_info));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), ctc = Script_AddBoosterIconTemp_get_only_for_player, ctd = Script_AddBoosterIconTemp_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_UpdateBoosterIcon", cte = Script_UpdateBoosterIcon_New));
			klass.define(new FieldSymbol("name", globs.type("string"), ctf = Script_UpdateBoosterIcon_get_name, ctg = Script_UpdateBoosterIcon_set_name));
			klass.define(new FieldSymbol("counter", globs.type("int"), cth = Script_UpdateBoosterIcon_get_counter, cti = Script_UpdateBoosterIcon_set_counter));
			klass.define(new FieldSymbol("progress", globs.type("float"), ctj = Script_UpdateBoosterIcon_get_progress, ctk = Script_UpdateBoosterIcon_set_progress));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), ctl = Script_UpdateBoosterIcon_get_only_for_player, ctm = Script_UpdateBoosterIcon_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_RemoveBoosterIcon", ctn = Script_RemoveBoosterIcon_New));
			klass.define(new FieldSymbol("name", globs.type("string"), cto = Script_RemoveBoosterIcon_get_name, ctp = Script_RemoveBoosterIcon_set_name));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), ctq = Script_RemoveBoosterIcon_get_only_for_player, ctr = Script_RemoveBoosterIcon_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_BlinkBoosterIcon", cts = Script_BlinkBoosterIcon_New));
			klass.define(new FieldSymbol("name", globs.type("string"), ctt = Script_BlinkBoosterIcon_get_name, ctu = Script_BlinkBoosterIcon_set_name));
			klass.define(new FieldSymbol("type_id", globs.type("int"), ctv = Script_BlinkBoosterIcon_get_type_id, ctw = Script_BlinkBoosterIcon_set_type_id));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), cty = Script_BlinkBoosterIcon_get_color, ctz = Script_BlinkBoosterIcon_set_color));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), cua = Script_BlinkBoosterIcon_get_only_for_player, cub = Script_BlinkBoosterIcon_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_GetBoosterStack", cuc = Script_GetBoosterStack_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cud = Script_GetBoosterStack_get_target, cue = Script_GetBoosterStack_set_target));
			klass.define(new FieldSymbol("type_id", globs.type("int"), cuf = Script_GetBoosterStack_get_type_id, cug = Script_GetBoosterStack_set_type_id));
			klass.define(new FieldSymbol("stack", globs.type("ConfVarName"), cuh = Script_GetBoosterStack_get_stack, cui = Script_GetBoosterStack_set_stack));
			klass = globs.define(new ClassBindSymbol("Script_WaitKill", cuj = Script_WaitKill_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cuk = Script_WaitKill_get_target, cul = Script_WaitKill_set_target));
			klass.define(new FieldSymbol("by_weapon", globs.type("int"), cum = Script_WaitKill_get_by_weapon, cun = Script_WaitKill_set_by_weapon));
			klass = globs.define(new ClassBindSymbol("Script_GetLastKilledUnitHP", cuo = Script_GetLastKilledUnitHP_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cup = Script_GetLastKilledUnitHP_get_target, cuq = Script_GetLastKilledUnitHP_set_target));
			klass.define(new FieldSymbol("hp", globs.type("ConfVarName"), cur = Script_GetLastKilledUnitHP_get_hp, cus = Script_GetLastKilledUnitHP_set_hp));
			klass = globs.define(new ClassBindSymbol("Script_GetQuiverProtoId", cut = Script_GetQuiverProtoId_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cuu = Script_GetQuiverProtoId_get_target, cuv = Script_GetQuiverProtoId_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cuw = Script_GetQuiverProtoId_get_var, cux = Script_GetQuiverProtoId_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetFocusProtoId", cuy = Script_GetFocusProtoId_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cuz = Script_GetFocusProtoId_get_target, cva = Script_GetFocusProtoId_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cvb = Script_GetFocusProtoId_get_var, cvc = Script_GetFocusProtoId_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitHPPercent", cvd = Script_GetUnitHPPercent_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cve = Script_GetUnitHPPercent_get_target, cvf = Script_GetUnitHPPercent_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cvg = Script_GetUnitHPPercent_get_var, cvh = Script_GetUnitHPPercent_set_var));
			klass = globs.define(new ClassBindSymbol("Script_SetUnitHPPercent", cvi = Script_SetUnitHPPercent_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cvj = Script_SetUnitHPPercent_get_target, cvk = Script_SetUnitHPPercent_set_target));
			klass.define(new FieldSymbol("value", globs.type("float"), cvl = Script_SetUnitHPPercent_get_value, cvm = Script_SetUnitHPPercent_set_value));
			klass = globs.define(new ClassBindSymbol("Script_IsUnitProtoEqual", cvn = Script_IsUnitProtoEqual_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cvo = Script_IsUnitProtoEqual_get_target, cvp = Script_IsUnitProtoEqual_set_target));
			klass.define(new FieldSymbol("proto", globs.type("int"), cvq = Script_IsUnitProtoEqual_get_proto, cvr = Script_IsUnitProtoEqual_set_proto));
			klass = globs.define(new ClassBindSymbol("Script_GetGuildBossParams", cvs = Script_GetGuildBossParams_New));
			klass.define(new FieldSymbol("var_level", globs.type("ConfVarName"), cvt = Script_GetGuildBossParams_get_var_level, cvu = Script_GetGuildBossParams_set_var_level));
		}
	}
}
