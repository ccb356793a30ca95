// Generated from BHL_DLL_AutoBindings.ConfAtlasItem_Script_SetUnitMagicShield.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Each hook is assigned inside the argument list. An assignment expression yields the
		/// assigned value, so the static hook field and the symbol receive the same delegate. A
		/// hook name not declared as a field of this class fails to compile.
		/// </summary>
		static partial void RegisterPart23(GlobalScope globs) {
			// klass is reused for every class, and each klass.define attaches to the class most
			// recently defined. Field lines must stay directly under their own class line; moving
			// one below the next globs.define gives that field to the wrong class.
			ClassBindSymbol klass;
			// ConfAtlasItem is defined ahead of Script_AddAbilityCounter, whose icon field names
			// it through globs.type.
			klass = globs.define(new ClassBindSymbol("ConfAtlasItem", ConfAtlasItem_New_hook = ConfAtlasItem_New));
			// Names here follow X_New for the creator and X_get_field / X_set_field for the hooks.
			// Swapping the atlas and sprite hooks would still compile, both being string fields,
			// yet would cross their values.
			klass.define(new FieldSymbol("atlas", globs.type("string"), ConfAtlasItem_get_atlas_hook = ConfAtlasItem_get_atlas, ConfAtlasItem_set_atlas_hook = ConfAtlasItem_set_atlas));
			klass.define(new FieldSymbol("sprite", globs.type("string"), ConfAtlasItem_get_sprite_hook = ConfAtlasItem_get_sprite, ConfAtlasItem_set_sprite_hook = ConfAtlasItem_set_sprite));
			klass = globs.define(new ClassBindSymbol("Script_AddAbilityCounter", Script_AddAbilityCounter_New_hook = Script_AddAbilityCounter_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_AddAbilityCounter_get_name_hook = Script_AddAbilityCounter_get_name, Script_AddAbilityCounter_set_name_hook = Script_AddAbilityCounter_set_name));
			// The field type is given by name, so "ConfAtlasItem" must match the string in the
			// ClassBindSymbol above exactly.
			klass.define(new FieldSymbol("icon", globs.type("ConfAtlasItem"), Script_AddAbilityCounter_get_icon_hook = Script_AddAbilityCounter_get_icon, Script_AddAbilityCounter_set_icon_hook = Script_AddAbilityCounter_set_icon));
			// val is bound as int, so the script side sees an integer, not a float.
			klass.define(new FieldSymbol("val", globs.type("int"), Script_AddAbilityCounter_get_val_hook = Script_AddAbilityCounter_get_val, Script_AddAbilityCounter_set_val_hook = Script_AddAbilityCounter_set_val));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilityCounter", Script_SetAbilityCounter_New_hook = Script_SetAbilityCounter_New));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_SetAbilityCounter_get_name_hook = Script_SetAbilityCounter_get_name, Script_SetAbilityCounter_set_name_hook = Script_SetAbilityCounter_set_name));
			klass.define(new FieldSymbol("val", globs.type("int"), Script_SetAbilityCounter_get_val_hook = Script_SetAbilityCounter_get_val, Script_SetAbilityCounter_set_val_hook = Script_SetAbilityCounter_set_val));
			klass = globs.define(new ClassBindSymbol("Script_RemoveAbilityCounter", Script_RemoveAbilityCounter_New_hook = Script_RemoveAbilityCounter_New));
			// RemoveAbilityCounter binds name only; neither icon nor val is registered on this
			// class.
			klass.define(new FieldSymbol("name", globs.type("string"), Script_RemoveAbilityCounter_get_name_hook = Script_RemoveAbilityCounter_get_name, Script_RemoveAbilityCounter_set_name_hook = Script_RemoveAbilityCounter_set_name));
			// Script_GetCharacterLevel and Script_GetCharacterAttackLevel bind the same two field
			// names with the same types, yet each has its own hook fields.
			klass = globs.define(new ClassBindSymbol("Script_GetCharacterLevel", Script_GetCharacterLevel_New_hook = Script_GetCharacterLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetCharacterLevel_get_var_hook = Script_GetCharacterLevel_get_var, Script_GetCharacterLevel_set_var_hook = Script_GetCharacterLevel_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetCharacterLevel_get_target_hook = Script_GetCharacterLevel_get_target, Script_GetCharacterLevel_set_target_hook = Script_GetCharacterLevel_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetCharacterAttackLevel", Script_GetCharacterAttackLevel_New_hook = Script_GetCharacterAttackLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetCharacterAttackLevel_get_var_hook = Script_GetCharacterAttackLevel_get_var, Script_GetCharacterAttackLevel_set_var_hook = Script_GetCharacterAttackLevel_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetCharacterAttackLevel_get_target_hook = Script_GetCharacterAttackLevel_get_target, Script_GetCharacterAttackLevel_set_target_hook = Script_GetCharacterAttackLevel_set_target));
			// ForceArmor's value is float while SetRandomSeed's value below is int, so equal field
			// names do not imply equal types.
			klass = globs.define(new ClassBindSymbol("Script_ForceArmor", Script_ForceArmor_New_hook = Script_ForceArmor_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ForceArmor_get_target_hook = Script_ForceArmor_get_target, Script_ForceArmor_set_target_hook = Script_ForceArmor_set_target));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_ForceArmor_get_value_hook = Script_ForceArmor_get_value, Script_ForceArmor_set_value_hook = Script_ForceArmor_set_value));
			klass = globs.define(new ClassBindSymbol("Script_GetTimeOnLevel", Script_GetTimeOnLevel_New_hook = Script_GetTimeOnLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetTimeOnLevel_get_var_hook = Script_GetTimeOnLevel_get_var, Script_GetTimeOnLevel_set_var_hook = Script_GetTimeOnLevel_set_var));
			klass = globs.define(new ClassBindSymbol("Script_SetCooldownMultiplier", Script_SetCooldownMultiplier_New_hook = Script_SetCooldownMultiplier_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_SetCooldownMultiplier_get_value_hook = Script_SetCooldownMultiplier_get_value, Script_SetCooldownMultiplier_set_value_hook = Script_SetCooldownMultiplier_set_value));
			klass = globs.define(new ClassBindSymbol("Script_SetCharacterTargetSelectionPrefab", Script_SetCharacterTargetSelectionPrefab_New_hook = Script_SetCharacterTargetSelectionPrefab_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_SetCharacterTargetSelectionPrefab_get_target_hook = Script_SetCharacterTargetSelectionPrefab_get_target, Script_SetCharacterTargetSelectionPrefab_set_target_hook = Script_SetCharacterTargetSelectionPrefab_set_target));
			klass.define(new FieldSymbol("prefab", globs.type("string"), Script_SetCharacterTargetSelectionPrefab_get_prefab_hook = Script_SetCharacterTargetSelectionPrefab_get_prefab, Script_SetCharacterTargetSelectionPrefab_set_prefab_hook = Script_SetCharacterTargetSelectionPrefab_set_prefab));
			klass = globs.define(new ClassBindSymbol("Script_SetUnitHealthBarPrefab", Script_SetUnitHealthBarPrefab_New_hook = Script_SetUnitHealthBarPrefab_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_SetUnitHealthBarPrefab_get_target_hook = Script_SetUnitHealthBarPrefab_get_target, Script_SetUnitHealthBarPrefab_set_target_hook = Script_SetUnitHealthBarPrefab_set_target));
			klass.define(new FieldSymbol("prefab", globs.type("string"), Script_SetUnitHealthBarPrefab_get_prefab_hook = Script_SetUnitHealthBarPrefab_get_prefab, Script_SetUnitHealthBarPrefab_set_prefab_hook = Script_SetUnitHealthBarPrefab_set_prefab));
			klass = globs.define(new ClassBindSymbol("Script_SetRandomSeed", Script_SetRandomSeed_New_hook = Script_SetRandomSeed_New));
			klass.define(new FieldSymbol("value", globs.type("int"), Script_SetRandomSeed_get_value_hook = Script_SetRandomSeed_get_value, Script_SetRandomSeed_set_value_hook = Script_SetRandomSeed_set_value));
			klass = globs.define(new ClassBindSymbol("Script_SetCharacterNickNameLabelColor", Script_SetCharacterNickNameLabelColor_New_hook = Script_SetCharacterNickNameLabelColor_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_SetCharacterNickNameLabelColor_get_target_hook = Script_SetCharacterNickNameLabelColor_get_target, Script_SetCharacterNickNameLabelColor_set_target_hook = Script_SetCharacterNickNameLabelColor_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), Script_SetCharacterNickNameLabelColor_get_color_hook = Script_SetCharacterNickNameLabelColor_get_color, Script_SetCharacterNickNameLabelColor_set_color_hook = Script_SetCharacterNickNameLabelColor_set_color));
			klass = globs.define(new ClassBindSymbol("Script_ShowCharacterNickNameLabel", Script_ShowCharacterNickNameLabel_New_hook = Script_ShowCharacterNickNameLabel_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ShowCharacterNickNameLabel_get_target_hook = Script_ShowCharacterNickNameLabel_get_target, Script_ShowCharacterNickNameLabel_set_target_hook = Script_ShowCharacterNickNameLabel_set_target));
			// show is bound as int rather than as a boolean type, and the same holds for won
			// below.
			klass.define(new FieldSymbol("show", globs.type("int"), Script_ShowCharacterNickNameLabel_get_show_hook = Script_ShowCharacterNickNameLabel_get_show, Script_ShowCharacterNickNameLabel_set_show_hook = Script_ShowCharacterNickNameLabel_set_show));
			klass = globs.define(new ClassBindSymbol("Script_IsUnitUnderEnemyTarget", Script_IsUnitUnderEnemyTarget_New_hook = Script_IsUnitUnderEnemyTarget_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_IsUnitUnderEnemyTarget_get_target_hook = Script_IsUnitUnderEnemyTarget_get_target, Script_IsUnitUnderEnemyTarget_set_target_hook = Script_IsUnitUnderEnemyTarget_set_target));
			klass = globs.define(new ClassBindSymbol("Script_ShowArenaBattleScreen", Script_ShowArenaBattleScreen_New_hook = Script_ShowArenaBattleScreen_New));
			klass.define(new FieldSymbol("intro_duration", globs.type("float"), Script_ShowArenaBattleScreen_get_intro_duration_hook = Script_ShowArenaBattleScreen_get_intro_duration, Script_ShowArenaBattleScreen_set_intro_duration_hook = Script_ShowArenaBattleScreen_set_intro_duration));
			klass.define(new FieldSymbol("countdown_duration", globs.type("float"), Script_ShowArenaBattleScreen_get_countdown_duration_hook = Script_ShowArenaBattleScreen_get_countdown_duration, Script_ShowArenaBattleScreen_set_countdown_duration_hook = Script_ShowArenaBattleScreen_set_countdown_duration));
			// The two durations are float while the step count is int, so no fractional step count
			// passes through this field.
			klass.define(new FieldSymbol("countdown_steps", globs.type("int"), Script_ShowArenaBattleScreen_get_countdown_steps_hook = Script_ShowArenaBattleScreen_get_countdown_steps, Script_ShowArenaBattleScreen_set_countdown_steps_hook = Script_ShowArenaBattleScreen_set_countdown_steps));
			klass = globs.define(new ClassBindSymbol("Script_ArenaEndFight", Script_ArenaEndFight_New_hook = Script_ArenaEndFight_New));
			klass.define(new FieldSymbol("won", globs.type("int"), Script_ArenaEndFight_get_won_hook = Script_ArenaEndFight_get_won, Script_ArenaEndFight_set_won_hook = Script_ArenaEndFight_set_won));
			klass = globs.define(new ClassBindSymbol("Script_CopyPartyGuard", Script_CopyPartyGuard_New_hook = Script_CopyPartyGuard_New));
			// from and to share the type ConfTarget and their hook pairs differ only by field
			// name, so each pair must stay with the field it is named for.
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), Script_CopyPartyGuard_get_from_hook = Script_CopyPartyGuard_get_from, Script_CopyPartyGuard_set_from_hook = Script_CopyPartyGuard_set_from));
			klass.define(new FieldSymbol("to", globs.type("ConfTarget"), Script_CopyPartyGuard_get_to_hook = Script_CopyPartyGuard_get_to, Script_CopyPartyGuard_set_to_hook = Script_CopyPartyGuard_set_to));
			// WaitUnitAttack and WaitUnitWeaponAttack each bind only a target.
			klass = globs.define(new ClassBindSymbol("Script_WaitUnitAttack", Script_WaitUnitAttack_New_hook = Script_WaitUnitAttack_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_WaitUnitAttack_get_target_hook = Script_WaitUnitAttack_get_target, Script_WaitUnitAttack_set_target_hook = Script_WaitUnitAttack_set_target));
			klass = globs.define(new ClassBindSymbol("Script_WaitUnitWeaponAttack", Script_WaitUnitWeaponAttack_New_hook = Script_WaitUnitWeaponAttack_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_WaitUnitWeaponAttack_get_target_hook = Script_WaitUnitWeaponAttack_get_target, Script_WaitUnitWeaponAttack_set_target_hook = Script_WaitUnitWeaponAttack_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetQuiverParams", Script_GetQuiverParams_New_hook = Script_GetQuiverParams_New));
			// All the Get*Params fields are typed ConfVarName, not numeric, unlike the int value
			// field of Script_SetUnitMagicShield below.
			klass.define(new FieldSymbol("stack_size", globs.type("ConfVarName"), Script_GetQuiverParams_get_stack_size_hook = Script_GetQuiverParams_get_stack_size, Script_GetQuiverParams_set_stack_size_hook = Script_GetQuiverParams_set_stack_size));
			klass.define(new FieldSymbol("damage_bonus", globs.type("ConfVarName"), Script_GetQuiverParams_get_damage_bonus_hook = Script_GetQuiverParams_get_damage_bonus, Script_GetQuiverParams_set_damage_bonus_hook = Script_GetQuiverParams_set_damage_bonus));
			klass.define(new FieldSymbol("restore_tick", globs.type("ConfVarName"), Script_GetQuiverParams_get_restore_tick_hook = Script_GetQuiverParams_get_restore_tick, Script_GetQuiverParams_set_restore_tick_hook = Script_GetQuiverParams_set_restore_tick));
			klass = globs.define(new ClassBindSymbol("Script_GetFocusParams", Script_GetFocusParams_New_hook = Script_GetFocusParams_New));
			klass.define(new FieldSymbol("restore_tick", globs.type("ConfVarName"), Script_GetFocusParams_get_restore_tick_hook = Script_GetFocusParams_get_restore_tick, Script_GetFocusParams_set_restore_tick_hook = Script_GetFocusParams_set_restore_tick));
			klass.define(new FieldSymbol("restore_tick_percent", globs.type("ConfVarName"), Script_GetFocusParams_get_restore_tick_percent_hook = Script_GetFocusParams_get_restore_tick_percent, Script_GetFocusParams_set_restore_tick_percent_hook = Script_GetFocusParams_set_restore_tick_percent));
			klass.define(new FieldSymbol("damage_absorption", globs.type("ConfVarName"), Script_GetFocusParams_get_damage_absorption_hook = Script_GetFocusParams_get_damage_absorption, Script_GetFocusParams_set_damage_absorption_hook = Script_GetFocusParams_set_damage_absorption));
			klass.define(new FieldSymbol("shield_max", globs.type("ConfVarName"), Script_GetFocusParams_get_shield_max_hook = Script_GetFocusParams_get_shield_max, Script_GetFocusParams_set_shield_max_hook = Script_GetFocusParams_set_shield_max));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitMagicShield", Script_GetUnitMagicShield_New_hook = Script_GetUnitMagicShield_New));
			// Get and Set of the magic shield differ in field type: var is ConfVarName here, while
			// value is int in the set class.
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetUnitMagicShield_get_var_hook = Script_GetUnitMagicShield_get_var, Script_GetUnitMagicShield_set_var_hook = Script_GetUnitMagicShield_set_var));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_GetUnitMagicShield_get_target_hook = Script_GetUnitMagicShield_get_target, Script_GetUnitMagicShield_set_target_hook = Script_GetUnitMagicShield_set_target));
			klass = globs.define(new ClassBindSymbol("Script_SetUnitMagicShield", Script_SetUnitMagicShield_New_hook = Script_SetUnitMagicShield_New));
			klass.define(new FieldSymbol("value", globs.type("int"), Script_SetUnitMagicShield_get_value_hook = Script_SetUnitMagicShield_get_value, Script_SetUnitMagicShield_set_value_hook = Script_SetUnitMagicShield_set_value));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_SetUnitMagicShield_get_target_hook = Script_SetUnitMagicShield_get_target, Script_SetUnitMagicShield_set_target_hook = Script_SetUnitMagicShield_set_target));
		}
	}
}
