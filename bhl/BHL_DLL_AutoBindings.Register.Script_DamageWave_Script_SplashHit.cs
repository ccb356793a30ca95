// Generated from BHL_DLL_AutoBindings.Script_DamageWave_Script_SplashHit.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart5(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_DamageWave", mm = Script_DamageWave_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), mn = Script_DamageWave_get_matcher, mo = Script_DamageWave_set_matcher));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), mp = Script_DamageWave_get_hit_type, mq = Script_DamageWave_set_hit_type));
			klass.define(new FieldSymbol("damage", globs.type("ConfRange"), mr = Script_DamageWave_get_damage, mt = Script_DamageWave_set_damage));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), mu = Script_DamageWave_get_multiply_damage, mv = Script_DamageWave_set_multiply_damage));
			klass.define(new FieldSymbol("origin", globs.type("ConfPosition"), mw = Script_DamageWave_get_origin, mx = Script_DamageWave_set_origin));
			klass.define(new FieldSymbol("target", globs.type("ConfPosition"), my = Script_DamageWave_get_target, mz = Script_DamageWave_set_target));
			klass.define(new FieldSymbol("sector", globs.type("float"), na = Script_DamageWave_get_sector, nb = Script_DamageWave_set_sector));
			klass.define(new FieldSymbol("min_radius", globs.type("float"), nc = Script_DamageWave_get_min_radius, nd = Script_DamageWave_set_min_radius));
			klass.define(new FieldSymbol("min_sector", globs.type("float"), ne = Script_DamageWave_get_min_sector, nf = Script_DamageWave_set_min_sector));
			klass.define(new FieldSymbol("move_speed", globs.type("float"), ng = Script_DamageWave_get_move_speed, nh = Script_DamageWave_set_move_speed));
			klass.define(new FieldSymbol("stay_time", globs.type("float"), ni = Script_DamageWave_get_stay_time, nj = Script_DamageWave_set_stay_time));
			klass.define(new FieldSymbol("rays", globs.type("int"), nk = Script_DamageWave_get_rays, nl = Script_DamageWave_set_rays));
			klass.define(new FieldSymbol("front_width", globs.type("float"), nm = Script_DamageWave_get_front_width, nn = Script_DamageWave_set_front_width));
			klass.define(new FieldSymbol("rays_manual", globs.type("int"), no = Script_DamageWave_get_rays_manual, np = Script_DamageWave_set_rays_manual));
			klass.define(new FieldSymbol("rays_ttl", globs.type("float"), nq = Script_DamageWave_get_rays_ttl, nr = Script_DamageWave_set_rays_ttl));
			klass.define(new FieldSymbol("rays_sector_offset", globs.type("float"), ns = Script_DamageWave_get_rays_sector_offset, nt = Script_DamageWave_set_rays_sector_offset));
			klass.define(new FieldSymbol("silent", globs.type("int"), nu = Script_DamageWave_get_silent, nv = Script_DamageWave_set_silent));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), nw = Script_DamageWave_get_knock_down, nx = Script_DamageWave_set_knock_down));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), ny = Script_DamageWave_get_sfx, nz = Script_DamageWave_set_sfx));
			klass.define(new FieldSymbol("prefab_ray", globs.type("string"), oa = Script_DamageWave_get_prefab_ray, ob = Script_DamageWave_set_prefab_ray));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), oc = Script_DamageWave_get_prefab_hit, od = Script_DamageWave_set_prefab_hit));
			klass.define(new FieldSymbol("hit_script", globs.type("ConfScript"), oe = Script_DamageWave_get_hit_script, null));
			klass.define(new FieldSymbol("make_attack", globs.type("int"), og = Script_DamageWave_get_make_attack, oh = Script_DamageWave_set_make_attack));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), oi = Script_DamageWave_get_crit_chance, oj = Script_DamageWave_set_crit_chance));
			klass = globs.define(new ClassBindSymbol("Script_CheckCooldown", ok = Script_CheckCooldown_New));
			klass.define(new FieldSymbol("cooldown", globs.type("float"), ol = Script_CheckCooldown_get_cooldown, om = Script_CheckCooldown_set_cooldown));
			klass = globs.define(new ClassBindSymbol("Script_FireCircleCheck", oo = Script_FireCircleCheck_New));
			klass.define(new FieldSymbol("cooldown", globs.type("float"), oq = Script_FireCircleCheck_get_cooldown, os = Script_FireCircleCheck_set_cooldown));
			klass.define(new FieldSymbol("chance", globs.type("float"), ot = Script_FireCircleCheck_get_chance, ou = Script_FireCircleCheck_set_chance));
			klass.define(new FieldSymbol("min_distance", globs.type("float"), ov = Script_FireCircleCheck_get_min_distance, ow = Script_FireCircleCheck_set_min_distance));
			klass = globs.define(new ClassBindSymbol("Script_KeepSplashHit", ox = Script_KeepSplashHit_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), oy = Script_KeepSplashHit_get_matcher, oz = Script_KeepSplashHit_set_matcher));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), pa = Script_KeepSplashHit_get_hit_type, pb = Script_KeepSplashHit_set_hit_type));
			klass.define(new FieldSymbol("use_attack", globs.type("int"), pc = Script_KeepSplashHit_get_use_attack, pd = Script_KeepSplashHit_set_use_attack));
			klass.define(new FieldSymbol("damage", globs.type("ConfRange"), pe = Script_KeepSplashHit_get_damage, pf = Script_KeepSplashHit_set_damage));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), pg = Script_KeepSplashHit_get_multiply_damage, ph = Script_KeepSplashHit_set_multiply_damage));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), pi = Script_KeepSplashHit_get_pos, pj = Script_KeepSplashHit_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), pk = Script_KeepSplashHit_get_radius, pl = Script_KeepSplashHit_set_radius));
			klass.define(new FieldSymbol("width", globs.type("float"), pm = Script_KeepSplashHit_get_width, pn = Script_KeepSplashHit_set_width));
			klass.define(new FieldSymbol("sector", globs.type("float"), po = Script_KeepSplashHit_get_sector, pp = Script_KeepSplashHit_set_sector));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), pq = Script_KeepSplashHit_get_prefab_hit, pr = Script_KeepSplashHit_set_prefab_hit));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), ps = Script_KeepSplashHit_get_knock_down, pt = Script_KeepSplashHit_set_knock_down));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), pu = Script_KeepSplashHit_get_inject_script, null));
			klass.define(new FieldSymbol("inject_force", globs.type("int"), pw = Script_KeepSplashHit_get_inject_force, px = Script_KeepSplashHit_set_inject_force));
			klass.define(new FieldSymbol("silent", globs.type("int"), py = Script_KeepSplashHit_get_silent, pz = Script_KeepSplashHit_set_silent));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), qa = Script_KeepSplashHit_get_sfx, qb = Script_KeepSplashHit_set_sfx));
			klass.define(new FieldSymbol("hits_counter_var", globs.type("ConfVarName"), qc = Script_KeepSplashHit_get_hits_counter_var, qd = Script_KeepSplashHit_set_hits_counter_var));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), qe = Script_KeepSplashHit_get_crit_chance, qf = Script_KeepSplashHit_set_crit_chance));
			klass = globs.define(new ClassBindSymbol("Script_SplashHit", qg = Script_SplashHit_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), qh = Script_SplashHit_get_matcher, qi = Script_SplashHit_set_matcher));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), qj = Script_SplashHit_get_hit_type, qk = Script_SplashHit_set_hit_type));
			klass.define(new FieldSymbol("use_attack", globs.type("int"), ql = Script_SplashHit_get_use_attack, qm = Script_SplashHit_set_use_attack));
			klass.define(new FieldSymbol("damage", globs.type("ConfRange"), qn = Script_SplashHit_get_damage, qo = Script_SplashHit_set_damage));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), qp = Script_SplashHit_get_multiply_damage, qq = Script_SplashHit_set_multiply_damage));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), qr = Script_SplashHit_get_pos, qs = Script_SplashHit_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), qt = Script_SplashHit_get_radius, qu = Script_SplashHit_set_radius));
			klass.define(new FieldSymbol("width", globs.type("float"), qv = Script_SplashHit_get_width, qw = Script_SplashHit_set_width));
			klass.define(new FieldSymbol("sector", globs.type("float"), qx = Script_SplashHit_get_sector, qy = Script_SplashHit_set_sector));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), qz = Script_SplashHit_get_prefab_hit, ra = Script_SplashHit_set_prefab_hit));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), rb = Script_SplashHit_get_knock_down, rc = Script_SplashHit_set_knock_down));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), rd = Script_SplashHit_get_inject_script, null));
			klass.define(new FieldSymbol("inject_force", globs.type("int"), rf = Script_SplashHit_get_inject_force, rg = Script_SplashHit_set_inject_force));
			klass.define(new FieldSymbol("silent", globs.type("int"), rh = Script_SplashHit_get_silent, ri = Script_SplashHit_set_silent));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), rj = Script_SplashHit_get_sfx, rk = Script_SplashHit_set_sfx));
			klass.define(new FieldSymbol("hits_counter_var", globs.type("ConfVarName"), rl = Script_SplashHit_get_hits_counter_var, rm = Script_SplashHit_set_hits_counter_var));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), rn = Script_SplashHit_get_crit_chance, ro = Script_SplashHit_set_crit_chance));
		}
	}
}
