// Generated from BHL_DLL_AutoBindings.Script_ShowFText_Script_GlobalHpTweakTemp.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart11(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_ShowFText", amq = Script_ShowFText_New));
			klass.define(new FieldSymbol("text", globs.type("string"), amr = Script_ShowFText_get_text, ams = Script_ShowFText_set_text));
			klass.define(new FieldSymbol("i18n_text", globs.type("string"), amt = Script_ShowFText_get_i18n_text, amu = Script_ShowFText_set_i18n_text));
			klass.define(new FieldSymbol("style", globs.type("EnumFTextStyle"), amv = Script_ShowFText_get_style, amw = Script_ShowFText_set_style));
			klass.define(new FieldSymbol("obj", globs.type("string"), amx = Script_ShowFText_get_obj, amy = Script_ShowFText_set_obj));
			klass.define(new FieldSymbol("root", globs.type("string"), amz = Script_ShowFText_get_root, ana = Script_ShowFText_set_root));
			klass.define(new FieldSymbol("offset", globs.type("float"), anb = Script_ShowFText_get_offset, anc = Script_ShowFText_set_offset));
			klass = globs.define(new ClassBindSymbol("Script_MaterialParamSet", ane = Script_MaterialParamSet_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), anf = Script_MaterialParamSet_get_target, ang = Script_MaterialParamSet_set_target));
			klass.define(new FieldSymbol("name", globs.type("string"), anh = Script_MaterialParamSet_get_name, ani = Script_MaterialParamSet_set_name));
			klass.define(new FieldSymbol("value", globs.type("float"), anj = Script_MaterialParamSet_get_value, ank = Script_MaterialParamSet_set_value));
			klass.define(new FieldSymbol("idx", globs.type("int"), anl = Script_MaterialParamSet_get_idx, anm = Script_MaterialParamSet_set_idx));
			klass = globs.define(new ClassBindSymbol("Script_AlphaSet", ann = Script_AlphaSet_New));
			klass.define(new FieldSymbol("value", globs.type("float"), ano = Script_AlphaSet_get_value, anp = Script_AlphaSet_set_value));
			klass = globs.define(new ClassBindSymbol("Script_ScaleSetTemp", anq = Script_ScaleSetTemp_New));
			klass.define(new FieldSymbol("value", globs.type("float"), anr = Script_ScaleSetTemp_get_value, ans = Script_ScaleSetTemp_set_value));
			klass = globs.define(new ClassBindSymbol("Script_ScaleSet", ant = Script_ScaleSet_New));
			klass.define(new FieldSymbol("value", globs.type("float"), anu = Script_ScaleSet_get_value, anv = Script_ScaleSet_set_value));
			klass = globs.define(new ClassBindSymbol("Script_ScaleTweenTemp", anw = Script_ScaleTweenTemp_New));
			klass.define(new FieldSymbol("mult", globs.type("float"), anx = Script_ScaleTweenTemp_get_mult, any = Script_ScaleTweenTemp_set_mult));
			klass.define(new FieldSymbol("time_sec", globs.type("float"), anz = Script_ScaleTweenTemp_get_time_sec, aoa = Script_ScaleTweenTemp_set_time_sec));
			klass = globs.define(new ClassBindSymbol("Script_ColorSetTemp", aob = Script_ColorSetTemp_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aoc = Script_ColorSetTemp_get_target, aod = Script_ColorSetTemp_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), aoe = Script_ColorSetTemp_get_color, aof = Script_ColorSetTemp_set_color));
			klass = globs.define(new ClassBindSymbol("Script_RimColorSetTemp", aog = Script_RimColorSetTemp_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aoh = Script_RimColorSetTemp_get_target, aoi = Script_RimColorSetTemp_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), aoj = Script_RimColorSetTemp_get_color, aok = Script_RimColorSetTemp_set_color));
			klass.define(new FieldSymbol("power", globs.type("float"), aol = Script_RimColorSetTemp_get_power, aom = Script_RimColorSetTemp_set_power));
			klass = globs.define(new ClassBindSymbol("Script_RimColorSet", aon = Script_RimColorSet_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aoo = Script_RimColorSet_get_target, aop = Script_RimColorSet_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), aoq = Script_RimColorSet_get_color, aor = Script_RimColorSet_set_color));
			klass.define(new FieldSymbol("power", globs.type("float"), aos = Script_RimColorSet_get_power, aot = Script_RimColorSet_set_power));
			klass = globs.define(new ClassBindSymbol("Script_OutlineColorSetTemp", aou = Script_OutlineColorSetTemp_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aov = Script_OutlineColorSetTemp_get_target, aow = Script_OutlineColorSetTemp_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), aox = Script_OutlineColorSetTemp_get_color, aoy = Script_OutlineColorSetTemp_set_color));
			klass.define(new FieldSymbol("width", globs.type("float"), aoz = Script_OutlineColorSetTemp_get_width, apa = Script_OutlineColorSetTemp_set_width));
			klass = globs.define(new ClassBindSymbol("Script_OutlineColorSet", apb = Script_OutlineColorSet_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), apc = Script_OutlineColorSet_get_target, apd = Script_OutlineColorSet_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), ape = Script_OutlineColorSet_get_color, apf = Script_OutlineColorSet_set_color));
			klass.define(new FieldSymbol("width", globs.type("float"), apg = Script_OutlineColorSet_get_width, aph = Script_OutlineColorSet_set_width));
			klass = globs.define(new ClassBindSymbol("Script_CritChanceTweakGuard", api = Script_CritChanceTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), apj = Script_CritChanceTweakGuard_get_value, apk = Script_CritChanceTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), apl = Script_CritChanceTweakGuard_get_persistent, apm = Script_CritChanceTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_MissChanceTweakGuard", apn = Script_MissChanceTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), apo = Script_MissChanceTweakGuard_get_value, app = Script_MissChanceTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), apq = Script_MissChanceTweakGuard_get_persistent, apr = Script_MissChanceTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_SpeedTweakGuard", apt = Script_SpeedTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), apu = Script_SpeedTweakGuard_get_value, apv = Script_SpeedTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), apw = Script_SpeedTweakGuard_get_persistent, apx = Script_SpeedTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_HealGuard", apy = Script_HealGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), apz = Script_HealGuard_get_value, aqa = Script_HealGuard_set_value));
			klass.define(new FieldSymbol("freq_per_sec", globs.type("float"), aqb = Script_HealGuard_get_freq_per_sec, aqc = Script_HealGuard_set_freq_per_sec));
			klass = globs.define(new ClassBindSymbol("Script_MoveSpeedTweakGuard", aqd = Script_MoveSpeedTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), aqe = Script_MoveSpeedTweakGuard_get_value, aqf = Script_MoveSpeedTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), aqg = Script_MoveSpeedTweakGuard_get_persistent, aqh = Script_MoveSpeedTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_AttackTweakGuard", aqi = Script_AttackTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), aqj = Script_AttackTweakGuard_get_value, aqk = Script_AttackTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), aql = Script_AttackTweakGuard_get_persistent, aqm = Script_AttackTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_DefenseTweakGuard", aqn = Script_DefenseTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), aqo = Script_DefenseTweakGuard_get_value, aqp = Script_DefenseTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), aqq = Script_DefenseTweakGuard_get_persistent, aqr = Script_DefenseTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_HpTweakTemp", aqs = Script_HpTweakTemp_New));
			klass.define(new FieldSymbol("value", globs.type("float"), aqt = Script_HpTweakTemp_get_value, aqu = Script_HpTweakTemp_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), aqv = Script_HpTweakTemp_get_persistent, aqw = Script_HpTweakTemp_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_GlobalHpTweakTemp", aqx = Script_GlobalHpTweakTemp_New));
			klass.define(new FieldSymbol("value", globs.type("float"), aqy = var_ctx_game_Script_GlobalHpTweakTemp_value, aqz = var_set_game_Script_GlobalHpTweakTemp_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), ara = var_ctx_game_Script_GlobalHpTweakTemp_persistent, arb = var_set_game_Script_GlobalHpTweakTemp_persistent));
		}
	}
}
