// Generated from BHL_DLL_AutoBindings.ConfMemVar_Script_CompareUnitsAmount.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart9(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("ConfMemVar", aea = ConfMemVar_AddNew));
			klass.define(new FieldSymbol("name", globs.type("ConfVarName"), aeb = ConfMemVar_Get_name, aec = ConfMemVar_Set_name));
			klass.define(new FieldSymbol("pos", globs.type("ConfVec3"), aed = ConfMemVar_Get_pos, aee = ConfMemVar_Set_pos));
			klass.define(new FieldSymbol("value", globs.type("float"), aef = ConfMemVar_Get_value, aeg = ConfMemVar_Set_value));
			klass.define(new FieldSymbol("str", globs.type("string"), aeh = ConfMemVar_Get_str, aei = ConfMemVar_Set_str));
			klass = globs.define(new ClassBindSymbol("Script_Spawn", aej = Script_Spawn_AddNew));
			klass.define(new FieldSymbol("path", globs.type("string"), aek = Script_Spawn_Get_path, ael = Script_Spawn_Set_path));
			klass.define(new FieldSymbol("zone", globs.type("EnumSpawnZone"), aem = Script_Spawn_Get_zone, aen = Script_Spawn_Set_zone));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), aeo = Script_Spawn_Get_pos, aep = Script_Spawn_Set_pos));
			klass.define(new FieldSymbol("rot", globs.type("ConfRotation"), aeq = Script_Spawn_Get_rot, aer = Script_Spawn_Set_rot));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), aes = Script_Spawn_Get_party, aet = Script_Spawn_Set_party));
			klass.define(new FieldSymbol("tag", globs.type("int"), aeu = Script_Spawn_Get_tag, aev = Script_Spawn_Set_tag));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), aew = Script_Spawn_Get_proto_id, aex = Script_Spawn_Set_proto_id));
			klass.define(new FieldSymbol("proto_str", globs.type("string"), aey = Script_Spawn_Get_proto_str, aez = Script_Spawn_Set_proto_str));
			klass.define(new FieldSymbol("is_boss", globs.type("int"), afa = Script_Spawn_Get_is_boss, afb = Script_Spawn_Set_is_boss));
			klass.define(new FieldSymbol("level", globs.type("int"), afc = Script_Spawn_Get_level, afd = Script_Spawn_Set_level));
			klass.define(new FieldSymbol("hp", globs.type("int"), afe = Script_Spawn_Get_hp, aff = Script_Spawn_Set_hp));
			klass.define(new FieldSymbol("aps", globs.type("float"), afg = Script_Spawn_Get_aps, afh = Script_Spawn_Set_aps));
			klass.define(new FieldSymbol("base_damage", globs.type("ConfRange"), afi = Script_Spawn_Get_base_damage, afj = Script_Spawn_Set_base_damage));
			klass.define(new FieldSymbol("empty_loot", globs.type("int"), afk = Script_Spawn_Get_empty_loot, afl = Script_Spawn_Set_empty_loot));
			klass.define(new FieldSymbol("loot", globs.type("ConfReward[]"), afm = Script_Spawn_Get_loot, afn = Script_Spawn_Set_loot));
			klass.define(new FieldSymbol("gold_loot", globs.type("ConfReward[]"), afo = Script_Spawn_Get_gold_loot, afp = Script_Spawn_Set_gold_loot));
			klass.define(new FieldSymbol("state", globs.type("EnumScriptState"), afq = Script_Spawn_Get_state, afr = Script_Spawn_Set_state));
			klass.define(new FieldSymbol("vars", globs.type("ConfMemVar[]"), afs = Script_Spawn_Get_vars, aft = Script_Spawn_Set_vars));
			klass.define(new FieldSymbol("rand_delay", globs.type("float"), afu = Script_Spawn_Get_rand_delay, afv = Script_Spawn_Set_rand_delay));
			klass.define(new FieldSymbol("nickname", globs.type("string"), afw = Script_Spawn_Get_nickname, afx = Script_Spawn_Set_nickname));
			klass.define(new FieldSymbol("randomize_spawn_pos", globs.type("int"), afy = Script_Spawn_Get_randomize_spawn_pos, afz = Script_Spawn_Set_randomize_spawn_pos));
			klass.define(new FieldSymbol("tweak_pvp", globs.type("int"), aga = Script_Spawn_Get_tweak_pvp, agb = Script_Spawn_Set_tweak_pvp));
			klass.define(new FieldSymbol("pvp_arena_index", globs.type("int"), agc = Script_Spawn_Get_pvp_arena_index, agd = Script_Spawn_Set_pvp_arena_index));
			klass = globs.define(new ClassBindSymbol("Script_ForceThink", age = Script_ForceThink_AddNew));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), agf = Script_ForceThink_Get_target, agg = Script_ForceThink_Set_target));
			klass = globs.define(new ClassBindSymbol("Script_ApplyGUS", agh = Script_ApplyGUS_AddNew));
			klass.define(new FieldSymbol("path", globs.type("string"), agi = Script_ApplyGUS_Get_path, agj = Script_ApplyGUS_Set_path));
			klass.define(new FieldSymbol("invert", globs.type("int"), agk = Script_ApplyGUS_Get_invert, agl = Script_ApplyGUS_Set_invert));
			klass = globs.define(new ClassBindSymbol("Script_PickRandomSpawnZone", agm = Script_PickRandomSpawnZone_AddNew));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), agn = Script_PickRandomSpawnZone_Get_var, ago = Script_PickRandomSpawnZone_Set_var));
			klass.define(new FieldSymbol("as_string", globs.type("int"), agp = Script_PickRandomSpawnZone_Get_as_string, agq = Script_PickRandomSpawnZone_Set_as_string));
			klass.define(new FieldSymbol("on_screen", globs.type("int"), agr = Script_PickRandomSpawnZone_Get_on_screen, ags = Script_PickRandomSpawnZone_Set_on_screen));
			klass = globs.define(new ClassBindSymbol("Script_WaitForUnitsGone", agt = Script_WaitForUnitsGone_AddNew));
			klass.define(new FieldSymbol("tag", globs.type("int"), agu = Script_WaitForUnitsGone_Get_tag, agv = Script_WaitForUnitsGone_Set_tag));
			klass.define(new FieldSymbol("is_boss", globs.type("int"), agw = Script_WaitForUnitsGone_Get_is_boss, agx = Script_WaitForUnitsGone_Set_is_boss));
			klass.define(new FieldSymbol("count", globs.type("int"), agy = Script_WaitForUnitsGone_Get_count, agz = Script_WaitForUnitsGone_Set_count));
			klass = globs.define(new ClassBindSymbol("Script_WaitForUnitsAlive", aha = Script_WaitForUnitsAlive_AddNew));
			klass.define(new FieldSymbol("tag", globs.type("int"), ahb = Script_WaitForUnitsAlive_Get_tag, ahc = Script_WaitForUnitsAlive_Set_tag));
			klass.define(new FieldSymbol("count", globs.type("int"), ahd = Script_WaitForUnitsAlive_Get_count, ahe = Script_WaitForUnitsAlive_Set_count));
			klass.define(new FieldSymbol("count_disabled", globs.type("int"), ahf = Script_WaitForUnitsAlive_Get_count_disabled, ahg = Script_WaitForUnitsAlive_Set_count_disabled));
			klass = globs.define(new ClassBindSymbol("Script_WaitForUnitGone", ahh = Script_WaitForUnitGone_AddNew));
			klass.define(new FieldSymbol("unit_id", globs.type("ConfVarName"), ahi = Script_WaitForUnitGone_Get_unit_id, ahj = Script_WaitForUnitGone_Set_unit_id));
			klass = globs.define(new ClassBindSymbol("Script_UnitCorrespondsByFilter", ahk = Script_UnitCorrespondsByFilter_AddNew));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), ahl = Script_UnitCorrespondsByFilter_Get_matcher, ahm = Script_UnitCorrespondsByFilter_Set_matcher));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitsArray", ahn = Script_GetUnitsArray_AddNew));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), aho = Script_GetUnitsArray_Get_matcher, ahp = Script_GetUnitsArray_Set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), ahq = Script_GetUnitsArray_Get_var, ahr = Script_GetUnitsArray_Set_var));
			klass = globs.define(new ClassBindSymbol("Script_CompareUnitsAmount", ahs = Script_CompareUnitsAmount_AddNew));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), aht = Script_CompareUnitsAmount_Get_matcher, ahu = Script_CompareUnitsAmount_Set_matcher));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), ahv = Script_CompareUnitsAmount_Get_pos, ahw = Script_CompareUnitsAmount_Set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), ahx = Script_CompareUnitsAmount_Get_radius, ahy = Script_CompareUnitsAmount_Set_radius));
			klass.define(new FieldSymbol("sector", globs.type("float"), ahz = Script_CompareUnitsAmount_Get_sector, aia = Script_CompareUnitsAmount_Set_sector));
			klass.define(new FieldSymbol("denied_status_effects", globs.type("EnumStatusEffect[]"), aib = Script_CompareUnitsAmount_Get_denied_status_effects, aic = Script_CompareUnitsAmount_Set_denied_status_effects));
			klass.define(new FieldSymbol("only_can_be_target", globs.type("int"), aid = Script_CompareUnitsAmount_Get_only_can_be_target, aie = Script_CompareUnitsAmount_Set_only_can_be_target));
			klass.define(new FieldSymbol("count", globs.type("int"), aif = Script_CompareUnitsAmount_Get_count, aig = Script_CompareUnitsAmount_set_count));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), aih = Script_CompareUnitsAmount_get_op, aii = Script_CompareUnitsAmount_set_op));
		}
	}
}
