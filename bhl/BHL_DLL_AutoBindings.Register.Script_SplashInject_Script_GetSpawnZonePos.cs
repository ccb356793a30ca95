// Generated from BHL_DLL_AutoBindings.Script_SplashInject_Script_GetSpawnZonePos.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Body of the partial RegisterPart6. Without it the compiler drops the calls to that part
		/// and none of these classes reach globs.
		/// </summary>
		static partial void RegisterPart6(GlobalScope globs) {
			ClassBindSymbol klass;
			// klass is reassigned at each class line, and each following klass.define adds to that
			// class only, so fields must stay below the class they belong to.
			klass = globs.define(new ClassBindSymbol("Script_SplashInject", Script_SplashInject_New_hook = Script_SplashInject_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_SplashInject_get_matcher_hook = Script_SplashInject_get_matcher, Script_SplashInject_set_matcher_hook = Script_SplashInject_set_matcher));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_SplashInject_get_pos_hook = Script_SplashInject_get_pos, Script_SplashInject_set_pos_hook = Script_SplashInject_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_SplashInject_get_radius_hook = Script_SplashInject_get_radius, Script_SplashInject_set_radius_hook = Script_SplashInject_set_radius));
			// The setter is null here, so no set hook is filled for inject_script, while matcher,
			// pos, radius and check_mass get both. Every ConfScript field in this file is
			// registered this way.
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), Script_SplashInject_get_inject_script_hook = Script_SplashInject_get_inject_script, null));
			// check_mass is typed int, like the stop_on flags and force_update fields in this
			// file.
			klass.define(new FieldSymbol("check_mass", globs.type("int"), Script_SplashInject_get_check_mass_hook = Script_SplashInject_get_check_mass, Script_SplashInject_set_check_mass_hook = Script_SplashInject_set_check_mass));
			klass = globs.define(new ClassBindSymbol("Script_ScriptArea", Script_ScriptArea_New_hook = Script_ScriptArea_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_ScriptArea_get_matcher_hook = Script_ScriptArea_get_matcher, Script_ScriptArea_set_matcher_hook = Script_ScriptArea_set_matcher));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_ScriptArea_get_pos_hook = Script_ScriptArea_get_pos, Script_ScriptArea_set_pos_hook = Script_ScriptArea_set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_ScriptArea_get_radius_hook = Script_ScriptArea_get_radius, Script_ScriptArea_set_radius_hook = Script_ScriptArea_set_radius));
			// Same null setter as inject_script of Script_SplashInject; ttl and the two stop_on
			// flags after it keep both hooks.
			klass.define(new FieldSymbol("inject_script", globs.type("ConfScript"), Script_ScriptArea_get_inject_script_hook = Script_ScriptArea_get_inject_script, null));
			klass.define(new FieldSymbol("ttl", globs.type("float"), Script_ScriptArea_get_ttl_hook = Script_ScriptArea_get_ttl, Script_ScriptArea_set_ttl_hook = Script_ScriptArea_set_ttl));
			klass.define(new FieldSymbol("stop_on_leave", globs.type("int"), Script_ScriptArea_get_stop_on_leave_hook = Script_ScriptArea_get_stop_on_leave, Script_ScriptArea_set_stop_on_leave_hook = Script_ScriptArea_set_stop_on_leave));
			klass.define(new FieldSymbol("stop_on_deinit", globs.type("int"), Script_ScriptArea_get_stop_on_deinit_hook = Script_ScriptArea_get_stop_on_deinit, Script_ScriptArea_set_stop_on_deinit_hook = Script_ScriptArea_set_stop_on_deinit));
			klass = globs.define(new ClassBindSymbol("Script_StartScript", Script_StartScript_New_hook = Script_StartScript_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_StartScript_get_target_hook = Script_StartScript_get_target, Script_StartScript_set_target_hook = Script_StartScript_set_target));
			// script passes null for its setter, while target, id and force_update keep both
			// hooks.
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), Script_StartScript_get_script_hook = Script_StartScript_get_script, null));
			// id is an int field; Script_ScriptIsRunning, Script_StopScript and
			// Script_StopScriptInAllUnits below take an id of the same int type.
			klass.define(new FieldSymbol("id", globs.type("int"), Script_StartScript_get_id_hook = Script_StartScript_get_id, Script_StartScript_set_id_hook = Script_StartScript_set_id));
			klass.define(new FieldSymbol("force_update", globs.type("int"), Script_StartScript_get_force_update_hook = Script_StartScript_get_force_update, Script_StartScript_set_force_update_hook = Script_StartScript_set_force_update));
			klass = globs.define(new ClassBindSymbol("Script_ScriptIsRunning", Script_ScriptIsRunning_New_hook = Script_ScriptIsRunning_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ScriptIsRunning_get_target_hook = Script_ScriptIsRunning_get_target, Script_ScriptIsRunning_set_target_hook = Script_ScriptIsRunning_set_target));
			klass.define(new FieldSymbol("id", globs.type("int"), Script_ScriptIsRunning_get_id_hook = Script_ScriptIsRunning_get_id, Script_ScriptIsRunning_set_id_hook = Script_ScriptIsRunning_set_id));
			klass = globs.define(new ClassBindSymbol("Script_StopScript", Script_StopScript_New_hook = Script_StopScript_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_StopScript_get_target_hook = Script_StopScript_get_target, Script_StopScript_set_target_hook = Script_StopScript_set_target));
			klass.define(new FieldSymbol("id", globs.type("int"), Script_StopScript_get_id_hook = Script_StopScript_get_id, Script_StopScript_set_id_hook = Script_StopScript_set_id));
			// Unlike Script_StopScript, this class has only id and no target field.
			klass = globs.define(new ClassBindSymbol("Script_StopScriptInAllUnits", Script_StopScriptInAllUnits_New_hook = Script_StopScriptInAllUnits_New));
			klass.define(new FieldSymbol("id", globs.type("int"), Script_StopScriptInAllUnits_get_id_hook = Script_StopScriptInAllUnits_get_id, Script_StopScriptInAllUnits_set_id_hook = Script_StopScriptInAllUnits_set_id));
			klass = globs.define(new ClassBindSymbol("Script_GetAliveUnitByScript", Script_GetAliveUnitByScript_New_hook = Script_GetAliveUnitByScript_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_GetAliveUnitByScript_get_matcher_hook = Script_GetAliveUnitByScript_get_matcher, Script_GetAliveUnitByScript_set_matcher_hook = Script_GetAliveUnitByScript_set_matcher));
			klass.define(new FieldSymbol("script_id", globs.type("int"), Script_GetAliveUnitByScript_get_script_id_hook = Script_GetAliveUnitByScript_get_script_id, Script_GetAliveUnitByScript_set_script_id_hook = Script_GetAliveUnitByScript_set_script_id));
			klass.define(new FieldSymbol("script_must_be_running", globs.type("int"), Script_GetAliveUnitByScript_get_script_must_be_running_hook = Script_GetAliveUnitByScript_get_script_must_be_running, Script_GetAliveUnitByScript_set_script_must_be_running_hook = Script_GetAliveUnitByScript_set_script_must_be_running));
			// var is typed ConfVarName, the same type named for var in the averaged-position and
			// spawn-zone classes below.
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetAliveUnitByScript_get_var_hook = Script_GetAliveUnitByScript_get_var, Script_GetAliveUnitByScript_set_var_hook = Script_GetAliveUnitByScript_set_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_GetAliveUnitByScript_get_radius_hook = Script_GetAliveUnitByScript_get_radius, Script_GetAliveUnitByScript_set_radius_hook = Script_GetAliveUnitByScript_set_radius));
			klass = globs.define(new ClassBindSymbol("Script_Override", Script_Override_New_hook = Script_Override_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_Override_get_target_hook = Script_Override_get_target, Script_Override_set_target_hook = Script_Override_set_target));
			// As with the script field of Script_StartScript, only a getter hook is given for
			// script.
			klass.define(new FieldSymbol("script", globs.type("ConfScript"), Script_Override_get_script_hook = Script_Override_get_script, null));
			klass.define(new FieldSymbol("force_update", globs.type("int"), Script_Override_get_force_update_hook = Script_Override_get_force_update, Script_Override_set_force_update_hook = Script_Override_set_force_update));
			// Script_OverrideFinish carries target alone, with no script or force_update field.
			klass = globs.define(new ClassBindSymbol("Script_OverrideFinish", Script_OverrideFinish_New_hook = Script_OverrideFinish_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_OverrideFinish_get_target_hook = Script_OverrideFinish_get_target, Script_OverrideFinish_set_target_hook = Script_OverrideFinish_set_target));
			klass = globs.define(new ClassBindSymbol("Script_CheckEnoughDamagedUnits", Script_CheckEnoughDamagedUnits_New_hook = Script_CheckEnoughDamagedUnits_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_CheckEnoughDamagedUnits_get_matcher_hook = Script_CheckEnoughDamagedUnits_get_matcher, Script_CheckEnoughDamagedUnits_set_matcher_hook = Script_CheckEnoughDamagedUnits_set_matcher));
			klass.define(new FieldSymbol("amount", globs.type("int"), Script_CheckEnoughDamagedUnits_get_amount_hook = Script_CheckEnoughDamagedUnits_get_amount, Script_CheckEnoughDamagedUnits_set_amount_hook = Script_CheckEnoughDamagedUnits_set_amount));
			klass.define(new FieldSymbol("hp_percent", globs.type("float"), Script_CheckEnoughDamagedUnits_get_hp_percent_hook = Script_CheckEnoughDamagedUnits_get_hp_percent, Script_CheckEnoughDamagedUnits_set_hp_percent_hook = Script_CheckEnoughDamagedUnits_set_hp_percent));
			klass = globs.define(new ClassBindSymbol("Script_GetAveragedDamagedUnitsPos", Script_GetAveragedDamagedUnitsPos_New_hook = Script_GetAveragedDamagedUnitsPos_New));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_GetAveragedDamagedUnitsPos_get_matcher_hook = Script_GetAveragedDamagedUnitsPos_get_matcher, Script_GetAveragedDamagedUnitsPos_set_matcher_hook = Script_GetAveragedDamagedUnitsPos_set_matcher));
			klass.define(new FieldSymbol("hp_percent", globs.type("float"), Script_GetAveragedDamagedUnitsPos_get_hp_percent_hook = Script_GetAveragedDamagedUnitsPos_get_hp_percent, Script_GetAveragedDamagedUnitsPos_set_hp_percent_hook = Script_GetAveragedDamagedUnitsPos_set_hp_percent));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetAveragedDamagedUnitsPos_get_var_hook = Script_GetAveragedDamagedUnitsPos_get_var, Script_GetAveragedDamagedUnitsPos_set_var_hook = Script_GetAveragedDamagedUnitsPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetEnemyUnitsAttackAveragePos", Script_GetEnemyUnitsAttackAveragePos_New_hook = Script_GetEnemyUnitsAttackAveragePos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetEnemyUnitsAttackAveragePos_get_var_hook = Script_GetEnemyUnitsAttackAveragePos_get_var, Script_GetEnemyUnitsAttackAveragePos_set_var_hook = Script_GetEnemyUnitsAttackAveragePos_set_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_GetEnemyUnitsAttackAveragePos_get_radius_hook = Script_GetEnemyUnitsAttackAveragePos_get_radius, Script_GetEnemyUnitsAttackAveragePos_set_radius_hook = Script_GetEnemyUnitsAttackAveragePos_set_radius));
			klass = globs.define(new ClassBindSymbol("Script_GetSpawnZonePos", Script_GetSpawnZonePos_New_hook = Script_GetSpawnZonePos_New));
			// The hooks of the Script_GetSpawnZonePos fields carry a game_ prefix, unlike the
			// Script_X_get_ and _set_ names above, and must match their declarations exactly. zone
			// is typed EnumSpawnZone by name, so that name has to match the one known to globs.
			klass.define(new FieldSymbol("zone", globs.type("EnumSpawnZone"), game_Script_GetSpawnZonePos_get_zone_hook = game_Script_GetSpawnZonePos_get_zone, game_Script_GetSpawnZonePos_set_zone_hook = game_Script_GetSpawnZonePos_set_zone));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), game_Script_GetSpawnZonePos_get_var_hook = game_Script_GetSpawnZonePos_get_var, game_Script_GetSpawnZonePos_set_var_hook = game_Script_GetSpawnZonePos_set_var));
		}
	}
}
