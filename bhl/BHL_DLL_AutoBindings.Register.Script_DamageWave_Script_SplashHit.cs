// Generated from BHL_DLL_AutoBindings.Script_DamageWave_Script_SplashHit.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Four classes are defined in sequence. Each field definition attaches to whichever class
		/// klass was last set to, so a field line moved above a class line lands on the previous
		/// class.
		/// </summary>
		static partial void RegisterPart5(GlobalScope globs) {
			// One variable serves every class in this method. It is reassigned at each
			// globs.define call rather than declared per class.
			ClassBindSymbol klass;
			// The assignment inside the argument stores the creator in Script_DamageWave_New_hook
			// and passes the assigned value on, so the hook is already set when the class symbol
			// is built. Every getter and setter below is filled the same way, one hook per
			// accessor.
			klass = globs.define(new ClassBindSymbol("Script_DamageWave", Script_DamageWave_New_hook = Script_DamageWave_New));
			// Field types are fetched by their name string through globs.type. The string must
			// spell the name the type was defined under, as RegisterPart2 does for ConfRange,
			// ConfPosition and ConfVarName.
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_DamageWave_get_matcher_hook = Script_DamageWave_get_matcher, Script_DamageWave_set_matcher_hook = Script_DamageWave_set_matcher));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), Script_DamageWave_get_hit_type_hook = Script_DamageWave_get_hit_type, Script_DamageWave_set_hit_type_hook = Script_DamageWave_set_hit_type));
			klass.define(new FieldSymbol("damage", globs.type("ConfRange"), Script_DamageWave_get_damage_hook = Script_DamageWave_get_damage, Script_DamageWave_set_damage_hook = Script_DamageWave_set_damage));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), Script_DamageWave_get_multiply_damage_hook = Script_DamageWave_get_multiply_damage, Script_DamageWave_set_multiply_damage_hook = Script_DamageWave_set_multiply_damage));
			klass.define(new FieldSymbol("origin", globs.type("ConfPosition"), Script_DamageWave_get_origin_hook = Script_DamageWave_get_origin, Script_DamageWave_set_origin_hook = Script_DamageWave_set_origin));
			klass.define(new FieldSymbol("target", globs.type("ConfPosition"), Script_DamageWave_get_target_hook = Script_DamageWave_get_target, Script_DamageWave_set_target_hook = Script_DamageWave_set_target));
			klass.define(new FieldSymbol("sector", globs.type("float"), Script_DamageWave_get_sector_hook = Script_DamageWave_get_sector, Script_DamageWave_set_sector_hook = Script_DamageWave_set_sector));
			klass.define(new FieldSymbol("min_radius", globs.type("float"), Script_DamageWave_get_min_radius_hook = Script_DamageWave_get_min_radius, Script_DamageWave_set_min_radius_hook = Script_DamageWave_set_min_radius));
			klass.define(new FieldSymbol("min_sector", globs.type("float"), Script_DamageWave_get_min_sector_hook = Script_DamageWave_get_min_sector, Script_DamageWave_set_min_sector_hook = Script_DamageWave_set_min_sector));
			klass.define(new FieldSymbol("move_speed", globs.type("float"), Script_DamageWave_get_move_speed_hook = Script_DamageWave_get_move_speed, Script_DamageWave_set_move_speed_hook = Script_DamageWave_set_move_speed));
			klass.define(new FieldSymbol("stay_time", globs.type("float"), Script_DamageWave_get_stay_time_hook = Script_DamageWave_get_stay_time, Script_DamageWave_set_stay_time_hook = Script_DamageWave_set_stay_time));
			klass.define(new FieldSymbol("rays", globs.type("int"), Script_DamageWave_get_rays_hook = Script_DamageWave_get_rays, Script_DamageWave_set_rays_hook = Script_DamageWave_set_rays));
			klass.define(new FieldSymbol("front_width", globs.type("float"), Script_DamageWave_get_front_width_hook = Script_DamageWave_get_front_width, Script_DamageWave_set_front_width_hook = Script_DamageWave_set_front_width));
			klass.define(new FieldSymbol("rays_manual", globs.type("int"), Script_DamageWave_get_rays_manual_hook = Script_DamageWave_get_rays_manual, Script_DamageWave_set_rays_manual_hook = Script_DamageWave_set_rays_manual));
			klass.define(new FieldSymbol("rays_ttl", globs.type("float"), Script_DamageWave_get_rays_ttl_hook = Script_DamageWave_get_rays_ttl, Script_DamageWave_set_rays_ttl_hook = Script_DamageWave_set_rays_ttl));
			klass.define(new FieldSymbol("rays_sector_offset", globs.type("float"), Script_DamageWave_get_rays_sector_offset_hook = Script_DamageWave_get_rays_sector_offset, Script_DamageWave_set_rays_sector_offset_hook = Script_DamageWave_set_rays_sector_offset));
			// silent, knock_down and, below, make_attack are bound as int, so scripts read and
			// write them as numbers.
			klass.define(new FieldSymbol("silent", globs.type("int"), Script_DamageWave_get_silent_hook = Script_DamageWave_get_silent, Script_DamageWave_set_silent_hook = Script_DamageWave_set_silent));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), Script_DamageWave_get_knock_down_hook = Script_DamageWave_get_knock_down, Script_DamageWave_set_knock_down_hook = Script_DamageWave_set_knock_down));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), Script_DamageWave_get_sfx_hook = Script_DamageWave_get_sfx, Script_DamageWave_set_sfx_hook = Script_DamageWave_set_sfx));
			klass.define(new FieldSymbol("prefab_ray", globs.type("string"), Script_DamageWave_get_prefab_ray_hook = Script_DamageWave_get_prefab_ray, Script_DamageWave_set_prefab_ray_hook = Script_DamageWave_set_prefab_ray));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), Script_DamageWave_get_prefab_hit_hook = Script_DamageWave_get_prefab_hit, Script_DamageWave_set_prefab_hit_hook = Script_DamageWave_set_prefab_hit));
			// hit_script passes null in the setter slot and assigns no setter hook, so unlike
			// every other Script_DamageWave field it is registered with a getter only. Giving it a
			// setter means adding the accessor and a hook named after its neighbours' pattern.
			klass.define(new FieldSymbol("hit_script", globs.type("ConfScript"), Script_DamageWave_get_hit_script_hook = Script_DamageWave_get_hit_script, null));
			klass.define(new FieldSymbol("make_attack", globs.type("int"), Script_DamageWave_get_make_attack_hook = Script_DamageWave_get_make_attack, Script_DamageWave_set_make_attack_hook = Script_DamageWave_set_make_attack));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), Script_DamageWave_get_crit_chance_hook = Script_DamageWave_get_crit_chance, Script_DamageWave_set_crit_chance_hook = Script_DamageWave_set_crit_chance));
			// Script_CheckCooldown and Script_FireCircleCheck both have a field named cooldown.
			// Each one attaches to its own class symbol and fills its own hook pair, so the two
			// stay separate.
			klass = globs.define(new ClassBindSymbol("Script_CheckCooldown", Script_CheckCooldown_New_hook = Script_CheckCooldown_New));
			klass.define(new FieldSymbol("cooldown", globs.type("float"), Script_CheckCooldown_get_cooldown_hook = Script_CheckCooldown_get_cooldown, Script_CheckCooldown_set_cooldown_hook = Script_CheckCooldown_set_cooldown));
			klass = globs.define(new ClassBindSymbol("Script_FireCircleCheck", Script_FireCircleCheck_New_hook = Script_FireCircleCheck_New));
			klass.define(new FieldSymbol("cooldown", globs.type("float"), Script_FireCircleCheck_get_cooldown_hook = Script_FireCircleCheck_get_cooldown, Script_FireCircleCheck_set_cooldown_hook = Script_FireCircleCheck_set_cooldown));
			klass.define(new FieldSymbol("chance", globs.type("float"), Script_FireCircleCheck_get_chance_hook = Script_FireCircleCheck_get_chance, Script_FireCircleCheck_set_chance_hook = Script_FireCircleCheck_set_chance));
			klass.define(new FieldSymbol("min_distance", globs.type("float"), Script_FireCircleCheck_get_min_distance_hook = Script_FireCircleCheck_get_min_distance, Script_FireCircleCheck_set_min_distance_hook = Script_FireCircleCheck_set_min_distance));
			// Script_KeepSplashHit and Script_SplashHit register the same fields, with the same
			// types and in the same order. Comparing the two lists is the quickest check after
			// editing either.
			klass = globs.define(new ClassBindSymbol("Script_KeepSplashHit", Script_KeepSplashHit_New_hook = Script_KeepSplashHit_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_KeepSplashHit_get_matcher_hook = Script_KeepSplashHit_get_matcher, Script_KeepSplashHit_set_matcher_hook = Script_KeepSplashHit_set_matcher));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), Script_KeepSplashHit_get_hit_type_hook = Script_KeepSplashHit_get_hit_type, Script_KeepSplashHit_set_hit_type_hook = Script_KeepSplashHit_set_hit_type));
			klass.define(new FieldSymbol("use_attack", globs.type("int"), Script_KeepSplashHit_get_use_attack_hook = Script_KeepSplashHit_get_use_attack, Script_KeepSplashHit_set_use_attack_hook = Script_KeepSplashHit_set_use_attack));
			klass.define(new FieldSymbol("damage", globs.type("ConfRange"), Script_KeepSplashHit_get_damage_hook = Script_KeepSplashHit_get_damage, Script_KeepSplashHit_set_damage_hook = Script_KeepSplashHit_set_damage));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), Script_KeepSplashHit_get_multiply_damage_hook = Script_KeepSplashHit_get_multiply_damage, Script_KeepSplashHit_set_multiply_damage_hook = Script_KeepSplashHit_set_multiply_damage));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_KeepSplashHit_get_pos_hook = Script_KeepSplashHit_get_pos, Script_KeepSplashHit_set_pos_hook = Script_KeepSplashHit_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_KeepSplashHit_get_radius_hook = Script_KeepSplashHit_get_radius, Script_KeepSplashHit_set_radius_hook = Script_KeepSplashHit_set_radius));
			klass.define(new FieldSymbol("width", globs.type("float"), Script_KeepSplashHit_get_width_hook = Script_KeepSplashHit_get_width, Script_KeepSplashHit_set_width_hook = Script_KeepSplashHit_set_width));
			klass.define(new FieldSymbol("sector", globs.type("float"), Script_KeepSplashHit_get_sector_hook = Script_KeepSplashHit_get_sector, Script_KeepSplashHit_set_sector_hook = Script_KeepSplashHit_set_sector));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), Script_KeepSplashHit_get_prefab_hit_hook = Script_KeepSplashHit_get_prefab_hit, Script_KeepSplashHit_set_prefab_hit_hook = Script_KeepSplashHit_set_prefab_hit));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), Script_KeepSplashHit_get_knock_down_hook = Script_KeepSplashHit_get_knock_down, Script_KeepSplashHit_set_knock_down_hook = Script_KeepSplashHit_set_knock_down));
			// Like hit_script above, inject_script passes null for the setter and fills no setter
			// hook, so it is registered with a getter only.
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), Script_KeepSplashHit_get_inject_script_hook = Script_KeepSplashHit_get_inject_script, null));
			klass.define(new FieldSymbol("inject_force", globs.type("int"), Script_KeepSplashHit_get_inject_force_hook = Script_KeepSplashHit_get_inject_force, Script_KeepSplashHit_set_inject_force_hook = Script_KeepSplashHit_set_inject_force));
			klass.define(new FieldSymbol("silent", globs.type("int"), Script_KeepSplashHit_get_silent_hook = Script_KeepSplashHit_get_silent, Script_KeepSplashHit_set_silent_hook = Script_KeepSplashHit_set_silent));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), Script_KeepSplashHit_get_sfx_hook = Script_KeepSplashHit_get_sfx, Script_KeepSplashHit_set_sfx_hook = Script_KeepSplashHit_set_sfx));
			// hits_counter_var is typed ConfVarName, the class RegisterPart2 defines, not a plain
			// string.
			klass.define(new FieldSymbol("hits_counter_var", globs.type("ConfVarName"), Script_KeepSplashHit_get_hits_counter_var_hook = Script_KeepSplashHit_get_hits_counter_var, Script_KeepSplashHit_set_hits_counter_var_hook = Script_KeepSplashHit_set_hits_counter_var));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), Script_KeepSplashHit_get_crit_chance_hook = Script_KeepSplashHit_get_crit_chance, Script_KeepSplashHit_set_crit_chance_hook = Script_KeepSplashHit_set_crit_chance));
			// This is the last class in this method. Every field line from here to the end belongs
			// to Script_SplashHit.
			klass = globs.define(new ClassBindSymbol("Script_SplashHit", Script_SplashHit_New_hook = Script_SplashHit_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_SplashHit_get_matcher_hook = Script_SplashHit_get_matcher, Script_SplashHit_set_matcher_hook = Script_SplashHit_set_matcher));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), Script_SplashHit_get_hit_type_hook = Script_SplashHit_get_hit_type, Script_SplashHit_set_hit_type_hook = Script_SplashHit_set_hit_type));
			klass.define(new FieldSymbol("use_attack", globs.type("int"), Script_SplashHit_get_use_attack_hook = Script_SplashHit_get_use_attack, Script_SplashHit_set_use_attack_hook = Script_SplashHit_set_use_attack));
			klass.define(new FieldSymbol("damage", globs.type("ConfRange"), Script_SplashHit_get_damage_hook = Script_SplashHit_get_damage, Script_SplashHit_set_damage_hook = Script_SplashHit_set_damage));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), Script_SplashHit_get_multiply_damage_hook = Script_SplashHit_get_multiply_damage, Script_SplashHit_set_multiply_damage_hook = Script_SplashHit_set_multiply_damage));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_SplashHit_get_pos_hook = Script_SplashHit_get_pos, Script_SplashHit_set_pos_hook = Script_SplashHit_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_SplashHit_get_radius_hook = Script_SplashHit_get_radius, Script_SplashHit_set_radius_hook = Script_SplashHit_set_radius));
			klass.define(new FieldSymbol("width", globs.type("float"), Script_SplashHit_get_width_hook = Script_SplashHit_get_width, Script_SplashHit_set_width_hook = Script_SplashHit_set_width));
			klass.define(new FieldSymbol("sector", globs.type("float"), Script_SplashHit_get_sector_hook = Script_SplashHit_get_sector, Script_SplashHit_set_sector_hook = Script_SplashHit_set_sector));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), Script_SplashHit_get_prefab_hit_hook = Script_SplashHit_get_prefab_hit, Script_SplashHit_set_prefab_hit_hook = Script_SplashHit_set_prefab_hit));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), Script_SplashHit_get_knock_down_hook = Script_SplashHit_get_knock_down, Script_SplashHit_set_knock_down_hook = Script_SplashHit_set_knock_down));
			// Getter only, the same as inject_script on Script_KeepSplashHit.
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), Script_SplashHit_get_inject_script_hook = Script_SplashHit_get_inject_script, null));
			klass.define(new FieldSymbol("inject_force", globs.type("int"), Script_SplashHit_get_inject_force_hook = Script_SplashHit_get_inject_force, Script_SplashHit_set_inject_force_hook = Script_SplashHit_set_inject_force));
			klass.define(new FieldSymbol("silent", globs.type("int"), Script_SplashHit_get_silent_hook = Script_SplashHit_get_silent, Script_SplashHit_set_silent_hook = Script_SplashHit_set_silent));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), Script_SplashHit_get_sfx_hook = Script_SplashHit_get_sfx, Script_SplashHit_set_sfx_hook = Script_SplashHit_set_sfx));
			klass.define(new FieldSymbol("hits_counter_var", globs.type("ConfVarName"), Script_SplashHit_get_hits_counter_var_hook = Script_SplashHit_get_hits_counter_var, Script_SplashHit_set_hits_counter_var_hook = Script_SplashHit_set_hits_counter_var));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), Script_SplashHit_get_crit_chance_hook = Script_SplashHit_get_crit_chance, Script_SplashHit_set_crit_chance_hook = Script_SplashHit_set_crit_chance));
		}
	}
}
