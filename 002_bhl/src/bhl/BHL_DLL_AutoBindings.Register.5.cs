// Generated from BHL_DLL_AutoBindings.5.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart5(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_DamageWave", mm = dil));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), mn = dim, mo = din));
			cl.define(new FieldSymbol("hit_type", globs.type("EnumHit"), mp = dio, mq = dip));
			cl.define(new FieldSymbol("damage", globs.type("ConfRange"), mr = diq, mt = dis));
			cl.define(new FieldSymbol("multiply_damage", globs.type("float"), mu = dit, mv = diu));
			cl.define(new FieldSymbol("origin", globs.type("ConfPosition"), mw = div, mx = diw));
			cl.define(new FieldSymbol("target", globs.type("ConfPosition"), my = dix, mz = diy));
			cl.define(new FieldSymbol("sector", globs.type("float"), na = diz, nb = dja));
			cl.define(new FieldSymbol("min_radius", globs.type("float"), nc = djb, nd = djc));
			cl.define(new FieldSymbol("min_sector", globs.type("float"), ne = djd, nf = dje));
			cl.define(new FieldSymbol("move_speed", globs.type("float"), ng = djf, nh = djg));
			cl.define(new FieldSymbol("stay_time", globs.type("float"), ni = djh, nj = dji));
			cl.define(new FieldSymbol("rays", globs.type("int"), nk = djj, nl = djk));
			cl.define(new FieldSymbol("front_width", globs.type("float"), nm = djl, nn = djm));
			cl.define(new FieldSymbol("rays_manual", globs.type("int"), no = djn, np = djo));
			cl.define(new FieldSymbol("rays_ttl", globs.type("float"), nq = djp, nr = djq));
			cl.define(new FieldSymbol("rays_sector_offset", globs.type("float"), ns = djr, nt = djs));
			cl.define(new FieldSymbol("silent", globs.type("int"), nu = djt, nv = dju));
			cl.define(new FieldSymbol("knock_down", globs.type("int"), nw = djv, nx = djw));
			cl.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), ny = djx, nz = djy));
			cl.define(new FieldSymbol("prefab_ray", globs.type("string"), oa = djz, ob = dka));
			cl.define(new FieldSymbol("prefab_hit", globs.type("string"), oc = dkb, od = dkc));
			cl.define(new FieldSymbol("hit_script", globs.type("ConfScript"), oe = dkd, null));
			cl.define(new FieldSymbol("make_attack", globs.type("int"), og = dkf, oh = dkg));
			cl.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), oi = dkh, oj = dki));
			cl = globs.define(new ClassBindSymbol("Script_CheckCooldown", ok = dkj));
			cl.define(new FieldSymbol("cooldown", globs.type("float"), ol = dkk, om = dkl));
			cl = globs.define(new ClassBindSymbol("Script_FireCircleCheck", oo = dkm));
			cl.define(new FieldSymbol("cooldown", globs.type("float"), oq = dkn, os = dko));
			cl.define(new FieldSymbol("chance", globs.type("float"), ot = dkp, ou = dkq));
			cl.define(new FieldSymbol("min_distance", globs.type("float"), ov = dkr, ow = dks));
			cl = globs.define(new ClassBindSymbol("Script_KeepSplashHit", ox = dkt));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), oy = dku, oz = dkv));
			cl.define(new FieldSymbol("hit_type", globs.type("EnumHit"), pa = dkw, pb = dkx));
			cl.define(new FieldSymbol("use_attack", globs.type("int"), pc = dky, pd = dkz));
			cl.define(new FieldSymbol("damage", globs.type("ConfRange"), pe = dla, pf = dlb));
			cl.define(new FieldSymbol("multiply_damage", globs.type("float"), pg = dlc, ph = dld));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), pi = dle, pj = dlf));
			cl.define(new FieldSymbol("radius", globs.type("float"), pk = dlg, pl = dlh));
			cl.define(new FieldSymbol("width", globs.type("float"), pm = dli, pn = dlj));
			cl.define(new FieldSymbol("sector", globs.type("float"), po = dlk, pp = dll));
			cl.define(new FieldSymbol("prefab_hit", globs.type("string"), pq = dlm, pr = dln));
			cl.define(new FieldSymbol("knock_down", globs.type("int"), ps = dlo, pt = dlp));
			cl.define(new FieldSymbol("inject_script", globs.type("ConfScript"), pu = dlq, null));
			cl.define(new FieldSymbol("inject_force", globs.type("int"), pw = dls, px = dlt));
			cl.define(new FieldSymbol("silent", globs.type("int"), py = dlu, pz = dlv));
			cl.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), qa = dlw, qb = dlx));
			cl.define(new FieldSymbol("hits_counter_var", globs.type("ConfVarName"), qc = dly, qd = dlz));
			cl.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), qe = dma, qf = dmb));
			cl = globs.define(new ClassBindSymbol("Script_SplashHit", qg = dmc));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), qh = dmd, qi = dme));
			cl.define(new FieldSymbol("hit_type", globs.type("EnumHit"), qj = dmf, qk = dmg));
			cl.define(new FieldSymbol("use_attack", globs.type("int"), ql = dmh, qm = dmi));
			cl.define(new FieldSymbol("damage", globs.type("ConfRange"), qn = dmj, qo = dmk));
			cl.define(new FieldSymbol("multiply_damage", globs.type("float"), qp = dml, qq = dmm));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), qr = dmn, qs = dmo));
			cl.define(new FieldSymbol("radius", globs.type("float"), qt = dmp, qu = dmq));
			cl.define(new FieldSymbol("width", globs.type("float"), qv = dmr, qw = dms));
			cl.define(new FieldSymbol("sector", globs.type("float"), qx = dmt, qy = dmu));
			cl.define(new FieldSymbol("prefab_hit", globs.type("string"), qz = dmv, ra = dmw));
			cl.define(new FieldSymbol("knock_down", globs.type("int"), rb = dmx, rc = dmy));
			cl.define(new FieldSymbol("inject_script", globs.type("ConfScript"), rd = dmz, null));
			cl.define(new FieldSymbol("inject_force", globs.type("int"), rf = dnb, rg = dnc));
			cl.define(new FieldSymbol("silent", globs.type("int"), rh = dnd, ri = dne));
			cl.define(new FieldSymbol("sfx", globs.type("ConfAttackSoundFX"), rj = dnf, rk = dng));
			cl.define(new FieldSymbol("hits_counter_var", globs.type("ConfVarName"), rl = dnh, rm = dni));
			cl.define(new FieldSymbol("crit_chance", globs.type("EnumCritChance"), rn = dnj, ro = dnk));
		}
	}
}
