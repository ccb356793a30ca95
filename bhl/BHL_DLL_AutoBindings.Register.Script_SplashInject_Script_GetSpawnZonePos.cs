// Generated from BHL_DLL_AutoBindings.Script_SplashInject_Script_GetSpawnZonePos.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart6(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_SplashInject", rp = Script_SplashInject_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), rq = Script_SplashInject_get_matcher, rr = Script_SplashInject_set_matcher));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), rs = Script_SplashInject_get_pos, rt = Script_SplashInject_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), ru = Script_SplashInject_get_radius, rv = Script_SplashInject_set_radius));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), rw = Script_SplashInject_get_inject_script, null));
			klass.define(new FieldSymbol("check_mass", globs.type("int"), ry = Script_SplashInject_get_check_mass, rz = Script_SplashInject_set_check_mass));
			klass = globs.define(new ClassBindSymbol("Script_ScriptArea", sa = Script_ScriptArea_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), sb = Script_ScriptArea_get_matcher, sc = Script_ScriptArea_set_matcher));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), sd = Script_ScriptArea_get_pos, se = Script_ScriptArea_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), sf = Script_ScriptArea_get_radius, sg = Script_ScriptArea_set_radius));
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), sh = Script_ScriptArea_get_inject_script, null));
			klass.define(new FieldSymbol("ttl", globs.type("float"), sj = Script_ScriptArea_get_ttl, sk = Script_ScriptArea_set_ttl));
			klass.define(new FieldSymbol("stop_on_leave", globs.type("int"), sl = Script_ScriptArea_get_stop_on_leave, sm = Script_ScriptArea_set_stop_on_leave));
			klass.define(new FieldSymbol("stop_on_deinit", globs.type("int"), sn = Script_ScriptArea_get_stop_on_deinit, so = Script_ScriptArea_set_stop_on_deinit));
			klass = globs.define(new ClassBindSymbol("Script_StartScript", sp = Script_StartScript_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), sq = Script_StartScript_get_target, sr = Script_StartScript_set_target));
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), ss = Script_StartScript_get_script, null));
			klass.define(new FieldSymbol("id", globs.type("int"), su = Script_StartScript_get_id, sv = Script_StartScript_set_id));
			klass.define(new FieldSymbol("force_update", globs.type("int"), sw = Script_StartScript_get_force_update, sx = Script_StartScript_set_force_update));
			klass = globs.define(new ClassBindSymbol("Script_ScriptIsRunning", sy = Script_ScriptIsRunning_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), sz = Script_ScriptIsRunning_get_target, ta = Script_ScriptIsRunning_set_target));
			klass.define(new FieldSymbol("id", globs.type("int"), tb = Script_ScriptIsRunning_get_id, tc = Script_ScriptIsRunning_set_id));
			klass = globs.define(new ClassBindSymbol("Script_StopScript", td = Script_StopScript_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), te = Script_StopScript_get_target, tf = Script_StopScript_set_target));
			klass.define(new FieldSymbol("id", globs.type("int"), tg = Script_StopScript_get_id, th = Script_StopScript_set_id));
			klass = globs.define(new ClassBindSymbol("Script_StopScriptInAllUnits", ti = Script_StopScriptInAllUnits_New));
			klass.define(new FieldSymbol("id", globs.type("int"), tj = Script_StopScriptInAllUnits_get_id, tk = Script_StopScriptInAllUnits_set_id));
			klass = globs.define(new ClassBindSymbol("Script_GetAliveUnitByScript", tl = Script_GetAliveUnitByScript_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), tm = Script_GetAliveUnitByScript_get_matcher, tn = Script_GetAliveUnitByScript_set_matcher));
			klass.define(new FieldSymbol("script_id", globs.type("int"), tp = Script_GetAliveUnitByScript_get_script_id, tq = Script_GetAliveUnitByScript_set_script_id));
			klass.define(new FieldSymbol("script_must_be_running", globs.type("int"), tr = Script_GetAliveUnitByScript_get_script_must_be_running, ts = Script_GetAliveUnitByScript_set_script_must_be_running));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), tt = Script_GetAliveUnitByScript_get_var, tu = Script_GetAliveUnitByScript_set_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), tv = Script_GetAliveUnitByScript_get_radius, tw = Script_GetAliveUnitByScript_set_radius));
			klass = globs.define(new ClassBindSymbol("Script_Override", tx = Script_Override_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), ty = Script_Override_get_target, tz = Script_Override_set_target));
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), ua = Script_Override_get_script, null));
			klass.define(new FieldSymbol("force_update", globs.type("int"), uc = Script_Override_get_force_update, ud = Script_Override_set_force_update));
			klass = globs.define(new ClassBindSymbol("Script_OverrideFinish", ue = Script_OverrideFinish_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), uf = Script_OverrideFinish_get_target, ug = Script_OverrideFinish_set_target));
			klass = globs.define(new ClassBindSymbol("Script_CheckEnoughDamagedUnits", uh = Script_CheckEnoughDamagedUnits_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), ui = Script_CheckEnoughDamagedUnits_get_matcher, uj = Script_CheckEnoughDamagedUnits_set_matcher));
			klass.define(new FieldSymbol("amount", globs.type("int"), uk = Script_CheckEnoughDamagedUnits_get_amount, ul = Script_CheckEnoughDamagedUnits_set_amount));
			klass.define(new FieldSymbol("hp_percent", globs.type("float"), um = Script_CheckEnoughDamagedUnits_get_hp_percent, un = Script_CheckEnoughDamagedUnits_set_hp_percent));
			klass = globs.define(new ClassBindSymbol("Script_GetAveragedDamagedUnitsPos", uo = Script_GetAveragedDamagedUnitsPos_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), up = Script_GetAveragedDamagedUnitsPos_get_matcher, uq = Script_GetAveragedDamagedUnitsPos_set_matcher));
			klass.define(new FieldSymbol("hp_percent", globs.type("float"), ur = Script_GetAveragedDamagedUnitsPos_get_hp_percent, us = Script_GetAveragedDamagedUnitsPos_set_hp_percent));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ut = Script_GetAveragedDamagedUnitsPos_get_var, uu = Script_GetAveragedDamagedUnitsPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsAttackAveragePos", uv = Script_GetEnemyUnitsAttackAveragePos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), uw = Script_GetEnemyUnitsAttackAveragePos_get_var, ux = Script_GetEnemyUnitsAttackAveragePos_set_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), uy = Script_GetEnemyUnitsAttackAveragePos_get_radius, uz = Script_GetEnemyUnitsAttackAveragePos_set_radius));
			klass = globs.define(new ClassBindSymbol("Script_GetSpawnZonePos", va = Script_GetSpawnZonePos_New));
			klass.define(new FieldSymbol("zone", globs.type("EnumSpawnZone"), vb = game_Script_GetSpawnZonePos_get_zone, vc = game_Script_GetSpawnZonePos_set_zone));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), vd = game_Script_GetSpawnZonePos_get_var, ve = game_Script_GetSpawnZonePos_set_var));
		}
	}
}
