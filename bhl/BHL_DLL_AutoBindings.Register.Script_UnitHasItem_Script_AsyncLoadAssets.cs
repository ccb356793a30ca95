// Generated from BHL_DLL_AutoBindings.Script_UnitHasItem_Script_AsyncLoadAssets.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart18(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_UnitHasItem", brp = Script_UnitHasItem_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), brq = Script_UnitHasItem_get_proto_id, brr = Script_UnitHasItem_set_proto_id));
			klass.define(new FieldSymbol("spec", globs.type("ConfCraftItem"), brs = Script_UnitHasItem_get_spec, brt = Script_UnitHasItem_set_spec));
			klass.define(new FieldSymbol("amount", globs.type("float"), bru = Script_UnitHasItem_get_amount, brv = Script_UnitHasItem_set_amount));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), brw = Script_UnitHasItem_get_target, brx = Script_UnitHasItem_set_target));
			klass = globs.define(new ClassBindSymbol("Script_PointToObject", bry = Script_PointToObject_New));
			klass.define(new FieldSymbol("obj", globs.type("string"), brz = Script_PointToObject_get_obj, bsa = Script_PointToObject_set_obj));
			klass = globs.define(new ClassBindSymbol("Script_ObjectIsActive", bsb = Script_ObjectIsActive_New));
			klass.define(new FieldSymbol("obj", globs.type("string"), bsc = Script_ObjectIsActive_get_obj, bsd = Script_ObjectIsActive_set_obj));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasItemToEquip", bse = Script_UnitHasItemToEquip_New));
			klass.define(new FieldSymbol("mask_var", globs.type("ConfVarName"), bsf = Script_UnitHasItemToEquip_get_mask_var, bsg = Script_UnitHasItemToEquip_set_mask_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bsh = Script_UnitHasItemToEquip_get_target, bsi = Script_UnitHasItemToEquip_set_target));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasAbilityToEquip", bsj = Script_UnitHasAbilityToEquip_New));
			klass.define(new FieldSymbol("limit_var", globs.type("ConfVarName"), bsk = Script_UnitHasAbilityToEquip_get_limit_var, bsl = Script_UnitHasAbilityToEquip_set_limit_var));
			klass.define(new FieldSymbol("limit_val", globs.type("int"), bsm = Script_UnitHasAbilityToEquip_get_limit_val, bsn = Script_UnitHasAbilityToEquip_set_limit_val));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bso = Script_UnitHasAbilityToEquip_get_target, bsp = Script_UnitHasAbilityToEquip_set_target));
			klass = globs.define(new ClassBindSymbol("Script_ShowItemToEquip", bsq = Script_ShowItemToEquip_New));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bsr = Script_ShowItemToEquip_get_out_var, bss = Script_ShowItemToEquip_set_out_var));
			klass.define(new FieldSymbol("forced_proto_id", globs.type("int"), bst = Script_ShowItemToEquip_get_forced_proto_id, bsu = Script_ShowItemToEquip_set_forced_proto_id));
			klass = globs.define(new ClassBindSymbol("Script_ShowAbilityToEquip", bsv = Script_ShowAbilityToEquip_New));
			klass.define(new FieldSymbol("limit_var", globs.type("ConfVarName"), bsw = Script_ShowAbilityToEquip_get_limit_var, bsx = Script_ShowAbilityToEquip_set_limit_var));
			klass.define(new FieldSymbol("limit_val", globs.type("int"), bsy = Script_ShowAbilityToEquip_get_limit_val, bsz = Script_ShowAbilityToEquip_set_limit_val));
			klass = globs.define(new ClassBindSymbol("Script_ShowItemToUpgrade", bta = Script_ShowItemToUpgrade_New));
			klass.define(new FieldSymbol("min_level", globs.type("int"), btb = Script_ShowItemToUpgrade_get_min_level, btc = Script_ShowItemToUpgrade_set_min_level));
			klass = globs.define(new ClassBindSymbol("Script_ShowAbilityToUpgrade", btd = Script_ShowAbilityToUpgrade_New));
			klass.define(new FieldSymbol("min_level", globs.type("int"), bte = Script_ShowAbilityToUpgrade_get_min_level, btf = Script_ShowAbilityToUpgrade_set_min_level));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasAbilityToUpgrade", btg = Script_UnitHasAbilityToUpgrade_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bth = Script_UnitHasAbilityToUpgrade_get_target, bti = Script_UnitHasAbilityToUpgrade_set_target));
			klass.define(new FieldSymbol("min_level", globs.type("int"), btj = Script_UnitHasAbilityToUpgrade_get_min_level, btk = Script_UnitHasAbilityToUpgrade_set_min_level));
			klass = globs.define(new ClassBindSymbol("Script_CountInventoryValue", btl = Script_CountInventoryValue_New));
			klass.define(new FieldSymbol("value", globs.type("EnumInventoryValue"), btm = Script_CountInventoryValue_get_value, btn = Script_CountInventoryValue_set_value));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bto = Script_CountInventoryValue_get_out_var, btp = Script_CountInventoryValue_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_ShowCraftIngredient", btq = Script_ShowCraftIngredient_New));
			klass.define(new FieldSymbol("is_ability_upgrade", globs.type("int"), btr = Script_ShowCraftIngredient_get_is_ability_upgrade, bts = Script_ShowCraftIngredient_set_is_ability_upgrade));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasEnoughItemsToUpgradeSomething", btt = Script_UnitHasEnoughItemsToUpgradeSomething_New));
			klass.define(new FieldSymbol("min_level", globs.type("int"), btu = Script_UnitHasEnoughItemsToUpgradeSomething_get_min_level, btv = Script_UnitHasEnoughItemsToUpgradeSomething_set_min_level));
			klass = globs.define(new ClassBindSymbol("Script_ShowObject", btw = Script_ShowObject_New));
			klass.define(new FieldSymbol("obj", globs.type("string"), btx = Script_ShowObject_get_obj, bty = Script_ShowObject_set_obj));
			klass.define(new FieldSymbol("show", globs.type("int"), btz = Script_ShowObject_get_show, bua = Script_ShowObject_set_show));
			klass = globs.define(new ClassBindSymbol("Script_GetPotionCost", bub = Script_GetPotionCost_New));
			klass.define(new FieldSymbol("type", globs.type("EnumPotionCost"), buc = Script_GetPotionCost_get_type, bud = Script_GetPotionCost_set_type));
			klass.define(new FieldSymbol("index", globs.type("int"), bue = Script_GetPotionCost_get_index, buf = Script_GetPotionCost_set_index));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bug = Script_GetPotionCost_get_out_var, buh = Script_GetPotionCost_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_FindVisibleLootChest", bui = Script_FindVisibleLootChest_New));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), buj = Script_FindVisibleLootChest_get_out_var, buk = Script_FindVisibleLootChest_set_out_var));
			klass.define(new FieldSymbol("allow_in_battle", globs.type("int"), bul = Script_FindVisibleLootChest_get_allow_in_battle, bum = Script_FindVisibleLootChest_set_allow_in_battle));
			klass = globs.define(new ClassBindSymbol("Script_CanAddJob", bun = Script_CanAddJob_New));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), buo = Script_CanAddJob_get_type, bup = Script_CanAddJob_set_type));
			klass = globs.define(new ClassBindSymbol("Script_HasJobDone", buq = Script_HasJobDone_New));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), bur = Script_HasJobDone_get_type, bus = Script_HasJobDone_set_type));
			klass = globs.define(new ClassBindSymbol("Script_FindJob", but = Script_FindJob_New));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), buu = Script_FindJob_get_type, buv = Script_FindJob_set_type));
			klass.define(new FieldSymbol("spec", globs.type("ConfCraftItem"), buw = Script_FindJob_get_spec, bux = Script_FindJob_set_spec));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), buy = Script_FindJob_get_out_var, buz = Script_FindJob_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_EventFire", bva = Script_EventFire_New));
			klass.define(new FieldSymbol("name", globs.type("string"), bvb = Script_EventFire_get_name, bvc = Script_EventFire_set_name));
			klass = globs.define(new ClassBindSymbol("Script_EventWait", bvd = Script_EventWait_New));
			klass.define(new FieldSymbol("name", globs.type("string"), bve = Script_EventWait_get_name, bvf = Script_EventWait_set_name));
			klass = globs.define(new ClassBindSymbol("Script_ShowUnit", bvg = Script_ShowUnit_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), bvh = Script_ShowUnit_get_proto_id, bvi = Script_ShowUnit_set_proto_id));
			klass.define(new FieldSymbol("show", globs.type("int"), bvj = Script_ShowUnit_get_show, bvk = Script_ShowUnit_set_show));
			klass = globs.define(new ClassBindSymbol("Script_UnitIsShown", bvl = Script_UnitIsShown_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), bvm = Script_UnitIsShown_get_proto_id, bvn = Script_UnitIsShown_set_proto_id));
			klass = globs.define(new ClassBindSymbol("Script_AsyncLoadAssets", bvo = Script_AsyncLoadAssets_New));
			klass.define(new FieldSymbol("assets", globs.type("string[]"), bvp = Script_AsyncLoadAssets_get_assets, bvq = Script_AsyncLoadAssets_set_assets));
			klass.define(new FieldSymbol("unload_on_defer", globs.type("int"), bvr = Script_AsyncLoadAssets_get_unload_on_defer, bvs = Script_AsyncLoadAssets_set_unload_on_defer));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bvt = Script_AsyncLoadAssets_get_target, bvu = Script_AsyncLoadAssets_set_target));
		}
	}
}
