// Generated from BHL_DLL_AutoBindings.Script_SetUnitMagicShieldDamageAbsorption_Script_GetGuildBossParams.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// This body supplies the partial void RegisterPart24. It defines each class, then its
		/// fields in listed order, and stores every creator, getter and setter in its hook as it is
		/// passed.
		/// </summary>
		static partial void RegisterPart24(GlobalScope globs) {
			// This variable is reused per class. Field lines belong to the nearest class define
			// above them, so keep each group together.
			ClassBindSymbol klass;
			// The value of the creator assignment is the delegate itself, so the hook and the
			// symbol share one creator.
			klass = globs.define(new ClassBindSymbol("Script_SetUnitMagicShieldDamageAbsorption", Script_SetUnitMagicShieldDamageAbsorption_New_hook = Script_SetUnitMagicShieldDamageAbsorption_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_SetUnitMagicShieldDamageAbsorption_get_value_hook = Script_SetUnitMagicShieldDamageAbsorption_get_value, Script_SetUnitMagicShieldDamageAbsorption_set_value_hook = Script_SetUnitMagicShieldDamageAbsorption_set_value));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_SetUnitMagicShieldDamageAbsorption_get_target_hook = Script_SetUnitMagicShieldDamageAbsorption_get_target, Script_SetUnitMagicShieldDamageAbsorption_set_target_hook = Script_SetUnitMagicShieldDamageAbsorption_set_target));
			klass = globs.define(new ClassBindSymbol("Script_DisableInventory", Script_DisableInventory_New_hook = Script_DisableInventory_New));
			klass.define(new FieldSymbol("disable", globs.type("int"), Script_DisableInventory_get_disable_hook = Script_DisableInventory_get_disable, Script_DisableInventory_set_disable_hook = Script_DisableInventory_set_disable));
			klass = globs.define(new ClassBindSymbol("Script_DisableUnitHealing", Script_DisableUnitHealing_New_hook = Script_DisableUnitHealing_New));
			klass.define(new FieldSymbol("disable", globs.type("int"), Script_DisableUnitHealing_get_disable_hook = Script_DisableUnitHealing_get_disable, Script_DisableUnitHealing_set_disable_hook = Script_DisableUnitHealing_set_disable));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_DisableUnitHealing_get_target_hook = Script_DisableUnitHealing_get_target, Script_DisableUnitHealing_set_target_hook = Script_DisableUnitHealing_set_target));
			// ConfBoosterIconInfo is defined here, ahead of the info fields of
			// Script_AddBoosterIcon and Script_AddBoosterIconTemp. Those fields look up its name
			// through globs.type, so the name is on globs before they are bound.
			klass = globs.define(new ClassBindSymbol("ConfBoosterIconInfo", ConfBoosterIconInfo_New_hook = ConfBoosterIconInfo_New));
			// icon is typed by the name "ConfAtlasItem", resolved through globs like the other
			// type names.
			klass.define(new FieldSymbol("icon", globs.type("ConfAtlasItem"), ConfBoosterIconInfo_get_icon_hook = ConfBoosterIconInfo_get_icon, ConfBoosterIconInfo_set_icon_hook = ConfBoosterIconInfo_set_icon));
			klass.define(new FieldSymbol("title", globs.type("string"), ConfBoosterIconInfo_get_title_hook = ConfBoosterIconInfo_get_title, ConfBoosterIconInfo_set_title_hook = ConfBoosterIconInfo_set_title));
			klass.define(new FieldSymbol("description", globs.type("string"), ConfBoosterIconInfo_get_description_hook = ConfBoosterIconInfo_get_description, ConfBoosterIconInfo_set_description_hook = ConfBoosterIconInfo_set_description));
			klass.define(new FieldSymbol("item", globs.type("int"), ConfBoosterIconInfo_get_item_hook = ConfBoosterIconInfo_get_item, ConfBoosterIconInfo_set_item_hook = ConfBoosterIconInfo_set_item));
			klass = globs.define(new ClassBindSymbol("Script_AddBoosterIcon", Script_AddBoosterIcon_New_hook = Script_AddBoosterIcon_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_AddBoosterIcon_get_name_hook = Script_AddBoosterIcon_get_name, Script_AddBoosterIcon_set_name_hook = Script_AddBoosterIcon_set_name));
			// info holds a ConfBoosterIconInfo, which is the class registered just above.
			klass.define(new FieldSymbol("info", globs.type("ConfBoosterIconInfo"), Script_AddBoosterIcon_get_info_hook = Script_AddBoosterIcon_get_info, Script_AddBoosterIcon_set_info_hook = Script_AddBoosterIcon_set_info));
			// only_for_player is bound as "int" in each of the five booster-icon classes. Each
			// class has its own pair of hooks for it.
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), Script_AddBoosterIcon_get_only_for_player_hook = Script_AddBoosterIcon_get_only_for_player, Script_AddBoosterIcon_set_only_for_player_hook = Script_AddBoosterIcon_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_AddBoosterIconTemp", Script_AddBoosterIconTemp_New_hook = Script_AddBoosterIconTemp_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_AddBoosterIconTemp_get_name_hook = Script_AddBoosterIconTemp_get_name, Script_AddBoosterIconTemp_set_name_hook = Script_AddBoosterIconTemp_set_name));
			klass.define(new FieldSymbol("info", globs.type("ConfBoosterIconInfo"), Script_AddBoosterIconTemp_get_info_hook = Script_AddBoosterIconTemp_get_info, Script_AddBoosterIconTemp_set_info_hook = Script_AddBoosterIconTemp_set_info));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), Script_AddBoosterIconTemp_get_only_for_player_hook = Script_AddBoosterIconTemp_get_only_for_player, Script_AddBoosterIconTemp_set_only_for_player_hook = Script_AddBoosterIconTemp_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_UpdateBoosterIcon", Script_UpdateBoosterIcon_New_hook = Script_UpdateBoosterIcon_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_UpdateBoosterIcon_get_name_hook = Script_UpdateBoosterIcon_get_name, Script_UpdateBoosterIcon_set_name_hook = Script_UpdateBoosterIcon_set_name));
			// counter is bound as "int" and progress as "float".
			klass.define(new FieldSymbol("counter", globs.type("int"), Script_UpdateBoosterIcon_get_counter_hook = Script_UpdateBoosterIcon_get_counter, Script_UpdateBoosterIcon_set_counter_hook = Script_UpdateBoosterIcon_set_counter));
			klass.define(new FieldSymbol("progress", globs.type("float"), Script_UpdateBoosterIcon_get_progress_hook = Script_UpdateBoosterIcon_get_progress, Script_UpdateBoosterIcon_set_progress_hook = Script_UpdateBoosterIcon_set_progress));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), Script_UpdateBoosterIcon_get_only_for_player_hook = Script_UpdateBoosterIcon_get_only_for_player, Script_UpdateBoosterIcon_set_only_for_player_hook = Script_UpdateBoosterIcon_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_RemoveBoosterIcon", Script_RemoveBoosterIcon_New_hook = Script_RemoveBoosterIcon_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_RemoveBoosterIcon_get_name_hook = Script_RemoveBoosterIcon_get_name, Script_RemoveBoosterIcon_set_name_hook = Script_RemoveBoosterIcon_set_name));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), Script_RemoveBoosterIcon_get_only_for_player_hook = Script_RemoveBoosterIcon_get_only_for_player, Script_RemoveBoosterIcon_set_only_for_player_hook = Script_RemoveBoosterIcon_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_BlinkBoosterIcon", Script_BlinkBoosterIcon_New_hook = Script_BlinkBoosterIcon_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_BlinkBoosterIcon_get_name_hook = Script_BlinkBoosterIcon_get_name, Script_BlinkBoosterIcon_set_name_hook = Script_BlinkBoosterIcon_set_name));
			klass.define(new FieldSymbol("type_id", globs.type("int"), Script_BlinkBoosterIcon_get_type_id_hook = Script_BlinkBoosterIcon_get_type_id, Script_BlinkBoosterIcon_set_type_id_hook = Script_BlinkBoosterIcon_set_type_id));
			// color is typed by the name "ConfColor".
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), Script_BlinkBoosterIcon_get_color_hook = Script_BlinkBoosterIcon_get_color, Script_BlinkBoosterIcon_set_color_hook = Script_BlinkBoosterIcon_set_color));
			klass.define(new FieldSymbol("only_for_player", globs.type("int"), Script_BlinkBoosterIcon_get_only_for_player_hook = Script_BlinkBoosterIcon_get_only_for_player, Script_BlinkBoosterIcon_set_only_for_player_hook = Script_BlinkBoosterIcon_set_only_for_player));
			klass = globs.define(new ClassBindSymbol("Script_GetBoosterStack", Script_GetBoosterStack_New_hook = Script_GetBoosterStack_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetBoosterStack_get_target_hook = Script_GetBoosterStack_get_target, Script_GetBoosterStack_set_target_hook = Script_GetBoosterStack_set_target));
			klass.define(new FieldSymbol("type_id", globs.type("int"), Script_GetBoosterStack_get_type_id_hook = Script_GetBoosterStack_get_type_id, Script_GetBoosterStack_set_type_id_hook = Script_GetBoosterStack_set_type_id));
			// stack is a ConfVarName, like var and hp in the classes that follow.
			klass.define(new FieldSymbol("stack", globs.type("ConfVarName"), Script_GetBoosterStack_get_stack_hook = Script_GetBoosterStack_get_stack, Script_GetBoosterStack_set_stack_hook = Script_GetBoosterStack_set_stack));
			klass = globs.define(new ClassBindSymbol("Script_WaitKill", Script_WaitKill_New_hook = Script_WaitKill_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_WaitKill_get_target_hook = Script_WaitKill_get_target, Script_WaitKill_set_target_hook = Script_WaitKill_set_target));
			klass.define(new FieldSymbol("by_weapon", globs.type("int"), Script_WaitKill_get_by_weapon_hook = Script_WaitKill_get_by_weapon, Script_WaitKill_set_by_weapon_hook = Script_WaitKill_set_by_weapon));
			klass = globs.define(new ClassBindSymbol("Script_GetLastKilledUnitHP", Script_GetLastKilledUnitHP_New_hook = Script_GetLastKilledUnitHP_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetLastKilledUnitHP_get_target_hook = Script_GetLastKilledUnitHP_get_target, Script_GetLastKilledUnitHP_set_target_hook = Script_GetLastKilledUnitHP_set_target));
			klass.define(new FieldSymbol("hp", globs.type("ConfVarName"), Script_GetLastKilledUnitHP_get_hp_hook = Script_GetLastKilledUnitHP_get_hp, Script_GetLastKilledUnitHP_set_hp_hook = Script_GetLastKilledUnitHP_set_hp));
			klass = globs.define(new ClassBindSymbol("Script_GetQuiverProtoId", Script_GetQuiverProtoId_New_hook = Script_GetQuiverProtoId_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetQuiverProtoId_get_target_hook = Script_GetQuiverProtoId_get_target, Script_GetQuiverProtoId_set_target_hook = Script_GetQuiverProtoId_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetQuiverProtoId_get_var_hook = Script_GetQuiverProtoId_get_var, Script_GetQuiverProtoId_set_var_hook = Script_GetQuiverProtoId_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetFocusProtoId", Script_GetFocusProtoId_New_hook = Script_GetFocusProtoId_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetFocusProtoId_get_target_hook = Script_GetFocusProtoId_get_target, Script_GetFocusProtoId_set_target_hook = Script_GetFocusProtoId_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetFocusProtoId_get_var_hook = Script_GetFocusProtoId_get_var, Script_GetFocusProtoId_set_var_hook = Script_GetFocusProtoId_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitHPPercent", Script_GetUnitHPPercent_New_hook = Script_GetUnitHPPercent_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetUnitHPPercent_get_target_hook = Script_GetUnitHPPercent_get_target, Script_GetUnitHPPercent_set_target_hook = Script_GetUnitHPPercent_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetUnitHPPercent_get_var_hook = Script_GetUnitHPPercent_get_var, Script_GetUnitHPPercent_set_var_hook = Script_GetUnitHPPercent_set_var));
			klass = globs.define(new ClassBindSymbol("Script_SetUnitHPPercent", Script_SetUnitHPPercent_New_hook = Script_SetUnitHPPercent_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_SetUnitHPPercent_get_target_hook = Script_SetUnitHPPercent_get_target, Script_SetUnitHPPercent_set_target_hook = Script_SetUnitHPPercent_set_target));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_SetUnitHPPercent_get_value_hook = Script_SetUnitHPPercent_get_value, Script_SetUnitHPPercent_set_value_hook = Script_SetUnitHPPercent_set_value));
			klass = globs.define(new ClassBindSymbol("Script_IsUnitProtoEqual", Script_IsUnitProtoEqual_New_hook = Script_IsUnitProtoEqual_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_IsUnitProtoEqual_get_target_hook = Script_IsUnitProtoEqual_get_target, Script_IsUnitProtoEqual_set_target_hook = Script_IsUnitProtoEqual_set_target));
			// proto is bound as "int".
			klass.define(new FieldSymbol("proto", globs.type("int"), Script_IsUnitProtoEqual_get_proto_hook = Script_IsUnitProtoEqual_get_proto, Script_IsUnitProtoEqual_set_proto_hook = Script_IsUnitProtoEqual_set_proto));
			// Script_GetGuildBossParams is the last class of this part. It binds a single field,
			// var_level.
			klass = globs.define(new ClassBindSymbol("Script_GetGuildBossParams", Script_GetGuildBossParams_New_hook = Script_GetGuildBossParams_New));
			klass.define(new FieldSymbol("var_level", globs.type("ConfVarName"), Script_GetGuildBossParams_get_var_level_hook = Script_GetGuildBossParams_get_var_level, Script_GetGuildBossParams_set_var_level_hook = Script_GetGuildBossParams_set_var_level));
		}
	}
}
