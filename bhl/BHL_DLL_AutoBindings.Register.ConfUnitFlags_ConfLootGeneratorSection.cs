// Generated from BHL_DLL_AutoBindings.ConfUnitFlags_ConfLootGeneratorSection.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart12(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("ConfUnitFlags", arc = init_gm_game_ConfUnitFlags));
			klass.define(new FieldSymbol("is_invincible", globs.type("int"), ard = var_ctx_game_ConfUnitFlags_is_invincible, are = var_set_game_ConfUnitFlags_is_invincible));
			klass.define(new FieldSymbol("is_mobile", globs.type("int"), arf = var_ctx_game_ConfUnitFlags_is_mobile, arh = var_set_game_ConfUnitFlags_is_mobile));
			klass.define(new FieldSymbol("ignore_obstacles", globs.type("int"), ari = var_ctx_game_ConfUnitFlags_ignore_obstacles, arj = var_set_game_ConfUnitFlags_ignore_obstacles));
			klass.define(new FieldSymbol("can_be_interrupted", globs.type("int"), ark = var_ctx_game_ConfUnitFlags_can_be_interrupted, arl = var_set_game_ConfUnitFlags_can_be_interrupted));
			klass.define(new FieldSymbol("is_responsive", globs.type("int"), arm = var_ctx_game_ConfUnitFlags_is_responsive, arn = var_set_game_ConfUnitFlags_is_responsive));
			klass.define(new FieldSymbol("hide_health_bar", globs.type("int"), aro = var_ctx_game_ConfUnitFlags_hide_health_bar, arp = var_set_game_ConfUnitFlags_hide_health_bar));
			klass.define(new FieldSymbol("can_use_abilities", globs.type("int"), arq = var_ctx_game_ConfUnitFlags_can_use_abilities, ars = var_set_game_ConfUnitFlags_can_use_abilities));
			klass.define(new FieldSymbol("allow_disabling_stat_effects", globs.type("int"), art = var_ctx_game_ConfUnitFlags_allow_disabling_stat_effects, aru = var_set_game_ConfUnitFlags_allow_disabling_stat_effects));
			klass.define(new FieldSymbol("can_be_bumped", globs.type("int"), arv = var_ctx_game_ConfUnitFlags_can_be_bumped, arw = var_set_game_ConfUnitFlags_can_be_bumped));
			klass.define(new FieldSymbol("allow_modifiers_stat_effects", globs.type("int"), arx = var_ctx_game_ConfUnitFlags_allow_modifiers_stat_effects, ary = var_set_game_ConfUnitFlags_allow_modifiers_stat_effects));
			klass.define(new FieldSymbol("allow_dot_stat_effects", globs.type("int"), arz = var_ctx_game_ConfUnitFlags_allow_dot_stat_effects, asa = var_set_game_ConfUnitFlags_allow_dot_stat_effects));
			klass = globs.define(new ClassBindSymbol("Script_ChangeFlags", asb = init_gm_game_Script_ChangeFlags));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), asc = var_ctx_game_Script_ChangeFlags_flags, asd = var_set_game_Script_ChangeFlags_flags));
			klass = globs.define(new ClassBindSymbol("Script_ChangeFlagsTemp", ase = init_gm_game_Script_ChangeFlagsTemp));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), asf = var_ctx_game_Script_ChangeFlagsTemp_flags, asg = var_set_game_Script_ChangeFlagsTemp_flags));
			klass = globs.define(new ClassBindSymbol("Script_ChangeFlagsGuard", ash = init_gm_game_Script_ChangeFlagsGuard));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), asi = var_ctx_game_Script_ChangeFlagsGuard_flags, asj = var_set_game_Script_ChangeFlagsGuard_flags));
			klass = globs.define(new ClassBindSymbol("Script_CheckFlags", ask = init_gm_game_Script_CheckFlags));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), asl = var_ctx_game_Script_CheckFlags_flags, asm = var_set_game_Script_CheckFlags_flags));
			klass = globs.define(new ClassBindSymbol("Script_APSTweakGuard", asn = init_gm_game_Script_APSTweakGuard));
			klass.define(new FieldSymbol("value", globs.type("float"), aso = var_ctx_game_Script_APSTweakGuard_value, asp = var_set_game_Script_APSTweakGuard_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), asq = var_ctx_game_Script_APSTweakGuard_persistent, asr = var_set_game_Script_APSTweakGuard_persistent));
			klass = globs.define(new ClassBindSymbol("Script_APSTemp", ass = init_gm_game_Script_APSTemp));
			klass.define(new FieldSymbol("action", globs.type("string"), ast = var_ctx_game_Script_APSTemp_action, asu = var_set_game_Script_APSTemp_action));
			klass.define(new FieldSymbol("aps", globs.type("float"), asv = var_ctx_game_Script_APSTemp_aps, asw = var_set_game_Script_APSTemp_aps));
			klass = globs.define(new ClassBindSymbol("ConfWeaponBaseDamage", asx = init_gm_game_ConfWeaponBaseDamage));
			klass.define(new FieldSymbol("min", globs.type("int[]"), asy = var_ctx_game_ConfWeaponBaseDamage_min, asz = var_set_game_ConfWeaponBaseDamage_min));
			klass.define(new FieldSymbol("max", globs.type("int[]"), ata = var_ctx_game_ConfWeaponBaseDamage_max, atb = var_set_game_ConfWeaponBaseDamage_max));
			klass = globs.define(new ClassBindSymbol("ProtoWeapon", atc = init_gm_game_ProtoWeapon));
			klass.define(new FieldSymbol("base_damage", globs.type("ConfWeaponBaseDamage"), atd = var_ctx_game_ProtoWeapon_base_damage, ate = var_set_game_ProtoWeapon_base_damage));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), atf = var_ctx_game_ProtoWeapon_prefab_hit, atg = var_set_game_ProtoWeapon_prefab_hit));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), ath = var_ctx_game_ProtoWeapon_sfx, ati = var_set_game_ProtoWeapon_sfx));
			klass.define(new FieldSymbol("aps", globs.type("float"), atj = var_ctx_game_ProtoWeapon_aps, atk = var_set_game_ProtoWeapon_aps));
			klass.define(new FieldSymbol("animation_weapon", globs.type("int"), atl = var_ctx_game_ProtoWeapon_animation_weapon, atm = var_set_game_ProtoWeapon_animation_weapon));
			klass.define(new FieldSymbol("attack_radius", globs.type("float"), atn = var_ctx_game_ProtoWeapon_attack_radius, ato = var_set_game_ProtoWeapon_attack_radius));
			klass.define(new FieldSymbol("attack_radius_min", globs.type("float"), atp = var_ctx_game_ProtoWeapon_attack_radius_min, atq = var_set_game_ProtoWeapon_attack_radius_min));
			klass.define(new FieldSymbol("attack_script", globs.type("ConfScript"), atr = var_ctx_game_ProtoWeapon_attack_script, null));
			klass.define(new FieldSymbol("attack_element", globs.type("EnumAttackElement"), att = var_ctx_game_ProtoWeapon_attack_element, atu = var_set_game_ProtoWeapon_attack_element));
			klass.define(new FieldSymbol("attack_sector", globs.type("float"), atv = var_ctx_game_ProtoWeapon_attack_sector, atw = var_set_game_ProtoWeapon_attack_sector));
			klass = globs.define(new ClassBindSymbol("Script_SetDefaultWeaponTemp", atx = init_gm_game_Script_SetDefaultWeaponTemp));
			klass.define(new FieldSymbol("weapon", globs.type("ProtoWeapon"), aty = var_ctx_game_Script_SetDefaultWeaponTemp_weapon, atz = var_set_game_Script_SetDefaultWeaponTemp_weapon));
			klass = globs.define(new ClassBindSymbol("Script_SetAttackRadiusTemp", aua = init_gm_game_Script_SetAttackRadiusTemp));
			klass.define(new FieldSymbol("radius", globs.type("float"), aub = var_ctx_game_Script_SetAttackRadiusTemp_radius, auc = var_set_game_Script_SetAttackRadiusTemp_radius));
			klass = globs.define(new ClassBindSymbol("Script_SetCustomAttackTemp", aud = init_gm_game_Script_SetCustomAttackTemp));
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), aue = var_ctx_game_Script_SetCustomAttackTemp_script, null));
			klass = globs.define(new ClassBindSymbol("Script_CustomAttackGuard", aug = init_gm_game_Script_CustomAttackGuard));
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), auh = var_ctx_game_Script_CustomAttackGuard_script, null));
			klass = globs.define(new ClassBindSymbol("Script_ActivateArena", auj = init_gm_game_Script_ActivateArena));
			klass.define(new FieldSymbol("id", globs.type("string"), auk = var_ctx_game_Script_ActivateArena_id, aul = var_set_game_Script_ActivateArena_id));
			klass.define(new FieldSymbol("idle_mode", globs.type("int"), aum = var_ctx_game_Script_ActivateArena_idle_mode, aun = var_set_game_Script_ActivateArena_idle_mode));
			klass = globs.define(new ClassBindSymbol("Script_ActivateAdditionalArena", auo = init_gm_game_Script_ActivateAdditionalArena));
			klass.define(new FieldSymbol("id", globs.type("string"), aup = var_ctx_game_Script_ActivateAdditionalArena_id, auq = var_set_game_Script_ActivateAdditionalArena_id));
			klass = globs.define(new ClassBindSymbol("Script_ActivatePath", aur = init_gm_game_Script_ActivatePath));
			klass.define(new FieldSymbol("id", globs.type("string"), aus = var_ctx_game_Script_ActivatePath_id, aut = var_set_game_Script_ActivatePath_id));
			klass = globs.define(new ClassBindSymbol("Script_FlyPath", auu = init_gm_game_Script_FlyPath));
			klass.define(new FieldSymbol("id", globs.type("string"), auv = var_ctx_game_Script_FlyPath_id, auw = var_set_game_Script_FlyPath_id));
			klass.define(new FieldSymbol("time", globs.type("float"), aux = var_ctx_game_Script_FlyPath_time, auy = var_set_game_Script_FlyPath_time));
			klass.define(new FieldSymbol("invert", globs.type("int"), auz = var_ctx_game_Script_FlyPath_invert, ava = var_set_game_Script_FlyPath_invert));
			klass = globs.define(new ClassBindSymbol("Script_SetCameraTrackingMode", avb = init_gm_game_Script_SetCameraTrackingMode));
			klass.define(new FieldSymbol("mode", globs.type("EnumCameraTrackingMode"), avc = var_ctx_game_Script_SetCameraTrackingMode_mode, avd = var_set_game_Script_SetCameraTrackingMode_mode));
			klass = globs.define(new ClassBindSymbol("Script_WaitPlayerFollowsPath", ave = init_gm_game_Script_WaitPlayerFollowsPath));
			klass.define(new FieldSymbol("hint_cam_on_first_run", globs.type("int"), avf = var_ctx_game_Script_WaitPlayerFollowsPath_hint_cam_on_first_run, avg = var_set_game_Script_WaitPlayerFollowsPath_hint_cam_on_first_run));
			klass = globs.define(new ClassBindSymbol("ConfLootGeneratorItem", avh = init_gm_game_ConfLootGeneratorItem));
			klass.define(new FieldSymbol("p", globs.type("int"), avi = var_ctx_game_ConfLootGeneratorItem_p, avj = var_set_game_ConfLootGeneratorItem_p));
			klass.define(new FieldSymbol("id", globs.type("int"), avk = var_ctx_game_ConfLootGeneratorItem_id, avl = var_set_game_ConfLootGeneratorItem_id));
			klass.define(new FieldSymbol("reward", globs.type("ConfReward"), avm = var_ctx_game_ConfLootGeneratorItem_reward, avn = var_set_game_ConfLootGeneratorItem_reward));
			klass = globs.define(new ClassBindSymbol("ConfLootGeneratorSection", avo = init_gm_game_ConfLootGeneratorSection));
			klass.define(new FieldSymbol("times", globs.type("int"), avp = ConfLootGeneratorSection_times_get, avq = ConfLootGeneratorSection_times_set));
			klass.define(new FieldSymbol("p", globs.type("int"), avr = ConfLootGeneratorSection_p_get, avs = ConfLootGeneratorSection_p_set));
			klass.define(new FieldSymbol("p_max", globs.type("int"), avt = ConfLootGeneratorSection_p_max_get, avu = ConfLootGeneratorSection_p_max_set));
			klass.define(new FieldSymbol("select_in", globs.type("ConfLootGeneratorItem[]"), avv = ConfLootGeneratorSection_select_in_get, avw = ConfLootGeneratorSection_select_in_set));
		}
	}
}
