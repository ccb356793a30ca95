// Generated from BHL_DLL_AutoBindings.Script_GetWanderPos_Script_SetAnimLayerWeight.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Fills one share of the bhl bindings. As a partial void method it returns nothing, so a
		/// failure shows up only as an exception, and every definition below the failing line is
		/// then never made.
		/// </summary>
		static partial void RegisterPart7(GlobalScope globs) {
			// This variable is reused for every class. Each field line attaches to whichever class
			// was assigned to klass last, so a field line must stay below its own class line and
			// above the next one.
			ClassBindSymbol klass;
			// The assignment inside the argument stores the creator in its hook field and passes
			// that same delegate to the symbol, so the hook and the bound class always share one
			// creator. The class is defined in globs before any of its fields.
			klass = globs.define(new ClassBindSymbol("Script_GetWanderPos", game_Script_GetWanderPos_ctor_hook = game_Script_GetWanderPos_ctor));
			// The getter and setter are each stored in their hook as they are passed. The type is
			// looked up in globs by name here, while registration runs, not later when a script
			// uses the field.
			klass.define(new FieldSymbol("center", globs.type("ConfPosition"), game_Script_GetWanderPos_get_center_hook = game_Script_GetWanderPos_get_center, game_Script_GetWanderPos_set_center_hook = game_Script_GetWanderPos_set_center));
			klass.define(new FieldSymbol("radius", globs.type("float"), game_Script_GetWanderPos_get_radius_hook = game_Script_GetWanderPos_get_radius, game_Script_GetWanderPos_set_radius_hook = game_Script_GetWanderPos_set_radius));
			// Field names need only be unique within one class. "var" recurs in other classes
			// because each class defines its own symbols on its own klass.
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), game_Script_GetWanderPos_get_var_hook = game_Script_GetWanderPos_get_var, game_Script_GetWanderPos_set_var_hook = game_Script_GetWanderPos_set_var));
			// From here on, fields belong to Script_GetAveragedUnitsPos until klass is reassigned.
			klass = globs.define(new ClassBindSymbol("Script_GetAveragedUnitsPos", game_Script_GetAveragedUnitsPos_ctor_hook = game_Script_GetAveragedUnitsPos_ctor));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), game_Script_GetAveragedUnitsPos_get_matcher_hook = game_Script_GetAveragedUnitsPos_get_matcher, game_Script_GetAveragedUnitsPos_set_matcher_hook = game_Script_GetAveragedUnitsPos_set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), game_Script_GetAveragedUnitsPos_get_var_hook = game_Script_GetAveragedUnitsPos_get_var, game_Script_GetAveragedUnitsPos_set_var_hook = game_Script_GetAveragedUnitsPos_set_var));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), game_Script_GetAveragedUnitsPos_get_pos_hook = game_Script_GetAveragedUnitsPos_get_pos, game_Script_GetAveragedUnitsPos_set_pos_hook = game_Script_GetAveragedUnitsPos_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), game_Script_GetAveragedUnitsPos_get_radius_hook = game_Script_GetAveragedUnitsPos_get_radius, game_Script_GetAveragedUnitsPos_set_radius_hook = game_Script_GetAveragedUnitsPos_set_radius));
			klass.define(new FieldSymbol("only_in_screen_targets", globs.type("int"), game_Script_GetAveragedUnitsPos_get_only_in_screen_targets_hook = game_Script_GetAveragedUnitsPos_get_only_in_screen_targets, game_Script_GetAveragedUnitsPos_set_only_in_screen_targets_hook = game_Script_GetAveragedUnitsPos_set_only_in_screen_targets));
			// Script_ProjectileWeaponCast and Script_ProjectileFire both have sfx, from_slot and
			// from_bone. Each class defines its own symbols and hooks, so changing a type or hook
			// in one leaves the other as it is.
			klass = globs.define(new ClassBindSymbol("Script_ProjectileWeaponCast", game_Script_ProjectileWeaponCast_ctor_hook = game_Script_ProjectileWeaponCast_ctor));
			klass.define(new FieldSymbol("projectile", globs.type("int"), game_Script_ProjectileWeaponCast_get_projectile_hook = game_Script_ProjectileWeaponCast_get_projectile, game_Script_ProjectileWeaponCast_set_projectile_hook = game_Script_ProjectileWeaponCast_set_projectile));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), game_Script_ProjectileWeaponCast_get_sfx_hook = game_Script_ProjectileWeaponCast_get_sfx, game_Script_ProjectileWeaponCast_set_sfx_hook = game_Script_ProjectileWeaponCast_set_sfx));
			klass.define(new FieldSymbol("from_slot", globs.type("EnumEquipmentSlot"), game_Script_ProjectileWeaponCast_get_from_slot_hook = game_Script_ProjectileWeaponCast_get_from_slot, game_Script_ProjectileWeaponCast_set_from_slot_hook = game_Script_ProjectileWeaponCast_set_from_slot));
			klass.define(new FieldSymbol("from_bone", globs.type("string"), game_Script_ProjectileWeaponCast_get_from_bone_hook = game_Script_ProjectileWeaponCast_get_from_bone, game_Script_ProjectileWeaponCast_set_from_bone_hook = game_Script_ProjectileWeaponCast_set_from_bone));
			// Twenty-two fields follow. Each must sit before the klass assignment for
			// Script_EnableAmbientSound, or it is attached to that class instead.
			klass = globs.define(new ClassBindSymbol("Script_ProjectileFire", game_Script_ProjectileFire_ctor_hook = game_Script_ProjectileFire_ctor));
			klass.define(new FieldSymbol("projectile", globs.type("int"), game_Script_ProjectileFire_get_projectile_hook = game_Script_ProjectileFire_get_projectile, game_Script_ProjectileFire_set_projectile_hook = game_Script_ProjectileFire_set_projectile));
			klass.define(new FieldSymbol("prefab", globs.type("string"), game_Script_ProjectileFire_get_prefab_hook = game_Script_ProjectileFire_get_prefab, game_Script_ProjectileFire_set_prefab_hook = game_Script_ProjectileFire_set_prefab));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), game_Script_ProjectileFire_get_prefab_hit_hook = game_Script_ProjectileFire_get_prefab_hit, game_Script_ProjectileFire_set_prefab_hit_hook = game_Script_ProjectileFire_set_prefab_hit));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), game_Script_ProjectileFire_get_target_hook = game_Script_ProjectileFire_get_target, game_Script_ProjectileFire_set_target_hook = game_Script_ProjectileFire_set_target));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), game_Script_ProjectileFire_get_party_hook = game_Script_ProjectileFire_get_party, game_Script_ProjectileFire_set_party_hook = game_Script_ProjectileFire_set_party));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), game_Script_ProjectileFire_get_pos_hook = game_Script_ProjectileFire_get_pos, game_Script_ProjectileFire_set_pos_hook = game_Script_ProjectileFire_set_pos));
			klass.define(new FieldSymbol("damage_units", globs.type("int"), game_Script_ProjectileFire_get_damage_units_hook = game_Script_ProjectileFire_get_damage_units, game_Script_ProjectileFire_set_damage_units_hook = game_Script_ProjectileFire_set_damage_units));
			klass.define(new FieldSymbol("collide_mode", globs.type("EnumProjectileCollideMode"), game_Script_ProjectileFire_get_collide_mode_hook = game_Script_ProjectileFire_get_collide_mode, game_Script_ProjectileFire_set_collide_mode_hook = game_Script_ProjectileFire_set_collide_mode));
			klass.define(new FieldSymbol("auto_lookat", globs.type("int"), game_Script_ProjectileFire_get_auto_lookat_hook = game_Script_ProjectileFire_get_auto_lookat, game_Script_ProjectileFire_set_auto_lookat_hook = game_Script_ProjectileFire_set_auto_lookat));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), game_Script_ProjectileFire_get_knock_down_hook = game_Script_ProjectileFire_get_knock_down, game_Script_ProjectileFire_set_knock_down_hook = game_Script_ProjectileFire_set_knock_down));
			klass.define(new FieldSymbol("from_slot", globs.type("EnumEquipmentSlot"), game_Script_ProjectileFire_get_from_slot_hook = game_Script_ProjectileFire_get_from_slot, game_Script_ProjectileFire_set_from_slot_hook = game_Script_ProjectileFire_set_from_slot));
			klass.define(new FieldSymbol("from_bone", globs.type("string"), game_Script_ProjectileFire_get_from_bone_hook = game_Script_ProjectileFire_get_from_bone, game_Script_ProjectileFire_set_from_bone_hook = game_Script_ProjectileFire_set_from_bone));
			klass.define(new FieldSymbol("from_pos", globs.type("ConfPosition"), game_Script_ProjectileFire_get_from_pos_hook = game_Script_ProjectileFire_get_from_pos, game_Script_ProjectileFire_set_from_pos_hook = game_Script_ProjectileFire_set_from_pos));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), game_Script_ProjectileFire_get_sfx_hook = game_Script_ProjectileFire_get_sfx, game_Script_ProjectileFire_set_sfx_hook = game_Script_ProjectileFire_set_sfx));
			klass.define(new FieldSymbol("speed", globs.type("float"), game_Script_ProjectileFire_get_speed_hook = game_Script_ProjectileFire_get_speed, game_Script_ProjectileFire_set_speed_hook = game_Script_ProjectileFire_set_speed));
			// Only one hook is given for hit_script, in the getter position, and the setter
			// argument is null, so no set hook is filled for this field. Its hook name also lacks
			// the get_ prefix that the other getters carry, so a search for that prefix will miss
			// it.
			klass.define(new FieldSymbol("hit_script", globs.type("ConfScript"), game_Script_ProjectileFire_hit_script_hook = game_Script_ProjectileFire_hit_script, null));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), game_Script_ProjectileFire_get_multiply_damage_hook = game_Script_ProjectileFire_get_multiply_damage, game_Script_ProjectileFire_set_multiply_damage_hook = game_Script_ProjectileFire_set_multiply_damage));
			klass.define(new FieldSymbol("fixed_damage", globs.type("ConfRange"), game_Script_ProjectileFire_get_fixed_damage_hook = game_Script_ProjectileFire_get_fixed_damage, game_Script_ProjectileFire_set_fixed_damage_hook = game_Script_ProjectileFire_set_fixed_damage));
			klass.define(new FieldSymbol("anim_trigger", globs.type("string"), game_Script_ProjectileFire_get_anim_trigger_hook = game_Script_ProjectileFire_get_anim_trigger, game_Script_ProjectileFire_set_anim_trigger_hook = game_Script_ProjectileFire_set_anim_trigger));
			klass.define(new FieldSymbol("pierce", globs.type("int"), game_Script_ProjectileFire_get_pierce_hook = game_Script_ProjectileFire_get_pierce, game_Script_ProjectileFire_set_pierce_hook = game_Script_ProjectileFire_set_pierce));
			klass.define(new FieldSymbol("weapon", globs.type("int"), game_Script_ProjectileFire_get_weapon_hook = game_Script_ProjectileFire_get_weapon, game_Script_ProjectileFire_set_weapon_hook = game_Script_ProjectileFire_set_weapon));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), game_Script_ProjectileFire_get_crit_chance_hook = game_Script_ProjectileFire_get_crit_chance, game_Script_ProjectileFire_set_crit_chance_hook = game_Script_ProjectileFire_set_crit_chance));
			// This class has a single field, enable.
			klass = globs.define(new ClassBindSymbol("Script_EnableAmbientSound", game_Script_EnableAmbientSound_ctor_hook = game_Script_EnableAmbientSound_ctor));
			klass.define(new FieldSymbol("enable", globs.type("int"), game_Script_EnableAmbientSound_get_enable_hook = game_Script_EnableAmbientSound_get_enable, game_Script_EnableAmbientSound_set_enable_hook = game_Script_EnableAmbientSound_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_SoundPlay", game_Script_SoundPlay_ctor_hook = game_Script_SoundPlay_ctor));
			// Script_SoundPlay and Script_SoundStop share source and sound with the same types,
			// EnumClipSource and ConfSound. They still hold separate hooks, so changing the type
			// in one does not change the other.
			klass.define(new FieldSymbol("source", globs.type("EnumClipSource"), game_Script_SoundPlay_get_source_hook = game_Script_SoundPlay_get_source, game_Script_SoundPlay_set_source_hook = game_Script_SoundPlay_set_source));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), game_Script_SoundPlay_get_pos_hook = game_Script_SoundPlay_get_pos, game_Script_SoundPlay_set_pos_hook = game_Script_SoundPlay_set_pos));
			klass.define(new FieldSymbol("sound", globs.type("ConfSound"), game_Script_SoundPlay_get_sound_hook = game_Script_SoundPlay_get_sound, game_Script_SoundPlay_set_sound_hook = game_Script_SoundPlay_set_sound));
			klass.define(new FieldSymbol("loop", globs.type("int"), game_Script_SoundPlay_get_loop_hook = game_Script_SoundPlay_get_loop, game_Script_SoundPlay_set_loop_hook = game_Script_SoundPlay_set_loop));
			klass = globs.define(new ClassBindSymbol("Script_SoundStop", game_Script_SoundStop_ctor_hook = game_Script_SoundStop_ctor));
			klass.define(new FieldSymbol("source", globs.type("EnumClipSource"), game_Script_SoundStop_get_source_hook = game_Script_SoundStop_get_source, game_Script_SoundStop_set_source_hook = game_Script_SoundStop_set_source));
			klass.define(new FieldSymbol("sound", globs.type("ConfSound"), game_Script_SoundStop_get_sound_hook = game_Script_SoundStop_get_sound, game_Script_SoundStop_set_sound_hook = game_Script_SoundStop_set_sound));
			klass = globs.define(new ClassBindSymbol("Script_MusicPlay", game_Script_MusicPlay_ctor_hook = game_Script_MusicPlay_ctor));
			klass.define(new FieldSymbol("clip", globs.type("string"), game_Script_MusicPlay_get_clip_hook = game_Script_MusicPlay_get_clip, game_Script_MusicPlay_set_clip_hook = game_Script_MusicPlay_set_clip));
			// The string fields action and trigger are passed as plain strings. Nothing here
			// checks their values at registration.
			klass = globs.define(new ClassBindSymbol("Script_PlayAnim", game_Script_PlayAnim_ctor_hook = game_Script_PlayAnim_ctor));
			klass.define(new FieldSymbol("action", globs.type("string"), game_Script_PlayAnim_get_action_hook = game_Script_PlayAnim_get_action, game_Script_PlayAnim_set_action_hook = game_Script_PlayAnim_set_action));
			klass.define(new FieldSymbol("mode", globs.type("EnumAnimMode"), game_Script_PlayAnim_get_mode_hook = game_Script_PlayAnim_get_mode, game_Script_PlayAnim_set_mode_hook = game_Script_PlayAnim_set_mode));
			klass.define(new FieldSymbol("trigger", globs.type("string"), game_Script_PlayAnim_get_trigger_hook = game_Script_PlayAnim_get_trigger, game_Script_PlayAnim_set_trigger_hook = game_Script_PlayAnim_set_trigger));
			klass = globs.define(new ClassBindSymbol("Script_CancelAnim", game_Script_CancelAnim_ctor_hook = game_Script_CancelAnim_ctor));
			klass.define(new FieldSymbol("wait", globs.type("int"), game_Script_CancelAnim_get_wait_hook = game_Script_CancelAnim_get_wait, game_Script_CancelAnim_set_wait_hook = game_Script_CancelAnim_set_wait));
			// This is the last class of this part, and its fields end the method. A class added
			// after it needs its own klass assignment before its fields.
			klass = globs.define(new ClassBindSymbol("Script_SetAnimLayerWeight", game_Script_SetAnimLayerWeight_ctor_hook = game_Script_SetAnimLayerWeight_ctor));
			klass.define(new FieldSymbol("layer", globs.type("string"), game_Script_SetAnimLayerWeight_get_layer_hook = game_Script_SetAnimLayerWeight_get_layer, game_Script_SetAnimLayerWeight_set_layer_hook = game_Script_SetAnimLayerWeight_set_layer));
			klass.define(new FieldSymbol("weight", globs.type("float"), game_Script_SetAnimLayerWeight_get_weight_hook = game_Script_SetAnimLayerWeight_get_weight, game_Script_SetAnimLayerWeight_set_weight_hook = game_Script_SetAnimLayerWeight_set_weight));
			klass.define(new FieldSymbol("time", globs.type("float"), game_Script_SetAnimLayerWeight_get_time_hook = game_Script_SetAnimLayerWeight_get_time, Script_SetAnimLayerWeight_set_time_hook = Script_SetAnimLayerWeight_set_time));
		}
	}
}
