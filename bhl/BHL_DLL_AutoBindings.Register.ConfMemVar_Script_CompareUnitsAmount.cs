// Generated from BHL_DLL_AutoBindings.ConfMemVar_Script_CompareUnitsAmount.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Fills this part of the bhl global scope. Each class line defines a class together with
		/// its creator hook, and the field lines under it attach to that class through klass. A
		/// field line therefore belongs to the nearest class line above it, and moving it below
		/// another class line moves it to that class. Every hook is assigned as a side effect of
		/// the call that passes it, so no hook set here holds a delegate until this method has run.
		/// </summary>
		static partial void RegisterPart9(GlobalScope globs) {
			// Reused for every class in this part; it only ever refers to the most recently
			// defined class.
			ClassBindSymbol klass;
			// The C# assignment expression stores ConfMemVar_AddNew in its hook and yields that
			// same delegate as the argument. The hook and the bound class therefore share one
			// delegate instance, and every getter and setter below is wired the same way.
			klass = globs.define(new ClassBindSymbol("ConfMemVar", ConfMemVar_AddNew_hook = ConfMemVar_AddNew));
			klass.define(new FieldSymbol("name", globs.type("ConfVarName"), ConfMemVar_Get_name_hook = ConfMemVar_Get_name, ConfMemVar_Set_name_hook = ConfMemVar_Set_name));
			klass.define(new FieldSymbol("pos", globs.type("ConfVec3"), ConfMemVar_Get_pos_hook = ConfMemVar_Get_pos, ConfMemVar_Set_pos_hook = ConfMemVar_Set_pos));
			klass.define(new FieldSymbol("value", globs.type("float"), ConfMemVar_Get_value_hook = ConfMemVar_Get_value, ConfMemVar_Set_value_hook = ConfMemVar_Set_value));
			klass.define(new FieldSymbol("str", globs.type("string"), ConfMemVar_Get_str_hook = ConfMemVar_Get_str, ConfMemVar_Set_str_hook = ConfMemVar_Set_str));
			// ConfMemVar is defined above this class, so the "ConfMemVar[]" lookup for vars below
			// runs after its element class is already in globs. Keep ConfMemVar first if the
			// classes are reordered.
			klass = globs.define(new ClassBindSymbol("Script_Spawn", Script_Spawn_AddNew_hook = Script_Spawn_AddNew));
			// Script_Spawn binds 23 fields. Each field has a getter and a setter, so this class
			// fills 46 field hooks plus its creator hook.
			klass.define(new FieldSymbol("path", globs.type("string"), Script_Spawn_Get_path_hook = Script_Spawn_Get_path, Script_Spawn_Set_path_hook = Script_Spawn_Set_path));
			klass.define(new FieldSymbol("zone", globs.type("EnumSpawnZone"), Script_Spawn_Get_zone_hook = Script_Spawn_Get_zone, Script_Spawn_Set_zone_hook = Script_Spawn_Set_zone));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_Spawn_Get_pos_hook = Script_Spawn_Get_pos, Script_Spawn_Set_pos_hook = Script_Spawn_Set_pos));
			klass.define(new FieldSymbol("rot", globs.type("ConfRotation"), Script_Spawn_Get_rot_hook = Script_Spawn_Get_rot, Script_Spawn_Set_rot_hook = Script_Spawn_Set_rot));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), Script_Spawn_Get_party_hook = Script_Spawn_Get_party, Script_Spawn_Set_party_hook = Script_Spawn_Set_party));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_Spawn_Get_tag_hook = Script_Spawn_Get_tag, Script_Spawn_Set_tag_hook = Script_Spawn_Set_tag));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), Script_Spawn_Get_proto_id_hook = Script_Spawn_Get_proto_id, Script_Spawn_Set_proto_id_hook = Script_Spawn_Set_proto_id));
			klass.define(new FieldSymbol("proto_str", globs.type("string"), Script_Spawn_Get_proto_str_hook = Script_Spawn_Get_proto_str, Script_Spawn_Set_proto_str_hook = Script_Spawn_Set_proto_str));
			klass.define(new FieldSymbol("is_boss", globs.type("int"), Script_Spawn_Get_is_boss_hook = Script_Spawn_Get_is_boss, Script_Spawn_Set_is_boss_hook = Script_Spawn_Set_is_boss));
			klass.define(new FieldSymbol("level", globs.type("int"), Script_Spawn_Get_level_hook = Script_Spawn_Get_level, Script_Spawn_Set_level_hook = Script_Spawn_Set_level));
			klass.define(new FieldSymbol("hp", globs.type("int"), Script_Spawn_Get_hp_hook = Script_Spawn_Get_hp, Script_Spawn_Set_hp_hook = Script_Spawn_Set_hp));
			klass.define(new FieldSymbol("aps", globs.type("float"), Script_Spawn_Get_aps_hook = Script_Spawn_Get_aps, Script_Spawn_Set_aps_hook = Script_Spawn_Set_aps));
			klass.define(new FieldSymbol("base_damage", globs.type("ConfRange"), Script_Spawn_Get_base_damage_hook = Script_Spawn_Get_base_damage, Script_Spawn_Set_base_damage_hook = Script_Spawn_Set_base_damage));
			klass.define(new FieldSymbol("empty_loot", globs.type("int"), Script_Spawn_Get_empty_loot_hook = Script_Spawn_Get_empty_loot, Script_Spawn_Set_empty_loot_hook = Script_Spawn_Set_empty_loot));
			klass.define(new FieldSymbol("loot", globs.type("ConfReward[]"), Script_Spawn_Get_loot_hook = Script_Spawn_Get_loot, Script_Spawn_Set_loot_hook = Script_Spawn_Set_loot));
			klass.define(new FieldSymbol("gold_loot", globs.type("ConfReward[]"), Script_Spawn_Get_gold_loot_hook = Script_Spawn_Get_gold_loot, Script_Spawn_Set_gold_loot_hook = Script_Spawn_Set_gold_loot));
			klass.define(new FieldSymbol("state", globs.type("EnumScriptState"), Script_Spawn_Get_state_hook = Script_Spawn_Get_state, Script_Spawn_Set_state_hook = Script_Spawn_Set_state));
			// Names the array form of ConfMemVar, the first class defined in this part.
			klass.define(new FieldSymbol("vars", globs.type("ConfMemVar[]"), Script_Spawn_Get_vars_hook = Script_Spawn_Get_vars, Script_Spawn_Set_vars_hook = Script_Spawn_Set_vars));
			klass.define(new FieldSymbol("rand_delay", globs.type("float"), Script_Spawn_Get_rand_delay_hook = Script_Spawn_Get_rand_delay, Script_Spawn_Set_rand_delay_hook = Script_Spawn_Set_rand_delay));
			klass.define(new FieldSymbol("nickname", globs.type("string"), Script_Spawn_Get_nickname_hook = Script_Spawn_Get_nickname, Script_Spawn_Set_nickname_hook = Script_Spawn_Set_nickname));
			klass.define(new FieldSymbol("randomize_spawn_pos", globs.type("int"), Script_Spawn_Get_randomize_spawn_pos_hook = Script_Spawn_Get_randomize_spawn_pos, Script_Spawn_Set_randomize_spawn_pos_hook = Script_Spawn_Set_randomize_spawn_pos));
			klass.define(new FieldSymbol("tweak_pvp", globs.type("int"), Script_Spawn_Get_tweak_pvp_hook = Script_Spawn_Get_tweak_pvp, Script_Spawn_Set_tweak_pvp_hook = Script_Spawn_Set_tweak_pvp));
			klass.define(new FieldSymbol("pvp_arena_index", globs.type("int"), Script_Spawn_Get_pvp_arena_index_hook = Script_Spawn_Get_pvp_arena_index, Script_Spawn_Set_pvp_arena_index_hook = Script_Spawn_Set_pvp_arena_index));
			// From here each class binds only a few fields, but the pattern is unchanged: one
			// creator hook per class, then two hooks per field.
			klass = globs.define(new ClassBindSymbol("Script_ForceThink", Script_ForceThink_AddNew_hook = Script_ForceThink_AddNew));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ForceThink_Get_target_hook = Script_ForceThink_Get_target, Script_ForceThink_Set_target_hook = Script_ForceThink_Set_target));
			klass = globs.define(new ClassBindSymbol("Script_ApplyGUS", Script_ApplyGUS_AddNew_hook = Script_ApplyGUS_AddNew));
			klass.define(new FieldSymbol("path", globs.type("string"), Script_ApplyGUS_Get_path_hook = Script_ApplyGUS_Get_path, Script_ApplyGUS_Set_path_hook = Script_ApplyGUS_Set_path));
			klass.define(new FieldSymbol("invert", globs.type("int"), Script_ApplyGUS_Get_invert_hook = Script_ApplyGUS_Get_invert, Script_ApplyGUS_Set_invert_hook = Script_ApplyGUS_Set_invert));
			klass = globs.define(new ClassBindSymbol("Script_PickRandomSpawnZone", Script_PickRandomSpawnZone_AddNew_hook = Script_PickRandomSpawnZone_AddNew));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_PickRandomSpawnZone_Get_var_hook = Script_PickRandomSpawnZone_Get_var, Script_PickRandomSpawnZone_Set_var_hook = Script_PickRandomSpawnZone_Set_var));
			klass.define(new FieldSymbol("as_string", globs.type("int"), Script_PickRandomSpawnZone_Get_as_string_hook = Script_PickRandomSpawnZone_Get_as_string, Script_PickRandomSpawnZone_Set_as_string_hook = Script_PickRandomSpawnZone_Set_as_string));
			klass.define(new FieldSymbol("on_screen", globs.type("int"), Script_PickRandomSpawnZone_Get_on_screen_hook = Script_PickRandomSpawnZone_Get_on_screen, Script_PickRandomSpawnZone_Set_on_screen_hook = Script_PickRandomSpawnZone_Set_on_screen));
			klass = globs.define(new ClassBindSymbol("Script_WaitForUnitsGone", Script_WaitForUnitsGone_AddNew_hook = Script_WaitForUnitsGone_AddNew));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_WaitForUnitsGone_Get_tag_hook = Script_WaitForUnitsGone_Get_tag, Script_WaitForUnitsGone_Set_tag_hook = Script_WaitForUnitsGone_Set_tag));
			klass.define(new FieldSymbol("is_boss", globs.type("int"), Script_WaitForUnitsGone_Get_is_boss_hook = Script_WaitForUnitsGone_Get_is_boss, Script_WaitForUnitsGone_Set_is_boss_hook = Script_WaitForUnitsGone_Set_is_boss));
			klass.define(new FieldSymbol("count", globs.type("int"), Script_WaitForUnitsGone_Get_count_hook = Script_WaitForUnitsGone_Get_count, Script_WaitForUnitsGone_Set_count_hook = Script_WaitForUnitsGone_Set_count));
			klass = globs.define(new ClassBindSymbol("Script_WaitForUnitsAlive", Script_WaitForUnitsAlive_AddNew_hook = Script_WaitForUnitsAlive_AddNew));
			klass.define(new FieldSymbol("tag", globs.type("int"), Script_WaitForUnitsAlive_Get_tag_hook = Script_WaitForUnitsAlive_Get_tag, Script_WaitForUnitsAlive_Set_tag_hook = Script_WaitForUnitsAlive_Set_tag));
			klass.define(new FieldSymbol("count", globs.type("int"), Script_WaitForUnitsAlive_Get_count_hook = Script_WaitForUnitsAlive_Get_count, Script_WaitForUnitsAlive_Set_count_hook = Script_WaitForUnitsAlive_Set_count));
			klass.define(new FieldSymbol("count_disabled", globs.type("int"), Script_WaitForUnitsAlive_Get_count_disabled_hook = Script_WaitForUnitsAlive_Get_count_disabled, Script_WaitForUnitsAlive_Set_count_disabled_hook = Script_WaitForUnitsAlive_Set_count_disabled));
			klass = globs.define(new ClassBindSymbol("Script_WaitForUnitGone", Script_WaitForUnitGone_AddNew_hook = Script_WaitForUnitGone_AddNew));
			klass.define(new FieldSymbol("unit_id", globs.type("ConfVarName"), Script_WaitForUnitGone_Get_unit_id_hook = Script_WaitForUnitGone_Get_unit_id, Script_WaitForUnitGone_Set_unit_id_hook = Script_WaitForUnitGone_Set_unit_id));
			klass = globs.define(new ClassBindSymbol("Script_UnitCorrespondsByFilter", Script_UnitCorrespondsByFilter_AddNew_hook = Script_UnitCorrespondsByFilter_AddNew));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_UnitCorrespondsByFilter_Get_matcher_hook = Script_UnitCorrespondsByFilter_Get_matcher, Script_UnitCorrespondsByFilter_Set_matcher_hook = Script_UnitCorrespondsByFilter_Set_matcher));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitsArray", Script_GetUnitsArray_AddNew_hook = Script_GetUnitsArray_AddNew));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_GetUnitsArray_Get_matcher_hook = Script_GetUnitsArray_Get_matcher, Script_GetUnitsArray_Set_matcher_hook = Script_GetUnitsArray_Set_matcher));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetUnitsArray_Get_var_hook = Script_GetUnitsArray_Get_var, Script_GetUnitsArray_Set_var_hook = Script_GetUnitsArray_Set_var));
			// The count setter and both op hooks are named set_count, get_op and set_op, exactly
			// as written. A rename has to change the hook field, the method and this line
			// together, or the assignment no longer compiles.
			klass = globs.define(new ClassBindSymbol("Script_CompareUnitsAmount", Script_CompareUnitsAmount_AddNew_hook = Script_CompareUnitsAmount_AddNew));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), Script_CompareUnitsAmount_Get_matcher_hook = Script_CompareUnitsAmount_Get_matcher, Script_CompareUnitsAmount_Set_matcher_hook = Script_CompareUnitsAmount_Set_matcher));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_CompareUnitsAmount_Get_pos_hook = Script_CompareUnitsAmount_Get_pos, Script_CompareUnitsAmount_Set_pos_hook = Script_CompareUnitsAmount_Set_pos));
			klass.define(new FieldSymbol("radius", globs.type("float"), Script_CompareUnitsAmount_Get_radius_hook = Script_CompareUnitsAmount_Get_radius, Script_CompareUnitsAmount_Set_radius_hook = Script_CompareUnitsAmount_Set_radius));
			klass.define(new FieldSymbol("sector", globs.type("float"), Script_CompareUnitsAmount_Get_sector_hook = Script_CompareUnitsAmount_Get_sector, Script_CompareUnitsAmount_Set_sector_hook = Script_CompareUnitsAmount_Set_sector));
			klass.define(new FieldSymbol("denied_status_effects", globs.type("EnumStatusEffect[]"), Script_CompareUnitsAmount_Get_denied_status_effects_hook = Script_CompareUnitsAmount_Get_denied_status_effects, Script_CompareUnitsAmount_Set_denied_status_effects_hook = Script_CompareUnitsAmount_Set_denied_status_effects));
			klass.define(new FieldSymbol("only_can_be_target", globs.type("int"), Script_CompareUnitsAmount_Get_only_can_be_target_hook = Script_CompareUnitsAmount_Get_only_can_be_target, Script_CompareUnitsAmount_Set_only_can_be_target_hook = Script_CompareUnitsAmount_Set_only_can_be_target));
			// The getter here uses Get_count while the setter uses set_count; each name must match
			// its own declaration.
			klass.define(new FieldSymbol("count", globs.type("int"), Script_CompareUnitsAmount_Get_count_hook = Script_CompareUnitsAmount_Get_count, Script_CompareUnitsAmount_set_count_hook = Script_CompareUnitsAmount_set_count));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), Script_CompareUnitsAmount_get_op_hook = Script_CompareUnitsAmount_get_op, Script_CompareUnitsAmount_set_op_hook = Script_CompareUnitsAmount_set_op));
		}
	}
}
