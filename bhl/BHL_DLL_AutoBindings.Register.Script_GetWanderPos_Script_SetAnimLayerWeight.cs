// Generated from BHL_DLL_AutoBindings.Script_GetWanderPos_Script_SetAnimLayerWeight.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart7(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_GetWanderPos", vf = game_Script_GetWanderPos_ctor));
			klass.define(new FieldSymbol("center", globs.type("ConfPosition"), vg = game_Script_GetWanderPos_get_center, vh = game_Script_GetWanderPos_set_center));
			klass.define(new FieldSymbol("radius", globs.type("float"), vi = game_Script_GetWanderPos_get_radius, vj = game_Script_GetWanderPos_set_radius));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), vk = game_Script_GetWanderPos_get_var, vl = game_Script_GetWanderPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetAveragedUnitsPos", vm = game_Script_GetAveragedUnitsPos_ctor));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), vn = game_Script_GetAveragedUnitsPos_get_matcher, vo = game_Script_GetAveragedUnitsPos_set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), vp = game_Script_GetAveragedUnitsPos_get_var, vq = game_Script_GetAveragedUnitsPos_set_var));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), vr = game_Script_GetAveragedUnitsPos_get_pos, vs = game_Script_GetAveragedUnitsPos_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), vt = game_Script_GetAveragedUnitsPos_get_radius, vu = game_Script_GetAveragedUnitsPos_set_radius));
			klass.define(new FieldSymbol("only_in_screen_targets", globs.type("int"), vv = game_Script_GetAveragedUnitsPos_get_only_in_screen_targets, vw = game_Script_GetAveragedUnitsPos_set_only_in_screen_targets));
			klass = globs.define(new ClassBindSymbol("Script_ProjectileWeaponCast", vx = game_Script_ProjectileWeaponCast_ctor));
			klass.define(new FieldSymbol("projectile", globs.type("int"), vy = game_Script_ProjectileWeaponCast_get_projectile, vz = game_Script_ProjectileWeaponCast_set_projectile));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), wa = game_Script_ProjectileWeaponCast_get_sfx, wb = game_Script_ProjectileWeaponCast_set_sfx));
			klass.define(new FieldSymbol("from_slot", globs.type("EnumEquipmentSlot"), wc = game_Script_ProjectileWeaponCast_get_from_slot, wd = game_Script_ProjectileWeaponCast_set_from_slot));
			klass.define(new FieldSymbol("from_bone", globs.type("string"), we = game_Script_ProjectileWeaponCast_get_from_bone, wf = game_Script_ProjectileWeaponCast_set_from_bone));
			klass = globs.define(new ClassBindSymbol("Script_ProjectileFire", wg = game_Script_ProjectileFire_ctor));
			klass.define(new FieldSymbol("projectile", globs.type("int"), wh = game_Script_ProjectileFire_get_projectile, wi = game_Script_ProjectileFire_set_projectile));
			klass.define(new FieldSymbol("prefab", globs.type("string"), wj = game_Script_ProjectileFire_get_prefab, wk = game_Script_ProjectileFire_set_prefab));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), wl = game_Script_ProjectileFire_get_prefab_hit, wm = game_Script_ProjectileFire_set_prefab_hit));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), wn = game_Script_ProjectileFire_get_target, wo = game_Script_ProjectileFire_set_target));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), wp = game_Script_ProjectileFire_get_party, wq = game_Script_ProjectileFire_set_party));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), wr = game_Script_ProjectileFire_get_pos, ws = game_Script_ProjectileFire_set_pos));
			klass.define(new FieldSymbol("damage_units", globs.type("int"), wt = game_Script_ProjectileFire_get_damage_units, wu = game_Script_ProjectileFire_set_damage_units));
			klass.define(new FieldSymbol("collide_mode", globs.type("EnumProjectileCollideMode"), wv = game_Script_ProjectileFire_get_collide_mode, ww = game_Script_ProjectileFire_set_collide_mode));
			klass.define(new FieldSymbol("auto_lookat", globs.type("int"), wx = game_Script_ProjectileFire_get_auto_lookat, wy = game_Script_ProjectileFire_set_auto_lookat));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), wz = game_Script_ProjectileFire_get_knock_down, xa = game_Script_ProjectileFire_set_knock_down));
			klass.define(new FieldSymbol("from_slot", globs.type("EnumEquipmentSlot"), xb = game_Script_ProjectileFire_get_from_slot, xc = game_Script_ProjectileFire_set_from_slot));
			klass.define(new FieldSymbol("from_bone", globs.type("string"), xd = game_Script_ProjectileFire_get_from_bone, xe = game_Script_ProjectileFire_set_from_bone));
			klass.define(new FieldSymbol("from_pos", globs.type("ConfPosition"), xf = game_Script_ProjectileFire_get_from_pos, xg = game_Script_ProjectileFire_set_from_pos));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), xh = game_Script_ProjectileFire_get_sfx, xi = game_Script_ProjectileFire_set_sfx));
			klass.define(new FieldSymbol("speed", globs.type("float"), xj = game_Script_ProjectileFire_get_speed, xk = game_Script_ProjectileFire_set_speed));
			klass.define(new FieldSymbol("hit_script", globs.type("ConfScript"), xl = game_Script_ProjectileFire_hit_script, null));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), xn = game_Script_ProjectileFire_get_multiply_damage, xo = game_Script_ProjectileFire_set_multiply_damage));
			klass.define(new FieldSymbol("fixed_damage", globs.type("ConfRange"), xp = game_Script_ProjectileFire_get_fixed_damage, xq = game_Script_ProjectileFire_set_fixed_damage));
			klass.define(new FieldSymbol("anim_trigger", globs.type("string"), xr = game_Script_ProjectileFire_get_anim_trigger, xs = game_Script_ProjectileFire_set_anim_trigger));
			klass.define(new FieldSymbol("pierce", globs.type("int"), xt = game_Script_ProjectileFire_get_pierce, xu = game_Script_ProjectileFire_set_pierce));
			klass.define(new FieldSymbol("weapon", globs.type("int"), xv = game_Script_ProjectileFire_get_weapon, xw = game_Script_ProjectileFire_set_weapon));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), xx = game_Script_ProjectileFire_get_crit_chance, xy = game_Script_ProjectileFire_set_crit_chance));
			klass = globs.define(new ClassBindSymbol("Script_EnableAmbientSound", xz = game_Script_EnableAmbientSound_ctor));
			klass.define(new FieldSymbol("enable", globs.type("int"), ya = game_Script_EnableAmbientSound_get_enable, yb = game_Script_EnableAmbientSound_set_enable));
			klass = globs.define(new ClassBindSymbol("Script_SoundPlay", yc = game_Script_SoundPlay_ctor));
			klass.define(new FieldSymbol("source", globs.type("EnumClipSource"), yd = game_Script_SoundPlay_get_source, ye = game_Script_SoundPlay_set_source));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), yf = game_Script_SoundPlay_get_pos, yg = game_Script_SoundPlay_set_pos));
			klass.define(new FieldSymbol("sound", globs.type("ConfSound"), yh = game_Script_SoundPlay_get_sound, yi = game_Script_SoundPlay_set_sound));
			klass.define(new FieldSymbol("loop", globs.type("int"), yj = game_Script_SoundPlay_get_loop, yk = game_Script_SoundPlay_set_loop));
			klass = globs.define(new ClassBindSymbol("Script_SoundStop", yl = game_Script_SoundStop_ctor));
			klass.define(new FieldSymbol("source", globs.type("EnumClipSource"), ym = game_Script_SoundStop_get_source, yn = game_Script_SoundStop_set_source));
			klass.define(new FieldSymbol("sound", globs.type("ConfSound"), yo = game_Script_SoundStop_get_sound, yp = game_Script_SoundStop_set_sound));
			klass = globs.define(new ClassBindSymbol("Script_MusicPlay", yq = game_Script_MusicPlay_ctor));
			klass.define(new FieldSymbol("clip", globs.type("string"), yr = game_Script_MusicPlay_get_clip, ys = game_Script_MusicPlay_set_clip));
			klass = globs.define(new ClassBindSymbol("Script_PlayAnim", yt = game_Script_PlayAnim_ctor));
			klass.define(new FieldSymbol("action", globs.type("string"), yu = game_Script_PlayAnim_get_action, yv = game_Script_PlayAnim_set_action));
			klass.define(new FieldSymbol("mode", globs.type("EnumAnimMode"), yw = game_Script_PlayAnim_get_mode, yx = game_Script_PlayAnim_set_mode));
			klass.define(new FieldSymbol("trigger", globs.type("string"), yy = game_Script_PlayAnim_get_trigger, yz = game_Script_PlayAnim_set_trigger));
			klass = globs.define(new ClassBindSymbol("Script_CancelAnim", za = game_Script_CancelAnim_ctor));
			klass.define(new FieldSymbol("wait", globs.type("int"), zb = game_Script_CancelAnim_get_wait, zc = game_Script_CancelAnim_set_wait));
			klass = globs.define(new ClassBindSymbol("Script_SetAnimLayerWeight", zd = game_Script_SetAnimLayerWeight_ctor));
			klass.define(new FieldSymbol("layer", globs.type("string"), ze = game_Script_SetAnimLayerWeight_get_layer, zf = game_Script_SetAnimLayerWeight_set_layer));
			klass.define(new FieldSymbol("weight", globs.type("float"), zg = game_Script_SetAnimLayerWeight_get_weight, zh = game_Script_SetAnimLayerWeight_set_weight));
			klass.define(new FieldSymbol("time", globs.type("float"), zi = game_Script_SetAnimLayerWeight_get_time, zj = Script_SetAnimLayerWeight_set_time));
		}
	}
}
