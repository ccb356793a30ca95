// Generated from BHL_DLL_AutoBindings.Script_ClearTarget_ConfMatcher.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart4(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_ClearTarget", ht = Script_ClearTarget_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), hu = Script_ClearTarget_get_target, hv = Script_ClearTarget_set_target));
			klass = globs.define(new ClassBindSymbol("Script_GetGoalPos", hw = Script_GetGoalPos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), hx = Script_GetGoalPos_get_var, hy = Script_GetGoalPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_SetGoalPos", hz = Script_SetGoalPos_New));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), ia = Script_SetGoalPos_get_pos, ib = Script_SetGoalPos_set_pos));
			klass = globs.define(new ClassBindSymbol("Script_StopAbility", ic = Script_StopAbility_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), ie = Script_StopAbility_get_ability, ig = Script_StopAbility_set_ability));
			klass.define(new FieldSymbol("force_reset_cooldown", globs.type("int"), ih = Script_StopAbility_get_force_reset_cooldown, ii = Script_StopAbility_set_force_reset_cooldown));
			klass.define(new FieldSymbol("force_reset_mods", globs.type("int"), ij = Script_StopAbility_get_force_reset_mods, ik = Script_StopAbility_set_force_reset_mods));
			klass = globs.define(new ClassBindSymbol("Script_HoldAbility", il = Script_HoldAbility_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), im = Script_HoldAbility_get_target, io = Script_HoldAbility_set_target));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), ip = Script_HoldAbility_get_ability, iq = Script_HoldAbility_set_ability));
			klass.define(new FieldSymbol("hold", globs.type("int"), ir = Script_HoldAbility_get_hold, it = Script_HoldAbility_set_hold));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilityCooldown", iu = Script_SetAbilityCooldown_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), iv = Script_SetAbilityCooldown_get_ability, iw = Script_SetAbilityCooldown_set_ability));
			klass.define(new FieldSymbol("value", globs.type("float"), ix = Script_SetAbilityCooldown_get_value, iy = Script_SetAbilityCooldown_set_value));
			klass.define(new FieldSymbol("multiply", globs.type("float"), iz = Script_SetAbilityCooldown_get_multiply, ja = Script_SetAbilityCooldown_set_multiply));
			klass = globs.define(new ClassBindSymbol("Script_SetAbilityStatus", jb = Script_SetAbilityStatus_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jc = Script_SetAbilityStatus_get_ability, jd = Script_SetAbilityStatus_set_ability));
			klass.define(new FieldSymbol("status", globs.type("EnumAbilityStatus"), je = Script_SetAbilityStatus_get_status, jf = Script_SetAbilityStatus_set_status));
			klass = globs.define(new ClassBindSymbol("Script_ActiveAbilityIsAutopilot", jg = Script_ActiveAbilityIsAutopilot_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jh = Script_ActiveAbilityIsAutopilot_get_ability, ji = Script_ActiveAbilityIsAutopilot_set_ability));
			klass = globs.define(new ClassBindSymbol("Script_CheckAbilityStatus", jj = Script_CheckAbilityStatus_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jk = Script_CheckAbilityStatus_get_ability, jl = Script_CheckAbilityStatus_set_ability));
			klass.define(new FieldSymbol("status", globs.type("EnumAbilityStatus"), jm = Script_CheckAbilityStatus_get_status, jn = Script_CheckAbilityStatus_set_status));
			klass = globs.define(new ClassBindSymbol("Script_IsAbilityRunning", jo = Script_IsAbilityRunning_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), jp = Script_IsAbilityRunning_get_target, jq = Script_IsAbilityRunning_set_target));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jr = Script_IsAbilityRunning_get_ability, js = Script_IsAbilityRunning_set_ability));
			klass = globs.define(new ClassBindSymbol("Script_UseAbilityByType", jt = Script_UseAbilityByType_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), ju = Script_UseAbilityByType_get_ability, jv = Script_UseAbilityByType_set_ability));
			klass = globs.define(new ClassBindSymbol("Script_IsAbilityReady", jw = Script_IsAbilityReady_New));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), jx = Script_IsAbilityReady_get_ability, jy = Script_IsAbilityReady_set_ability));
			klass = globs.define(new ClassBindSymbol("Script_WaitAbilityUsed", jz = Script_WaitAbilityUsed_New));
			klass.define(new FieldSymbol("ability_id", globs.type("int"), ka = Script_WaitAbilityUsed_get_ability_id, kb = Script_WaitAbilityUsed_set_ability_id));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), kc = Script_WaitAbilityUsed_get_ability, kd = Script_WaitAbilityUsed_set_ability));
			klass = globs.define(new ClassBindSymbol("Script_MarkNonTarget", ke = Script_MarkNonTarget_New));
			klass.define(new FieldSymbol("set", globs.type("int"), kf = Script_MarkNonTarget_get_set, kg = Script_MarkNonTarget_set_set));
			klass = globs.define(new ClassBindSymbol("Script_SetMassTemp", kh = Script_SetMassTemp_New));
			klass.define(new FieldSymbol("mass", globs.type("float"), ki = Script_SetMassTemp_get_mass, kj = Script_SetMassTemp_set_mass));
			klass = globs.define(new ClassBindSymbol("Script_RollRandom", kk = Script_RollRandom_New));
			klass.define(new FieldSymbol("p", globs.type("float"), kl = Script_RollRandom_get_p, km = Script_RollRandom_set_p));
			klass.define(new FieldSymbol("p_max", globs.type("float"), kn = Script_RollRandom_get_p_max, ko = Script_RollRandom_set_p_max));
			klass = globs.define(new ClassBindSymbol("Script_UnitFindScatterNavPath", kp = Script_UnitFindScatterNavPath_New));
			klass.define(new FieldSymbol("dist", globs.type("float"), kq = Script_UnitFindScatterNavPath_get_dist, kr = Script_UnitFindScatterNavPath_set_dist));
			klass = globs.define(new ClassBindSymbol("Script_UnitFindAvoidPointNavPath", ks = Script_UnitFindAvoidPointNavPath_New));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), kt = Script_UnitFindAvoidPointNavPath_get_pos, ku = Script_UnitFindAvoidPointNavPath_set_pos));
			klass.define(new FieldSymbol("screen_offset", globs.type("float"), kv = Script_UnitFindAvoidPointNavPath_get_screen_offset, kw = Script_UnitFindAvoidPointNavPath_set_screen_offset));
			klass = globs.define(new ClassBindSymbol("Script_UnitFindOffscreenNavPath", kx = Script_UnitFindOffscreenNavPath_New));
			klass.define(new FieldSymbol("screen_offset", globs.type("float"), ky = Script_UnitFindOffscreenNavPath_get_screen_offset, kz = Script_UnitFindOffscreenNavPath_set_screen_offset));
			klass = globs.define(new ClassBindSymbol("Script_GetNearestOffscreenPos", la = Script_GetNearestOffscreenPos_New));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), lb = Script_GetNearestOffscreenPos_get_pos, lc = Script_GetNearestOffscreenPos_set_pos));
			klass.define(new FieldSymbol("screen_offset", globs.type("float"), ld = Script_GetNearestOffscreenPos_get_screen_offset, le = Script_GetNearestOffscreenPos_set_screen_offset));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), lf = Script_GetNearestOffscreenPos_get_var, lg = Script_GetNearestOffscreenPos_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GoldSentinel", lh = Script_GoldSentinel_New));
			klass.define(new FieldSymbol("threshold", globs.type("float"), li = Script_GoldSentinel_get_threshold, lj = Script_GoldSentinel_set_threshold));
			klass.define(new FieldSymbol("is_click", globs.type("int"), lk = Script_GoldSentinel_get_is_click, ll = Script_GoldSentinel_set_is_click));
			klass = globs.define(new ClassBindSymbol("Script_DamageSentinel", lm = Script_DamageSentinel_New));
			klass.define(new FieldSymbol("threshold", globs.type("float"), ln = Script_DamageSentinel_get_threshold, lo = Script_DamageSentinel_set_threshold));
			klass.define(new FieldSymbol("threshold_rel", globs.type("float"), lp = Script_DamageSentinel_get_threshold_rel, lq = Script_DamageSentinel_set_threshold_rel));
			klass.define(new FieldSymbol("is_percent", globs.type("int"), lr = Script_DamageSentinel_get_is_percent, ls = Script_DamageSentinel_set_is_percent));
			klass = globs.define(new ClassBindSymbol("ConfMatcher", lt = ConfMatcher_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), lu = ConfMatcher_get_tag, lv = ConfMatcher_set_tag));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), lw = ConfMatcher_get_party, lx = ConfMatcher_set_party));
			klass.define(new FieldSymbol("except", globs.type("ConfTarget"), ly = ConfMatcher_get_except, lz = ConfMatcher_set_except));
			klass.define(new FieldSymbol("accept", globs.type("ConfTarget"), ma = ConfMatcher_get_accept, mb = ConfMatcher_set_accept));
			klass.define(new FieldSymbol("filter", globs.type("string[]"), mc = ConfMatcher_get_filter, md = ConfMatcher_set_filter));
			klass.define(new FieldSymbol("ignore", globs.type("string[]"), me = ConfMatcher_get_ignore, mf = ConfMatcher_set_ignore));
			klass.define(new FieldSymbol("affect_boss", globs.type("int"), mg = ConfMatcher_get_affect_boss, mh = ConfMatcher_set_affect_boss));
			klass.define(new FieldSymbol("only_can_be_target", globs.type("int"), mi = ConfMatcher_get_only_can_be_target, mj = ConfMatcher_set_only_can_be_target));
			klass.define(new FieldSymbol("collider_tag", globs.type("string"), mk = ConfMatcher_get_collider_tag, ml = ConfMatcher_set_collider_tag));
		}
	}
}
