// Generated from BHL_DLL_AutoBindings.ConfUnitFlags_ConfLootGeneratorSection.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Same pattern as the other register parts, with a different naming scheme. Creator hooks
		/// are init_gm_game_..., getters are var_ctx_game_... and setters are var_set_game_....
		/// ConfLootGeneratorSection's fields switch to a ClassName_field_get/_set form.
		/// </summary>
		static partial void RegisterPart12(GlobalScope globs) {
			ClassBindSymbol klass;
			// ConfUnitFlags is defined first because Script_ChangeFlags, Script_ChangeFlagsTemp,
			// Script_ChangeFlagsGuard and Script_CheckFlags each look up this type by name for
			// their flags field.
			klass = globs.define(new ClassBindSymbol("ConfUnitFlags", init_gm_game_ConfUnitFlags_hook = init_gm_game_ConfUnitFlags));
			// ConfUnitFlags binds 11 int fields. With a getter and a setter each, that is 22 field
			// hooks plus the creator hook.
			klass.define(new FieldSymbol("is_invincible", globs.type("int"), var_ctx_game_ConfUnitFlags_is_invincible_hook = var_ctx_game_ConfUnitFlags_is_invincible, var_set_game_ConfUnitFlags_is_invincible_hook = var_set_game_ConfUnitFlags_is_invincible));
			klass.define(new FieldSymbol("is_mobile", globs.type("int"), var_ctx_game_ConfUnitFlags_is_mobile_hook = var_ctx_game_ConfUnitFlags_is_mobile, var_set_game_ConfUnitFlags_is_mobile_hook = var_set_game_ConfUnitFlags_is_mobile));
			klass.define(new FieldSymbol("ignore_obstacles", globs.type("int"), var_ctx_game_ConfUnitFlags_ignore_obstacles_hook = var_ctx_game_ConfUnitFlags_ignore_obstacles, var_set_game_ConfUnitFlags_ignore_obstacles_hook = var_set_game_ConfUnitFlags_ignore_obstacles));
			klass.define(new FieldSymbol("can_be_interrupted", globs.type("int"), var_ctx_game_ConfUnitFlags_can_be_interrupted_hook = var_ctx_game_ConfUnitFlags_can_be_interrupted, var_set_game_ConfUnitFlags_can_be_interrupted_hook = var_set_game_ConfUnitFlags_can_be_interrupted));
			klass.define(new FieldSymbol("is_responsive", globs.type("int"), var_ctx_game_ConfUnitFlags_is_responsive_hook = var_ctx_game_ConfUnitFlags_is_responsive, var_set_game_ConfUnitFlags_is_responsive_hook = var_set_game_ConfUnitFlags_is_responsive));
			klass.define(new FieldSymbol("hide_health_bar", globs.type("int"), var_ctx_game_ConfUnitFlags_hide_health_bar_hook = var_ctx_game_ConfUnitFlags_hide_health_bar, var_set_game_ConfUnitFlags_hide_health_bar_hook = var_set_game_ConfUnitFlags_hide_health_bar));
			klass.define(new FieldSymbol("can_use_abilities", globs.type("int"), var_ctx_game_ConfUnitFlags_can_use_abilities_hook = var_ctx_game_ConfUnitFlags_can_use_abilities, var_set_game_ConfUnitFlags_can_use_abilities_hook = var_set_game_ConfUnitFlags_can_use_abilities));
			klass.define(new FieldSymbol("allow_disabling_stat_effects", globs.type("int"), var_ctx_game_ConfUnitFlags_allow_disabling_stat_effects_hook = var_ctx_game_ConfUnitFlags_allow_disabling_stat_effects, var_set_game_ConfUnitFlags_allow_disabling_stat_effects_hook = var_set_game_ConfUnitFlags_allow_disabling_stat_effects));
			klass.define(new FieldSymbol("can_be_bumped", globs.type("int"), var_ctx_game_ConfUnitFlags_can_be_bumped_hook = var_ctx_game_ConfUnitFlags_can_be_bumped, var_set_game_ConfUnitFlags_can_be_bumped_hook = var_set_game_ConfUnitFlags_can_be_bumped));
			klass.define(new FieldSymbol("allow_modifiers_stat_effects", globs.type("int"), var_ctx_game_ConfUnitFlags_allow_modifiers_stat_effects_hook = var_ctx_game_ConfUnitFlags_allow_modifiers_stat_effects, var_set_game_ConfUnitFlags_allow_modifiers_stat_effects_hook = var_set_game_ConfUnitFlags_allow_modifiers_stat_effects));
			klass.define(new FieldSymbol("allow_dot_stat_effects", globs.type("int"), var_ctx_game_ConfUnitFlags_allow_dot_stat_effects_hook = var_ctx_game_ConfUnitFlags_allow_dot_stat_effects, var_set_game_ConfUnitFlags_allow_dot_stat_effects_hook = var_set_game_ConfUnitFlags_allow_dot_stat_effects));
			// The next four classes each bind a single flags field of type ConfUnitFlags. They
			// differ only in class name and hook names.
			klass = globs.define(new ClassBindSymbol("Script_ChangeFlags", init_gm_game_Script_ChangeFlags_hook = init_gm_game_Script_ChangeFlags));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), var_ctx_game_Script_ChangeFlags_flags_hook = var_ctx_game_Script_ChangeFlags_flags, var_set_game_Script_ChangeFlags_flags_hook = var_set_game_Script_ChangeFlags_flags));
			klass = globs.define(new ClassBindSymbol("Script_ChangeFlagsTemp", init_gm_game_Script_ChangeFlagsTemp_hook = init_gm_game_Script_ChangeFlagsTemp));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), var_ctx_game_Script_ChangeFlagsTemp_flags_hook = var_ctx_game_Script_ChangeFlagsTemp_flags, var_set_game_Script_ChangeFlagsTemp_flags_hook = var_set_game_Script_ChangeFlagsTemp_flags));
			klass = globs.define(new ClassBindSymbol("Script_ChangeFlagsGuard", init_gm_game_Script_ChangeFlagsGuard_hook = init_gm_game_Script_ChangeFlagsGuard));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), var_ctx_game_Script_ChangeFlagsGuard_flags_hook = var_ctx_game_Script_ChangeFlagsGuard_flags, var_set_game_Script_ChangeFlagsGuard_flags_hook = var_set_game_Script_ChangeFlagsGuard_flags));
			klass = globs.define(new ClassBindSymbol("Script_CheckFlags", init_gm_game_Script_CheckFlags_hook = init_gm_game_Script_CheckFlags));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), var_ctx_game_Script_CheckFlags_flags_hook = var_ctx_game_Script_CheckFlags_flags, var_set_game_Script_CheckFlags_flags_hook = var_set_game_Script_CheckFlags_flags));
			klass = globs.define(new ClassBindSymbol("Script_APSTweakGuard", init_gm_game_Script_APSTweakGuard_hook = init_gm_game_Script_APSTweakGuard));
			klass.define(new FieldSymbol("value", globs.type("float"), var_ctx_game_Script_APSTweakGuard_value_hook = var_ctx_game_Script_APSTweakGuard_value, var_set_game_Script_APSTweakGuard_value_hook = var_set_game_Script_APSTweakGuard_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), var_ctx_game_Script_APSTweakGuard_persistent_hook = var_ctx_game_Script_APSTweakGuard_persistent, var_set_game_Script_APSTweakGuard_persistent_hook = var_set_game_Script_APSTweakGuard_persistent));
			klass = globs.define(new ClassBindSymbol("Script_APSTemp", init_gm_game_Script_APSTemp_hook = init_gm_game_Script_APSTemp));
			klass.define(new FieldSymbol("action", globs.type("string"), var_ctx_game_Script_APSTemp_action_hook = var_ctx_game_Script_APSTemp_action, var_set_game_Script_APSTemp_action_hook = var_set_game_Script_APSTemp_action));
			klass.define(new FieldSymbol("aps", globs.type("float"), var_ctx_game_Script_APSTemp_aps_hook = var_ctx_game_Script_APSTemp_aps, var_set_game_Script_APSTemp_aps_hook = var_set_game_Script_APSTemp_aps));
			// ConfWeaponBaseDamage comes before ProtoWeapon, which names it in base_damage.
			// ProtoWeapon in turn comes before Script_SetDefaultWeaponTemp, which names it in
			// weapon. Keep that chain in this order when moving lines.
			klass = globs.define(new ClassBindSymbol("ConfWeaponBaseDamage", init_gm_game_ConfWeaponBaseDamage_hook = init_gm_game_ConfWeaponBaseDamage));
			klass.define(new FieldSymbol("min", globs.type("int[]"), var_ctx_game_ConfWeaponBaseDamage_min_hook = var_ctx_game_ConfWeaponBaseDamage_min, var_set_game_ConfWeaponBaseDamage_min_hook = var_set_game_ConfWeaponBaseDamage_min));
			klass.define(new FieldSymbol("max", globs.type("int[]"), var_ctx_game_ConfWeaponBaseDamage_max_hook = var_ctx_game_ConfWeaponBaseDamage_max, var_set_game_ConfWeaponBaseDamage_max_hook = var_set_game_ConfWeaponBaseDamage_max));
			// ProtoWeapon binds 10 fields but only 9 setters, because attack_script has none. That
			// makes 19 field hooks plus the creator hook.
			klass = globs.define(new ClassBindSymbol("ProtoWeapon", init_gm_game_ProtoWeapon_hook = init_gm_game_ProtoWeapon));
			klass.define(new FieldSymbol("base_damage", globs.type("ConfWeaponBaseDamage"), var_ctx_game_ProtoWeapon_base_damage_hook = var_ctx_game_ProtoWeapon_base_damage, var_set_game_ProtoWeapon_base_damage_hook = var_set_game_ProtoWeapon_base_damage));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), var_ctx_game_ProtoWeapon_prefab_hit_hook = var_ctx_game_ProtoWeapon_prefab_hit, var_set_game_ProtoWeapon_prefab_hit_hook = var_set_game_ProtoWeapon_prefab_hit));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), var_ctx_game_ProtoWeapon_sfx_hook = var_ctx_game_ProtoWeapon_sfx, var_set_game_ProtoWeapon_sfx_hook = var_set_game_ProtoWeapon_sfx));
			klass.define(new FieldSymbol("aps", globs.type("float"), var_ctx_game_ProtoWeapon_aps_hook = var_ctx_game_ProtoWeapon_aps, var_set_game_ProtoWeapon_aps_hook = var_set_game_ProtoWeapon_aps));
			klass.define(new FieldSymbol("animation_weapon", globs.type("int"), var_ctx_game_ProtoWeapon_animation_weapon_hook = var_ctx_game_ProtoWeapon_animation_weapon, var_set_game_ProtoWeapon_animation_weapon_hook = var_set_game_ProtoWeapon_animation_weapon));
			klass.define(new FieldSymbol("attack_radius", globs.type("float"), var_ctx_game_ProtoWeapon_attack_radius_hook = var_ctx_game_ProtoWeapon_attack_radius, var_set_game_ProtoWeapon_attack_radius_hook = var_set_game_ProtoWeapon_attack_radius));
			klass.define(new FieldSymbol("attack_radius_min", globs.type("float"), var_ctx_game_ProtoWeapon_attack_radius_min_hook = var_ctx_game_ProtoWeapon_attack_radius_min, var_set_game_ProtoWeapon_attack_radius_min_hook = var_set_game_ProtoWeapon_attack_radius_min));
			// Passes null where a setter would go and assigns no var_set_game hook, so
			// attack_script is bound with a getter only.
			klass.define(new FieldSymbol("attack_script", globs.type("ConfScript"), var_ctx_game_ProtoWeapon_attack_script_hook = var_ctx_game_ProtoWeapon_attack_script, null));
			klass.define(new FieldSymbol("attack_element", globs.type("EnumAttackElement"), var_ctx_game_ProtoWeapon_attack_element_hook = var_ctx_game_ProtoWeapon_attack_element, var_set_game_ProtoWeapon_attack_element_hook = var_set_game_ProtoWeapon_attack_element));
			klass.define(new FieldSymbol("attack_sector", globs.type("float"), var_ctx_game_ProtoWeapon_attack_sector_hook = var_ctx_game_ProtoWeapon_attack_sector, var_set_game_ProtoWeapon_attack_sector_hook = var_set_game_ProtoWeapon_attack_sector));
			klass = globs.define(new ClassBindSymbol("Script_SetDefaultWeaponTemp", init_gm_game_Script_SetDefaultWeaponTemp_hook = init_gm_game_Script_SetDefaultWeaponTemp));
			klass.define(new FieldSymbol("weapon", globs.type("ProtoWeapon"), var_ctx_game_Script_SetDefaultWeaponTemp_weapon_hook = var_ctx_game_Script_SetDefaultWeaponTemp_weapon, var_set_game_Script_SetDefaultWeaponTemp_weapon_hook = var_set_game_Script_SetDefaultWeaponTemp_weapon));
			klass = globs.define(new ClassBindSymbol("Script_SetAttackRadiusTemp", init_gm_game_Script_SetAttackRadiusTemp_hook = init_gm_game_Script_SetAttackRadiusTemp));
			klass.define(new FieldSymbol("radius", globs.type("float"), var_ctx_game_Script_SetAttackRadiusTemp_radius_hook = var_ctx_game_Script_SetAttackRadiusTemp_radius, var_set_game_Script_SetAttackRadiusTemp_radius_hook = var_set_game_Script_SetAttackRadiusTemp_radius));
			klass = globs.define(new ClassBindSymbol("Script_SetCustomAttackTemp", init_gm_game_Script_SetCustomAttackTemp_hook = init_gm_game_Script_SetCustomAttackTemp));
			// Bound with a getter only, like attack_script on ProtoWeapon: null stands in the
			// setter position and no set hook is assigned.
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), var_ctx_game_Script_SetCustomAttackTemp_script_hook = var_ctx_game_Script_SetCustomAttackTemp_script, null));
			klass = globs.define(new ClassBindSymbol("Script_CustomAttackGuard", init_gm_game_Script_CustomAttackGuard_hook = init_gm_game_Script_CustomAttackGuard));
			// Same getter-only binding as the script field of Script_SetCustomAttackTemp above.
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), var_ctx_game_Script_CustomAttackGuard_script_hook = var_ctx_game_Script_CustomAttackGuard_script, null));
			klass = globs.define(new ClassBindSymbol("Script_ActivateArena", init_gm_game_Script_ActivateArena_hook = init_gm_game_Script_ActivateArena));
			klass.define(new FieldSymbol("id", globs.type("string"), var_ctx_game_Script_ActivateArena_id_hook = var_ctx_game_Script_ActivateArena_id, var_set_game_Script_ActivateArena_id_hook = var_set_game_Script_ActivateArena_id));
			klass.define(new FieldSymbol("idle_mode", globs.type("int"), var_ctx_game_Script_ActivateArena_idle_mode_hook = var_ctx_game_Script_ActivateArena_idle_mode, var_set_game_Script_ActivateArena_idle_mode_hook = var_set_game_Script_ActivateArena_idle_mode));
			klass = globs.define(new ClassBindSymbol("Script_ActivateAdditionalArena", init_gm_game_Script_ActivateAdditionalArena_hook = init_gm_game_Script_ActivateAdditionalArena));
			klass.define(new FieldSymbol("id", globs.type("string"), var_ctx_game_Script_ActivateAdditionalArena_id_hook = var_ctx_game_Script_ActivateAdditionalArena_id, var_set_game_Script_ActivateAdditionalArena_id_hook = var_set_game_Script_ActivateAdditionalArena_id));
			klass = globs.define(new ClassBindSymbol("Script_ActivatePath", init_gm_game_Script_ActivatePath_hook = init_gm_game_Script_ActivatePath));
			klass.define(new FieldSymbol("id", globs.type("string"), var_ctx_game_Script_ActivatePath_id_hook = var_ctx_game_Script_ActivatePath_id, var_set_game_Script_ActivatePath_id_hook = var_set_game_Script_ActivatePath_id));
			klass = globs.define(new ClassBindSymbol("Script_FlyPath", init_gm_game_Script_FlyPath_hook = init_gm_game_Script_FlyPath));
			klass.define(new FieldSymbol("id", globs.type("string"), var_ctx_game_Script_FlyPath_id_hook = var_ctx_game_Script_FlyPath_id, var_set_game_Script_FlyPath_id_hook = var_set_game_Script_FlyPath_id));
			klass.define(new FieldSymbol("time", globs.type("float"), var_ctx_game_Script_FlyPath_time_hook = var_ctx_game_Script_FlyPath_time, var_set_game_Script_FlyPath_time_hook = var_set_game_Script_FlyPath_time));
			klass.define(new FieldSymbol("invert", globs.type("int"), var_ctx_game_Script_FlyPath_invert_hook = var_ctx_game_Script_FlyPath_invert, var_set_game_Script_FlyPath_invert_hook = var_set_game_Script_FlyPath_invert));
			klass = globs.define(new ClassBindSymbol("Script_SetCameraTrackingMode", init_gm_game_Script_SetCameraTrackingMode_hook = init_gm_game_Script_SetCameraTrackingMode));
			klass.define(new FieldSymbol("mode", globs.type("EnumCameraTrackingMode"), var_ctx_game_Script_SetCameraTrackingMode_mode_hook = var_ctx_game_Script_SetCameraTrackingMode_mode, var_set_game_Script_SetCameraTrackingMode_mode_hook = var_set_game_Script_SetCameraTrackingMode_mode));
			klass = globs.define(new ClassBindSymbol("Script_WaitPlayerFollowsPath", init_gm_game_Script_WaitPlayerFollowsPath_hook = init_gm_game_Script_WaitPlayerFollowsPath));
			klass.define(new FieldSymbol("hint_cam_on_first_run", globs.type("int"), var_ctx_game_Script_WaitPlayerFollowsPath_hint_cam_on_first_run_hook = var_ctx_game_Script_WaitPlayerFollowsPath_hint_cam_on_first_run, var_set_game_Script_WaitPlayerFollowsPath_hint_cam_on_first_run_hook = var_set_game_Script_WaitPlayerFollowsPath_hint_cam_on_first_run));
			// ConfLootGeneratorItem is defined before ConfLootGeneratorSection, whose select_in
			// field names "ConfLootGeneratorItem[]".
			klass = globs.define(new ClassBindSymbol("ConfLootGeneratorItem", init_gm_game_ConfLootGeneratorItem_hook = init_gm_game_ConfLootGeneratorItem));
			klass.define(new FieldSymbol("p", globs.type("int"), var_ctx_game_ConfLootGeneratorItem_p_hook = var_ctx_game_ConfLootGeneratorItem_p, var_set_game_ConfLootGeneratorItem_p_hook = var_set_game_ConfLootGeneratorItem_p));
			klass.define(new FieldSymbol("id", globs.type("int"), var_ctx_game_ConfLootGeneratorItem_id_hook = var_ctx_game_ConfLootGeneratorItem_id, var_set_game_ConfLootGeneratorItem_id_hook = var_set_game_ConfLootGeneratorItem_id));
			klass.define(new FieldSymbol("reward", globs.type("ConfReward"), var_ctx_game_ConfLootGeneratorItem_reward_hook = var_ctx_game_ConfLootGeneratorItem_reward, var_set_game_ConfLootGeneratorItem_reward_hook = var_set_game_ConfLootGeneratorItem_reward));
			// The creator hook keeps the init_gm_game_ prefix, while the four field hooks below
			// use the ConfLootGeneratorSection_field_get/_set form. Both forms must match their
			// declarations exactly as written.
			klass = globs.define(new ClassBindSymbol("ConfLootGeneratorSection", init_gm_game_ConfLootGeneratorSection_hook = init_gm_game_ConfLootGeneratorSection));
			klass.define(new FieldSymbol("times", globs.type("int"), ConfLootGeneratorSection_times_get_hook = ConfLootGeneratorSection_times_get, ConfLootGeneratorSection_times_set_hook = ConfLootGeneratorSection_times_set));
			klass.define(new FieldSymbol("p", globs.type("int"), ConfLootGeneratorSection_p_get_hook = ConfLootGeneratorSection_p_get, ConfLootGeneratorSection_p_set_hook = ConfLootGeneratorSection_p_set));
			klass.define(new FieldSymbol("p_max", globs.type("int"), ConfLootGeneratorSection_p_max_get_hook = ConfLootGeneratorSection_p_max_get, ConfLootGeneratorSection_p_max_set_hook = ConfLootGeneratorSection_p_max_set));
			// The one array field of this class, typed by the element class defined just above.
			klass.define(new FieldSymbol("select_in", globs.type("ConfLootGeneratorItem[]"), ConfLootGeneratorSection_select_in_get_hook = ConfLootGeneratorSection_select_in_get, ConfLootGeneratorSection_select_in_set_hook = ConfLootGeneratorSection_select_in_set));
		}
	}
}
