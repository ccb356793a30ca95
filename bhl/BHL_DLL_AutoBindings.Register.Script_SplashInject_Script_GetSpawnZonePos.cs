// Generated from BHL_DLL_AutoBindings.Script_SplashInject_Script_GetSpawnZonePos.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart6(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_SplashInject", rp = dnl));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), rq = dnm, rr = dnn));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), rs = dno, rt = dnp));
			klass.define(new FieldSymbol("radius", globs.type("float"), ru = dnq, rv = dnr));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), rw = dns, null));
			klass.define(new FieldSymbol("check_mass", globs.type("int"), ry = dnu, rz = dnv));
			klass = globs.define(new ClassBindSymbol("Script_ScriptArea", sa = dnw));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), sb = dnx, sc = dny));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), sd = dnz, se = doa));
			klass.define(new FieldSymbol("radius", globs.type("float"), sf = dob, sg = doc));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), sh = dod, null));
			klass.define(new FieldSymbol("ttl", globs.type("float"), sj = dof, sk = dog));
			klass.define(new FieldSymbol("stop_on_leave", globs.type("int"), sl = doh, sm = doi));
			klass.define(new FieldSymbol("stop_on_deinit", globs.type("int"), sn = doj, so = dok));
			klass = globs.define(new ClassBindSymbol("Script_StartScript", sp = dol));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), sq = dom, sr = don));
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), ss = doo, null));
			klass.define(new FieldSymbol("id", globs.type("int"), su = doq, sv = dor));
			klass.define(new FieldSymbol("force_update", globs.type("int"), sw = dos, sx = dot));
			klass = globs.define(new ClassBindSymbol("Script_ScriptIsRunning", sy = dou));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), sz = dov, ta = dow));
			klass.define(new FieldSymbol("id", globs.type("int"), tb = dox, tc = doy));
			klass = globs.define(new ClassBindSymbol("Script_StopScript", td = doz));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), te = dpa, tf = dpb));
			klass.define(new FieldSymbol("id", globs.type("int"), tg = dpc, th = dpd));
			klass = globs.define(new ClassBindSymbol("Script_StopScriptInAllUnits", ti = dpe));
			klass.define(new FieldSymbol("id", globs.type("int"), tj = dpf, tk = dpg));
			klass = globs.define(new ClassBindSymbol("Script_GetAliveUnitByScript", tl = dph));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), tm = dpi, tn = dpj));
			klass.define(new FieldSymbol("script_id", globs.type("int"), tp = dpk, tq = dpl));
			klass.define(new FieldSymbol("script_must_be_running", globs.type("int"), tr = dpm, ts = dpn));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), tt = dpo, tu = dpp));
			klass.define(new FieldSymbol("radius", globs.type("float"), tv = dpq, tw = dpr));
			klass = globs.define(new ClassBindSymbol("Script_Override", tx = dps));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ty = dpt, tz = dpu));
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), ua = dpv, null));
			klass.define(new FieldSymbol("force_update", globs.type("int"), uc = dpx, ud = dpy));
			klass = globs.define(new ClassBindSymbol("Script_OverrideFinish", ue = dpz));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), uf = dqa, ug = dqb));
			klass = globs.define(new ClassBindSymbol("Script_CheckEnoughDamagedUnits", uh = dqc));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), ui = dqd, uj = dqe));
			klass.define(new FieldSymbol("amount", globs.type("int"), uk = dqf, ul = dqg));
			klass.define(new FieldSymbol("hp_percent", globs.type("float"), um = dqh, un = dqi));
			klass = globs.define(new ClassBindSymbol("Script_GetAveragedDamagedUnitsPos", uo = dqj));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), up = dqk, uq = dql));
			klass.define(new FieldSymbol("hp_percent", globs.type("float"), ur = dqm, us = dqn));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ut = dqo, uu = dqp));
			klass = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsAttackAveragePos", uv = dqq));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), uw = dqr, ux = dqs));
			klass.define(new FieldSymbol("radius", globs.type("float"), uy = dqt, uz = dqu));
			klass = globs.define(new ClassBindSymbol("Script_GetSpawnZonePos", va = dqv));
			klass.define(new FieldSymbol("zone", globs.type("EnumSpawnZone"), vb = game_Script_GetSpawnZonePos_get_zone, vc = game_Script_GetSpawnZonePos_set_zone));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), vd = game_Script_GetSpawnZonePos_get_var, ve = game_Script_GetSpawnZonePos_set_var));
		}
	}
}
