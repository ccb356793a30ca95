// Generated from BHL_DLL_AutoBindings.Script_ClearTarget_ConfMatcher.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Registers every class from Script_ClearTarget through ConfMatcher. Because it is a
		/// partial void method, removing this body makes the call to RegisterPart4 vanish without a
		/// build error. Its classes would go unregistered and their hooks left unset.
		/// </summary>
		static partial void RegisterPart4(GlobalScope globs) {
			// Each klass.define attaches a field to the class last assigned to klass. A field line
			// moved past the next globs.define would land on the wrong class.
			ClassBindSymbol klass;
			// The assignment inside the argument both stores the creator in
			// Script_ClearTarget_New_hook and passes it to the symbol. Every field getter and
			// setter below does the same.
			klass = globs.define(new ClassBindSymbol("Script_ClearTarget", Script_ClearTarget_New_hook = Script_ClearTarget_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ClearTarget_get_target_hook = Script_ClearTarget_get_target, Script_ClearTarget_set_target_hook = Script_ClearTarget_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetGoalPos", Script_GetGoalPos_New_hook = Script_GetGoalPos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetGoalPos_get_var_hook = Script_GetGoalPos_get_var, Script_GetGoalPos_set_var_hook = Script_GetGoalPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_SetGoalPos", Script_SetGoalPos_New_hook = Script_SetGoalPos_New));
			// ConfPosition is referenced by name here and again by the nav path and offscreen
			// classes below. It is not defined in this part.
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_SetGoalPos_get_pos_hook = Script_SetGoalPos_get_pos, Script_SetGoalPos_set_pos_hook = Script_SetGoalPos_set_pos));
			klass = globs.define(new ClassBindSymbol("Script_StopAbility", Script_StopAbility_New_hook = Script_StopAbility_New));
			// EnumAbility is shared by most of the ability classes that follow, always under the
			// field name ability. force_reset_cooldown and force_reset_mods are plain ints.
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_StopAbility_get_ability_hook = Script_StopAbility_get_ability, Script_StopAbility_set_ability_hook = Script_StopAbility_set_ability));
			klass.define(new FieldSymbol("force_reset_cooldown", globs.type("int"), Script_StopAbility_get_force_reset_cooldown_hook = Script_StopAbility_get_force_reset_cooldown, Script_StopAbility_set_force_reset_cooldown_hook = Script_StopAbility_set_force_reset_cooldown));
			klass.define(new FieldSymbol("force_reset_mods", globs.type("int"), Script_StopAbility_get_force_reset_mods_hook = Script_StopAbility_get_force_reset_mods, Script_StopAbility_set_force_reset_mods_hook = Script_StopAbility_set_force_reset_mods));
			// target comes first here, then ability, then hold as int.
			klass = globs.define(new ClassBindSymbol("Script_HoldAbility", Script_HoldAbility_New_hook = Script_HoldAbility_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_HoldAbility_get_target_hook = Script_HoldAbility_get_target, Script_HoldAbility_set_target_hook = Script_HoldAbility_set_target));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_HoldAbility_get_ability_hook = Script_HoldAbility_get_ability, Script_HoldAbility_set_ability_hook = Script_HoldAbility_set_ability));
			klass.define(new FieldSymbol("hold", globs.type("int"), Script_HoldAbility_get_hold_hook = Script_HoldAbility_get_hold, Script_HoldAbility_set_hold_hook = Script_HoldAbility_set_hold));
			// value and multiply are both bound as float.
			klass = globs.define(new ClassBindSymbol("Script_SetAbilityCooldown", Script_SetAbilityCooldown_New_hook = Script_SetAbilityCooldown_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_SetAbilityCooldown_get_ability_hook = Script_SetAbilityCooldown_get_ability, Script_SetAbilityCooldown_set_ability_hook = Script_SetAbilityCooldown_set_ability));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_SetAbilityCooldown_get_value_hook = Script_SetAbilityCooldown_get_value, Script_SetAbilityCooldown_set_value_hook = Script_SetAbilityCooldown_set_value));
			klass.define(new FieldSymbol("multiply", globs.type("float"), Script_SetAbilityCooldown_get_multiply_hook = Script_SetAbilityCooldown_get_multiply, Script_SetAbilityCooldown_set_multiply_hook = Script_SetAbilityCooldown_set_multiply));
			// Script_SetAbilityStatus and Script_CheckAbilityStatus bind the same pair: ability as
			// EnumAbility and status as EnumAbilityStatus.
			klass = globs.define(new ClassBindSymbol("Script_SetAbilityStatus", Script_SetAbilityStatus_New_hook = Script_SetAbilityStatus_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_SetAbilityStatus_get_ability_hook = Script_SetAbilityStatus_get_ability, Script_SetAbilityStatus_set_ability_hook = Script_SetAbilityStatus_set_ability));
			klass.define(new FieldSymbol("status", globs.type("EnumAbilityStatus"), Script_SetAbilityStatus_get_status_hook = Script_SetAbilityStatus_get_status, Script_SetAbilityStatus_set_status_hook = Script_SetAbilityStatus_set_status));
			klass = globs.define(new ClassBindSymbol("Script_ActiveAbilityIsAutopilot", Script_ActiveAbilityIsAutopilot_New_hook = Script_ActiveAbilityIsAutopilot_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_ActiveAbilityIsAutopilot_get_ability_hook = Script_ActiveAbilityIsAutopilot_get_ability, Script_ActiveAbilityIsAutopilot_set_ability_hook = Script_ActiveAbilityIsAutopilot_set_ability));
			klass = globs.define(new ClassBindSymbol("Script_CheckAbilityStatus", Script_CheckAbilityStatus_New_hook = Script_CheckAbilityStatus_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_CheckAbilityStatus_get_ability_hook = Script_CheckAbilityStatus_get_ability, Script_CheckAbilityStatus_set_ability_hook = Script_CheckAbilityStatus_set_ability));
			klass.define(new FieldSymbol("status", globs.type("EnumAbilityStatus"), Script_CheckAbilityStatus_get_status_hook = Script_CheckAbilityStatus_get_status, Script_CheckAbilityStatus_set_status_hook = Script_CheckAbilityStatus_set_status));
			klass = globs.define(new ClassBindSymbol("Script_IsAbilityRunning", Script_IsAbilityRunning_New_hook = Script_IsAbilityRunning_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_IsAbilityRunning_get_target_hook = Script_IsAbilityRunning_get_target, Script_IsAbilityRunning_set_target_hook = Script_IsAbilityRunning_set_target));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_IsAbilityRunning_get_ability_hook = Script_IsAbilityRunning_get_ability, Script_IsAbilityRunning_set_ability_hook = Script_IsAbilityRunning_set_ability));
			klass = globs.define(new ClassBindSymbol("Script_UseAbilityByType", Script_UseAbilityByType_New_hook = Script_UseAbilityByType_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_UseAbilityByType_get_ability_hook = Script_UseAbilityByType_get_ability, Script_UseAbilityByType_set_ability_hook = Script_UseAbilityByType_set_ability));
			klass = globs.define(new ClassBindSymbol("Script_IsAbilityReady", Script_IsAbilityReady_New_hook = Script_IsAbilityReady_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_IsAbilityReady_get_ability_hook = Script_IsAbilityReady_get_ability, Script_IsAbilityReady_set_ability_hook = Script_IsAbilityReady_set_ability));
			// Script_WaitAbilityUsed carries both ability_id as int and ability as EnumAbility,
			// each with its own hooks.
			klass = globs.define(new ClassBindSymbol("Script_WaitAbilityUsed", Script_WaitAbilityUsed_New_hook = Script_WaitAbilityUsed_New));
			klass.define(new FieldSymbol("ability_id", globs.type("int"), Script_WaitAbilityUsed_get_ability_id_hook = Script_WaitAbilityUsed_get_ability_id, Script_WaitAbilityUsed_set_ability_id_hook = Script_WaitAbilityUsed_set_ability_id));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), Script_WaitAbilityUsed_get_ability_hook = Script_WaitAbilityUsed_get_ability, Script_WaitAbilityUsed_set_ability_hook = Script_WaitAbilityUsed_set_ability));
			// The class has one field, bound as int under the name set. Its hooks are therefore
			// Script_MarkNonTarget_get_set and Script_MarkNonTarget_set_set.
			klass = globs.define(new ClassBindSymbol("Script_MarkNonTarget", Script_MarkNonTarget_New_hook = Script_MarkNonTarget_New));
			klass.define(new FieldSymbol("set", globs.type("int"), Script_MarkNonTarget_get_set_hook = Script_MarkNonTarget_get_set, Script_MarkNonTarget_set_set_hook = Script_MarkNonTarget_set_set));
			klass = globs.define(new ClassBindSymbol("Script_SetMassTemp", Script_SetMassTemp_New_hook = Script_SetMassTemp_New));
			klass.define(new FieldSymbol("mass", globs.type("float"), Script_SetMassTemp_get_mass_hook = Script_SetMassTemp_get_mass, Script_SetMassTemp_set_mass_hook = Script_SetMassTemp_set_mass));
			// p and p_max are float here. The fields of the same names on ConfReward are bound as
			// int.
			klass = globs.define(new ClassBindSymbol("Script_RollRandom", Script_RollRandom_New_hook = Script_RollRandom_New));
			klass.define(new FieldSymbol("p", globs.type("float"), Script_RollRandom_get_p_hook = Script_RollRandom_get_p, Script_RollRandom_set_p_hook = Script_RollRandom_set_p));
			klass.define(new FieldSymbol("p_max", globs.type("float"), Script_RollRandom_get_p_max_hook = Script_RollRandom_get_p_max, Script_RollRandom_set_p_max_hook = Script_RollRandom_set_p_max));
			klass = globs.define(new ClassBindSymbol("Script_UnitFindScatterNavPath", Script_UnitFindScatterNavPath_New_hook = Script_UnitFindScatterNavPath_New));
			klass.define(new FieldSymbol("dist", globs.type("float"), Script_UnitFindScatterNavPath_get_dist_hook = Script_UnitFindScatterNavPath_get_dist, Script_UnitFindScatterNavPath_set_dist_hook = Script_UnitFindScatterNavPath_set_dist));
			// pos is a ConfPosition and screen_offset is a float. Script_GetNearestOffscreenPos
			// uses the same two types and adds var.
			klass = globs.define(new ClassBindSymbol("Script_UnitFindAvoidPointNavPath", Script_UnitFindAvoidPointNavPath_New_hook = Script_UnitFindAvoidPointNavPath_New));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_UnitFindAvoidPointNavPath_get_pos_hook = Script_UnitFindAvoidPointNavPath_get_pos, Script_UnitFindAvoidPointNavPath_set_pos_hook = Script_UnitFindAvoidPointNavPath_set_pos));
			klass.define(new FieldSymbol("screen_offset", globs.type("float"), Script_UnitFindAvoidPointNavPath_get_screen_offset_hook = Script_UnitFindAvoidPointNavPath_get_screen_offset, Script_UnitFindAvoidPointNavPath_set_screen_offset_hook = Script_UnitFindAvoidPointNavPath_set_screen_offset));
			klass = globs.define(new ClassBindSymbol("Script_UnitFindOffscreenNavPath", Script_UnitFindOffscreenNavPath_New_hook = Script_UnitFindOffscreenNavPath_New));
			klass.define(new FieldSymbol("screen_offset", globs.type("float"), Script_UnitFindOffscreenNavPath_get_screen_offset_hook = Script_UnitFindOffscreenNavPath_get_screen_offset, Script_UnitFindOffscreenNavPath_set_screen_offset_hook = Script_UnitFindOffscreenNavPath_set_screen_offset));
			klass = globs.define(new ClassBindSymbol("Script_GetNearestOffscreenPos", Script_GetNearestOffscreenPos_New_hook = Script_GetNearestOffscreenPos_New));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), Script_GetNearestOffscreenPos_get_pos_hook = Script_GetNearestOffscreenPos_get_pos, Script_GetNearestOffscreenPos_set_pos_hook = Script_GetNearestOffscreenPos_set_pos));
			klass.define(new FieldSymbol("screen_offset", globs.type("float"), Script_GetNearestOffscreenPos_get_screen_offset_hook = Script_GetNearestOffscreenPos_get_screen_offset, Script_GetNearestOffscreenPos_set_screen_offset_hook = Script_GetNearestOffscreenPos_set_screen_offset));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), Script_GetNearestOffscreenPos_get_var_hook = Script_GetNearestOffscreenPos_get_var, Script_GetNearestOffscreenPos_set_var_hook = Script_GetNearestOffscreenPos_set_var));
			// threshold is float and is_click is int.
			klass = globs.define(new ClassBindSymbol("Script_GoldSentinel", Script_GoldSentinel_New_hook = Script_GoldSentinel_New));
			klass.define(new FieldSymbol("threshold", globs.type("float"), Script_GoldSentinel_get_threshold_hook = Script_GoldSentinel_get_threshold, Script_GoldSentinel_set_threshold_hook = Script_GoldSentinel_set_threshold));
			klass.define(new FieldSymbol("is_click", globs.type("int"), Script_GoldSentinel_get_is_click_hook = Script_GoldSentinel_get_is_click, Script_GoldSentinel_set_is_click_hook = Script_GoldSentinel_set_is_click));
			// threshold and threshold_rel are both float, and is_percent is int.
			klass = globs.define(new ClassBindSymbol("Script_DamageSentinel", Script_DamageSentinel_New_hook = Script_DamageSentinel_New));
			klass.define(new FieldSymbol("threshold", globs.type("float"), Script_DamageSentinel_get_threshold_hook = Script_DamageSentinel_get_threshold, Script_DamageSentinel_set_threshold_hook = Script_DamageSentinel_set_threshold));
			klass.define(new FieldSymbol("threshold_rel", globs.type("float"), Script_DamageSentinel_get_threshold_rel_hook = Script_DamageSentinel_get_threshold_rel, Script_DamageSentinel_set_threshold_rel_hook = Script_DamageSentinel_set_threshold_rel));
			klass.define(new FieldSymbol("is_percent", globs.type("int"), Script_DamageSentinel_get_is_percent_hook = Script_DamageSentinel_get_is_percent, Script_DamageSentinel_set_is_percent_hook = Script_DamageSentinel_set_is_percent));
			// ConfMatcher is the last class in this part. except and accept both use ConfTarget,
			// and filter and ignore are string arrays named as "string[]".
			klass = globs.define(new ClassBindSymbol("ConfMatcher", ConfMatcher_New_hook = ConfMatcher_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), ConfMatcher_get_tag_hook = ConfMatcher_get_tag, ConfMatcher_set_tag_hook = ConfMatcher_set_tag));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), ConfMatcher_get_party_hook = ConfMatcher_get_party, ConfMatcher_set_party_hook = ConfMatcher_set_party));
			klass.define(new FieldSymbol("except", globs.type("ConfTarget"), ConfMatcher_get_except_hook = ConfMatcher_get_except, ConfMatcher_set_except_hook = ConfMatcher_set_except));
			klass.define(new FieldSymbol("accept", globs.type("ConfTarget"), ConfMatcher_get_accept_hook = ConfMatcher_get_accept, ConfMatcher_set_accept_hook = ConfMatcher_set_accept));
			klass.define(new FieldSymbol("filter", globs.type("string[]"), ConfMatcher_get_filter_hook = ConfMatcher_get_filter, ConfMatcher_set_filter_hook = ConfMatcher_set_filter));
			klass.define(new FieldSymbol("ignore", globs.type("string[]"), ConfMatcher_get_ignore_hook = ConfMatcher_get_ignore, ConfMatcher_set_ignore_hook = ConfMatcher_set_ignore));
			// affect_boss and only_can_be_target are bound as plain ints. collider_tag is a single
			// string, unlike the string arrays above it.
			klass.define(new FieldSymbol("affect_boss", globs.type("int"), ConfMatcher_get_affect_boss_hook = ConfMatcher_get_affect_boss, ConfMatcher_set_affect_boss_hook = ConfMatcher_set_affect_boss));
			klass.define(new FieldSymbol("only_can_be_target", globs.type("int"), ConfMatcher_get_only_can_be_target_hook = ConfMatcher_get_only_can_be_target, ConfMatcher_set_only_can_be_target_hook = ConfMatcher_set_only_can_be_target));
			klass.define(new FieldSymbol("collider_tag", globs.type("string"), ConfMatcher_get_collider_tag_hook = ConfMatcher_get_collider_tag, ConfMatcher_set_collider_tag_hook = ConfMatcher_set_collider_tag));
		}
	}
}
