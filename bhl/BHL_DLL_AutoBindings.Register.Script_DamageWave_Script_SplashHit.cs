// Generated from BHL_DLL_AutoBindings.Script_DamageWave_Script_SplashHit.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart5(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_DamageWave", mm = dil));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), mn = dim, mo = din));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), mp = dio, mq = dip));
			klass.define(new FieldSymbol("damage", globs.type("ConfRange"), mr = diq, mt = dis));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), mu = dit, mv = diu));
			klass.define(new FieldSymbol("origin", globs.type("ConfPosition"), mw = div, mx = diw));
			klass.define(new FieldSymbol("target", globs.type("ConfPosition"), my = dix, mz = diy));
			klass.define(new FieldSymbol("sector", globs.type("float"), na = diz, nb = dja));
			klass.define(new FieldSymbol("min_radius", globs.type("float"), nc = djb, nd = djc));
			klass.define(new FieldSymbol("min_sector", globs.type("float"), ne = djd, nf = dje));
			klass.define(new FieldSymbol("move_speed", globs.type("float"), ng = djf, nh = djg));
			klass.define(new FieldSymbol("stay_time", globs.type("float"), ni = djh, nj = dji));
			klass.define(new FieldSymbol("rays", globs.type("int"), nk = djj, nl = djk));
			klass.define(new FieldSymbol("front_width", globs.type("float"), nm = djl, nn = djm));
			klass.define(new FieldSymbol("rays_manual", globs.type("int"), no = djn, np = djo));
			klass.define(new FieldSymbol("rays_ttl", globs.type("float"), nq = djp, nr = djq));
			klass.define(new FieldSymbol("rays_sector_offset", globs.type("float"), ns = djr, nt = djs));
			klass.define(new FieldSymbol("silent", globs.type("int"), nu = djt, nv = dju));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), nw = djv, nx = djw));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), ny = djx, nz = djy));
			klass.define(new FieldSymbol("prefab_ray", globs.type("string"), oa = djz, ob = dka));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), oc = dkb, od = dkc));
			klass.define(new FieldSymbol("hit_script", globs.type("ConfScript"), oe = dkd, null));
			klass.define(new FieldSymbol("make_attack", globs.type("int"), og = dkf, oh = dkg));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), oi = dkh, oj = dki));
			klass = globs.define(new ClassBindSymbol("Script_CheckCooldown", ok = dkj));
			klass.define(new FieldSymbol("cooldown", globs.type("float"), ol = dkk, om = dkl));
			klass = globs.define(new ClassBindSymbol("Script_FireCircleCheck", oo = dkm));
			klass.define(new FieldSymbol("cooldown", globs.type("float"), oq = dkn, os = dko));
			klass.define(new FieldSymbol("chance", globs.type("float"), ot = dkp, ou = dkq));
			klass.define(new FieldSymbol("min_distance", globs.type("float"), ov = dkr, ow = dks));
			klass = globs.define(new ClassBindSymbol("Script_KeepSplashHit", ox = dkt));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), oy = dku, oz = dkv));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), pa = dkw, pb = dkx));
			klass.define(new FieldSymbol("use_attack", globs.type("int"), pc = dky, pd = dkz));
			klass.define(new FieldSymbol("damage", globs.type("ConfRange"), pe = dla, pf = dlb));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), pg = dlc, ph = dld));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), pi = dle, pj = dlf));
			klass.define(new FieldSymbol("radius", globs.type("float"), pk = dlg, pl = dlh));
			klass.define(new FieldSymbol("width", globs.type("float"), pm = dli, pn = dlj));
			klass.define(new FieldSymbol("sector", globs.type("float"), po = dlk, pp = dll));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), pq = dlm, pr = dln));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), ps = dlo, pt = dlp));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), pu = dlq, null));
			klass.define(new FieldSymbol("inject_force", globs.type("int"), pw = dls, px = dlt));
			klass.define(new FieldSymbol("silent", globs.type("int"), py = dlu, pz = dlv));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), qa = dlw, qb = dlx));
			klass.define(new FieldSymbol("hits_counter_var", globs.type("ConfVarName"), qc = dly, qd = dlz));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), qe = dma, qf = dmb));
			klass = globs.define(new ClassBindSymbol("Script_SplashHit", qg = dmc));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), qh = dmd, qi = dme));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), qj = dmf, qk = dmg));
			klass.define(new FieldSymbol("use_attack", globs.type("int"), ql = dmh, qm = dmi));
			klass.define(new FieldSymbol("damage", globs.type("ConfRange"), qn = dmj, qo = dmk));
			klass.define(new FieldSymbol("multiply_damage", globs.type("float"), qp = dml, qq = dmm));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), qr = dmn, qs = dmo));
			klass.define(new FieldSymbol("radius", globs.type("float"), qt = dmp, qu = dmq));
			klass.define(new FieldSymbol("width", globs.type("float"), qv = dmr, qw = dms));
			klass.define(new FieldSymbol("sector", globs.type("float"), qx = dmt, qy = dmu));
			klass.define(new FieldSymbol("prefab_hit", globs.type("string"), qz = dmv, ra = dmw));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), rb = dmx, rc = dmy));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), rd = dmz, null));
			klass.define(new FieldSymbol("inject_force", globs.type("int"), rf = dnb, rg = dnc));
			klass.define(new FieldSymbol("silent", globs.type("int"), rh = dnd, ri = dne));
			klass.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), rj = dnf, rk = dng));
			klass.define(new FieldSymbol("hits_counter_var", globs.type("ConfVarName"), rl = dnh, rm = dni));
			klass.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), rn = dnj, ro = dnk));
		}
	}
}
