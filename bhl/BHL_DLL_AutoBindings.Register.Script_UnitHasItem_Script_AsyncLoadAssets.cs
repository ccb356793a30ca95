// Generated from BHL_DLL_AutoBindings.Script_UnitHasItem_Script_AsyncLoadAssets.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Same pattern again, with creators named after the class plus _New. This part registers
		/// twenty-four classes.
		/// </summary>
		static partial void RegisterPart18(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_UnitHasItem", Script_UnitHasItem_New_hook = Script_UnitHasItem_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), Script_UnitHasItem_get_proto_id_hook = Script_UnitHasItem_get_proto_id, Script_UnitHasItem_set_proto_id_hook = Script_UnitHasItem_set_proto_id));
			// spec has type ConfCraftItem, which RegisterPart17 defines; this method does not
			// define it itself.
			klass.define(new FieldSymbol("spec", globs.type("ConfCraftItem"), Script_UnitHasItem_get_spec_hook = Script_UnitHasItem_get_spec, Script_UnitHasItem_set_spec_hook = Script_UnitHasItem_set_spec));
			// amount is a float here, unlike the int amount of ConfHealParams in RegisterPart3.
			klass.define(new FieldSymbol("amount", globs.type("float"), Script_UnitHasItem_get_amount_hook = Script_UnitHasItem_get_amount, Script_UnitHasItem_set_amount_hook = Script_UnitHasItem_set_amount));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_UnitHasItem_get_target_hook = Script_UnitHasItem_get_target, Script_UnitHasItem_set_target_hook = Script_UnitHasItem_set_target));
			klass = globs.define(new ClassBindSymbol("Script_PointToObject", Script_PointToObject_New_hook = Script_PointToObject_New));
			klass.define(new FieldSymbol("obj", globs.type("string"), Script_PointToObject_get_obj_hook = Script_PointToObject_get_obj, Script_PointToObject_set_obj_hook = Script_PointToObject_set_obj));
			klass = globs.define(new ClassBindSymbol("Script_ObjectIsActive", Script_ObjectIsActive_New_hook = Script_ObjectIsActive_New));
			klass.define(new FieldSymbol("obj", globs.type("string"), Script_ObjectIsActive_get_obj_hook = Script_ObjectIsActive_get_obj, Script_ObjectIsActive_set_obj_hook = Script_ObjectIsActive_set_obj));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasItemToEquip", Script_UnitHasItemToEquip_New_hook = Script_UnitHasItemToEquip_New));
			// Fields of type ConfVarName recur in this part: mask_var, limit_var and out_var. Each
			// class binds them to its own hooks, so changing one class leaves the others
			// untouched.
			klass.define(new FieldSymbol("mask_var", globs.type("ConfVarName"), Script_UnitHasItemToEquip_get_mask_var_hook = Script_UnitHasItemToEquip_get_mask_var, Script_UnitHasItemToEquip_set_mask_var_hook = Script_UnitHasItemToEquip_set_mask_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_UnitHasItemToEquip_get_target_hook = Script_UnitHasItemToEquip_get_target, Script_UnitHasItemToEquip_set_target_hook = Script_UnitHasItemToEquip_set_target));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasAbilityToEquip", Script_UnitHasAbilityToEquip_New_hook = Script_UnitHasAbilityToEquip_New));
			// limit_var and limit_val come as a pair here and again in Script_ShowAbilityToEquip,
			// where there is no target field.
			klass.define(new FieldSymbol("limit_var", globs.type("ConfVarName"), Script_UnitHasAbilityToEquip_get_limit_var_hook = Script_UnitHasAbilityToEquip_get_limit_var, Script_UnitHasAbilityToEquip_set_limit_var_hook = Script_UnitHasAbilityToEquip_set_limit_var));
			klass.define(new FieldSymbol("limit_val", globs.type("int"), Script_UnitHasAbilityToEquip_get_limit_val_hook = Script_UnitHasAbilityToEquip_get_limit_val, Script_UnitHasAbilityToEquip_set_limit_val_hook = Script_UnitHasAbilityToEquip_set_limit_val));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_UnitHasAbilityToEquip_get_target_hook = Script_UnitHasAbilityToEquip_get_target, Script_UnitHasAbilityToEquip_set_target_hook = Script_UnitHasAbilityToEquip_set_target));
			klass = globs.define(new ClassBindSymbol("Script_ShowItemToEquip", Script_ShowItemToEquip_New_hook = Script_ShowItemToEquip_New));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_ShowItemToEquip_get_out_var_hook = Script_ShowItemToEquip_get_out_var, Script_ShowItemToEquip_set_out_var_hook = Script_ShowItemToEquip_set_out_var));
			klass.define(new FieldSymbol("forced_proto_id", globs.type("int"), Script_ShowItemToEquip_get_forced_proto_id_hook = Script_ShowItemToEquip_get_forced_proto_id, Script_ShowItemToEquip_set_forced_proto_id_hook = Script_ShowItemToEquip_set_forced_proto_id));
			klass = globs.define(new ClassBindSymbol("Script_ShowAbilityToEquip", Script_ShowAbilityToEquip_New_hook = Script_ShowAbilityToEquip_New));
			klass.define(new FieldSymbol("limit_var", globs.type("ConfVarName"), Script_ShowAbilityToEquip_get_limit_var_hook = Script_ShowAbilityToEquip_get_limit_var, Script_ShowAbilityToEquip_set_limit_var_hook = Script_ShowAbilityToEquip_set_limit_var));
			klass.define(new FieldSymbol("limit_val", globs.type("int"), Script_ShowAbilityToEquip_get_limit_val_hook = Script_ShowAbilityToEquip_get_limit_val, Script_ShowAbilityToEquip_set_limit_val_hook = Script_ShowAbilityToEquip_set_limit_val));
			klass = globs.define(new ClassBindSymbol("Script_ShowItemToUpgrade", Script_ShowItemToUpgrade_New_hook = Script_ShowItemToUpgrade_New));
			// min_level is an int field in four classes of this part, each with hooks named after
			// its class.
			klass.define(new FieldSymbol("min_level", globs.type("int"), Script_ShowItemToUpgrade_get_min_level_hook = Script_ShowItemToUpgrade_get_min_level, Script_ShowItemToUpgrade_set_min_level_hook = Script_ShowItemToUpgrade_set_min_level));
			klass = globs.define(new ClassBindSymbol("Script_ShowAbilityToUpgrade", Script_ShowAbilityToUpgrade_New_hook = Script_ShowAbilityToUpgrade_New));
			klass.define(new FieldSymbol("min_level", globs.type("int"), Script_ShowAbilityToUpgrade_get_min_level_hook = Script_ShowAbilityToUpgrade_get_min_level, Script_ShowAbilityToUpgrade_set_min_level_hook = Script_ShowAbilityToUpgrade_set_min_level));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasAbilityToUpgrade", Script_UnitHasAbilityToUpgrade_New_hook = Script_UnitHasAbilityToUpgrade_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_UnitHasAbilityToUpgrade_get_target_hook = Script_UnitHasAbilityToUpgrade_get_target, Script_UnitHasAbilityToUpgrade_set_target_hook = Script_UnitHasAbilityToUpgrade_set_target));
			klass.define(new FieldSymbol("min_level", globs.type("int"), Script_UnitHasAbilityToUpgrade_get_min_level_hook = Script_UnitHasAbilityToUpgrade_get_min_level, Script_UnitHasAbilityToUpgrade_set_min_level_hook = Script_UnitHasAbilityToUpgrade_set_min_level));
			// out_var appears in Script_ShowItemToEquip, Script_CountInventoryValue,
			// Script_GetPotionCost, Script_FindVisibleLootChest and Script_FindJob. Every one is a
			// distinct field with distinct hooks.
			klass = globs.define(new ClassBindSymbol("Script_CountInventoryValue", Script_CountInventoryValue_New_hook = Script_CountInventoryValue_New));
			klass.define(new FieldSymbol("value", globs.type("EnumInventoryValue"), Script_CountInventoryValue_get_value_hook = Script_CountInventoryValue_get_value, Script_CountInventoryValue_set_value_hook = Script_CountInventoryValue_set_value));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_CountInventoryValue_get_out_var_hook = Script_CountInventoryValue_get_out_var, Script_CountInventoryValue_set_out_var_hook = Script_CountInventoryValue_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_ShowCraftIngredient", Script_ShowCraftIngredient_New_hook = Script_ShowCraftIngredient_New));
			klass.define(new FieldSymbol("is_ability_upgrade", globs.type("int"), Script_ShowCraftIngredient_get_is_ability_upgrade_hook = Script_ShowCraftIngredient_get_is_ability_upgrade, Script_ShowCraftIngredient_set_is_ability_upgrade_hook = Script_ShowCraftIngredient_set_is_ability_upgrade));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasEnoughItemsToUpgradeSomething", Script_UnitHasEnoughItemsToUpgradeSomething_New_hook = Script_UnitHasEnoughItemsToUpgradeSomething_New));
			klass.define(new FieldSymbol("min_level", globs.type("int"), Script_UnitHasEnoughItemsToUpgradeSomething_get_min_level_hook = Script_UnitHasEnoughItemsToUpgradeSomething_get_min_level, Script_UnitHasEnoughItemsToUpgradeSomething_set_min_level_hook = Script_UnitHasEnoughItemsToUpgradeSomething_set_min_level));
			// obj is a string in Script_PointToObject, Script_ObjectIsActive and
			// Script_ShowObject; only Script_ShowObject adds the int show.
			klass = globs.define(new ClassBindSymbol("Script_ShowObject", Script_ShowObject_New_hook = Script_ShowObject_New));
			klass.define(new FieldSymbol("obj", globs.type("string"), Script_ShowObject_get_obj_hook = Script_ShowObject_get_obj, Script_ShowObject_set_obj_hook = Script_ShowObject_set_obj));
			klass.define(new FieldSymbol("show", globs.type("int"), Script_ShowObject_get_show_hook = Script_ShowObject_get_show, Script_ShowObject_set_show_hook = Script_ShowObject_set_show));
			klass = globs.define(new ClassBindSymbol("Script_GetPotionCost", Script_GetPotionCost_New_hook = Script_GetPotionCost_New));
			klass.define(new FieldSymbol("type", globs.type("EnumPotionCost"), Script_GetPotionCost_get_type_hook = Script_GetPotionCost_get_type, Script_GetPotionCost_set_type_hook = Script_GetPotionCost_set_type));
			klass.define(new FieldSymbol("index", globs.type("int"), Script_GetPotionCost_get_index_hook = Script_GetPotionCost_get_index, Script_GetPotionCost_set_index_hook = Script_GetPotionCost_set_index));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_GetPotionCost_get_out_var_hook = Script_GetPotionCost_get_out_var, Script_GetPotionCost_set_out_var_hook = Script_GetPotionCost_set_out_var));
			klass = globs.define(new ClassBindSymbol("Script_FindVisibleLootChest", Script_FindVisibleLootChest_New_hook = Script_FindVisibleLootChest_New));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_FindVisibleLootChest_get_out_var_hook = Script_FindVisibleLootChest_get_out_var, Script_FindVisibleLootChest_set_out_var_hook = Script_FindVisibleLootChest_set_out_var));
			klass.define(new FieldSymbol("allow_in_battle", globs.type("int"), Script_FindVisibleLootChest_get_allow_in_battle_hook = Script_FindVisibleLootChest_get_allow_in_battle, Script_FindVisibleLootChest_set_allow_in_battle_hook = Script_FindVisibleLootChest_set_allow_in_battle));
			// Script_CanAddJob, Script_HasJobDone and Script_FindJob each have a field type of
			// EnumItemList. Only Script_FindJob adds spec and out_var.
			klass = globs.define(new ClassBindSymbol("Script_CanAddJob", Script_CanAddJob_New_hook = Script_CanAddJob_New));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), Script_CanAddJob_get_type_hook = Script_CanAddJob_get_type, Script_CanAddJob_set_type_hook = Script_CanAddJob_set_type));
			klass = globs.define(new ClassBindSymbol("Script_HasJobDone", Script_HasJobDone_New_hook = Script_HasJobDone_New));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), Script_HasJobDone_get_type_hook = Script_HasJobDone_get_type, Script_HasJobDone_set_type_hook = Script_HasJobDone_set_type));
			klass = globs.define(new ClassBindSymbol("Script_FindJob", Script_FindJob_New_hook = Script_FindJob_New));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), Script_FindJob_get_type_hook = Script_FindJob_get_type, Script_FindJob_set_type_hook = Script_FindJob_set_type));
			klass.define(new FieldSymbol("spec", globs.type("ConfCraftItem"), Script_FindJob_get_spec_hook = Script_FindJob_get_spec, Script_FindJob_set_spec_hook = Script_FindJob_set_spec));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), Script_FindJob_get_out_var_hook = Script_FindJob_get_out_var, Script_FindJob_set_out_var_hook = Script_FindJob_set_out_var));
			// Script_EventFire and Script_EventWait each register a single string field, name.
			klass = globs.define(new ClassBindSymbol("Script_EventFire", Script_EventFire_New_hook = Script_EventFire_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_EventFire_get_name_hook = Script_EventFire_get_name, Script_EventFire_set_name_hook = Script_EventFire_set_name));
			klass = globs.define(new ClassBindSymbol("Script_EventWait", Script_EventWait_New_hook = Script_EventWait_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_EventWait_get_name_hook = Script_EventWait_get_name, Script_EventWait_set_name_hook = Script_EventWait_set_name));
			// proto_id is an int in Script_UnitHasItem, Script_ShowUnit and Script_UnitIsShown,
			// each bound separately.
			klass = globs.define(new ClassBindSymbol("Script_ShowUnit", Script_ShowUnit_New_hook = Script_ShowUnit_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), Script_ShowUnit_get_proto_id_hook = Script_ShowUnit_get_proto_id, Script_ShowUnit_set_proto_id_hook = Script_ShowUnit_set_proto_id));
			klass.define(new FieldSymbol("show", globs.type("int"), Script_ShowUnit_get_show_hook = Script_ShowUnit_get_show, Script_ShowUnit_set_show_hook = Script_ShowUnit_set_show));
			klass = globs.define(new ClassBindSymbol("Script_UnitIsShown", Script_UnitIsShown_New_hook = Script_UnitIsShown_New));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), Script_UnitIsShown_get_proto_id_hook = Script_UnitIsShown_get_proto_id, Script_UnitIsShown_set_proto_id_hook = Script_UnitIsShown_set_proto_id));
			// Script_AsyncLoadAssets is registered last. Its assets field is looked up as string[]
			// and unload_on_defer is an int.
			klass = globs.define(new ClassBindSymbol("Script_AsyncLoadAssets", Script_AsyncLoadAssets_New_hook = Script_AsyncLoadAssets_New));
			klass.define(new FieldSymbol("assets", globs.type("string[]"), Script_AsyncLoadAssets_get_assets_hook = Script_AsyncLoadAssets_get_assets, Script_AsyncLoadAssets_set_assets_hook = Script_AsyncLoadAssets_set_assets));
			klass.define(new FieldSymbol("unload_on_defer", globs.type("int"), Script_AsyncLoadAssets_get_unload_on_defer_hook = Script_AsyncLoadAssets_get_unload_on_defer, Script_AsyncLoadAssets_set_unload_on_defer_hook = Script_AsyncLoadAssets_set_unload_on_defer));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_AsyncLoadAssets_get_target_hook = Script_AsyncLoadAssets_get_target, Script_AsyncLoadAssets_set_target_hook = Script_AsyncLoadAssets_set_target));
		}
	}
}
