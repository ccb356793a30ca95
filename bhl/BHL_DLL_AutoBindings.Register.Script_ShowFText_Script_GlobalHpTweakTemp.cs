// Generated from BHL_DLL_AutoBindings.Script_ShowFText_Script_GlobalHpTweakTemp.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart11(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_ShowFText", amq = func1));
			klass.define(new FieldSymbol("text", globs.type("string"), amr = func2, ams = func3));
			klass.define(new FieldSymbol("i18n_text", globs.type("string"), amt = func4, amu = func5));
			klass.define(new FieldSymbol("style", globs.type("EnumFTextStyle"), amv = func6, amw = func7));
			klass.define(new FieldSymbol("obj", globs.type("string"), amx = func8, amy = func9));
			klass.define(new FieldSymbol("root", globs.type("string"), amz = func10, ana = func11));
			klass.define(new FieldSymbol("offset", globs.type("float"), anb = func12, anc = func13));
			klass = globs.define(new ClassBindSymbol("Script_MaterialParamSet", ane = func14));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), anf = func15, ang = func16));
			klass.define(new FieldSymbol("name", globs.type("string"), anh = func17, ani = func18));
			klass.define(new FieldSymbol("value", globs.type("float"), anj = func19, ank = func20));
			klass.define(new FieldSymbol("idx", globs.type("int"), anl = func21, anm = func22));
			klass = globs.define(new ClassBindSymbol("Script_AlphaSet", ann = func23));
			klass.define(new FieldSymbol("value", globs.type("float"), ano = func24, anp = func25));
			klass = globs.define(new ClassBindSymbol("Script_ScaleSetTemp", anq = func26));
			klass.define(new FieldSymbol("value", globs.type("float"), anr = func27, ans = func28));
			klass = globs.define(new ClassBindSymbol("Script_ScaleSet", ant = func29));
			klass.define(new FieldSymbol("value", globs.type("float"), anu = func30, anv = func31));
			klass = globs.define(new ClassBindSymbol("Script_ScaleTweenTemp", anw = func32));
			klass.define(new FieldSymbol("mult", globs.type("float"), anx = func33, any = func34));
			klass.define(new FieldSymbol("time_sec", globs.type("float"), anz = func35, aoa = func36));
			klass = globs.define(new ClassBindSymbol("Script_ColorSetTemp", aob = func37));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aoc = func38, aod = func39));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), aoe = func40, aof = func41));
			klass = globs.define(new ClassBindSymbol("Script_RimColorSetTemp", aog = func42));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aoh = func43, aoi = func44));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), aoj = func45, aok = func46));
			klass.define(new FieldSymbol("power", globs.type("float"), aol = func47, aom = func48));
			klass = globs.define(new ClassBindSymbol("Script_RimColorSet", aon = func49));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aoo = func50, aop = func51));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), aoq = func52, aor = func53));
			klass.define(new FieldSymbol("power", globs.type("float"), aos = func54, aot = func55));
			klass = globs.define(new ClassBindSymbol("Script_OutlineColorSetTemp", aou = func56));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aov = func57, aow = func58));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), aox = func59, aoy = func60));
			klass.define(new FieldSymbol("width", globs.type("float"), aoz = func61, apa = func62));
			klass = globs.define(new ClassBindSymbol("Script_OutlineColorSet", apb = func63));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), apc = func64, apd = func65));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), ape = func66, apf = func67));
			klass.define(new FieldSymbol("width", globs.type("float"), apg = func68, aph = func69));
			klass = globs.define(new ClassBindSymbol("Script_CritChanceTweakGuard", api = func70));
			klass.define(new FieldSymbol("value", globs.type("float"), apj = func71, apk = func72));
			klass.define(new FieldSymbol("persistent", globs.type("int"), apl = func73, apm = func74));
			klass = globs.define(new ClassBindSymbol("Script_MissChanceTweakGuard", apn = func75));
			klass.define(new FieldSymbol("value", globs.type("float"), apo = func76, app = func77));
			klass.define(new FieldSymbol("persistent", globs.type("int"), apq = func78, apr = func79));
			klass = globs.define(new ClassBindSymbol("Script_SpeedTweakGuard", apt = func80));
			klass.define(new FieldSymbol("value", globs.type("float"), apu = func81, apv = func82));
			klass.define(new FieldSymbol("persistent", globs.type("int"), apw = func83, apx = func84));
			klass = globs.define(new ClassBindSymbol("Script_HealGuard", apy = func85));
			klass.define(new FieldSymbol("value", globs.type("float"), apz = func86, aqa = func87));
			klass.define(new FieldSymbol("freq_per_sec", globs.type("float"), aqb = func88, aqc = func89));
			klass = globs.define(new ClassBindSymbol("Script_MoveSpeedTweakGuard", aqd = func90));
			klass.define(new FieldSymbol("value", globs.type("float"), aqe = func91, aqf = func92));
			klass.define(new FieldSymbol("persistent", globs.type("int"), aqg = func93, aqh = func94));
			klass = globs.define(new ClassBindSymbol("Script_AttackTweakGuard", aqi = func95));
			klass.define(new FieldSymbol("value", globs.type("float"), aqj = func96, aqk = func97));
			klass.define(new FieldSymbol("persistent", globs.type("int"), aql = func98, aqm = func99));
			klass = globs.define(new ClassBindSymbol("Script_DefenseTweakGuard", aqn = func100));
			klass.define(new FieldSymbol("value", globs.type("float"), aqo = func101, aqp = func102));
			klass.define(new FieldSymbol("persistent", globs.type("int"), aqq = func103, aqr = func104));
			klass = globs.define(new ClassBindSymbol("Script_HpTweakTemp", aqs = func105));
			klass.define(new FieldSymbol("value", globs.type("float"), aqt = func106, aqu = func107));
			klass.define(new FieldSymbol("persistent", globs.type("int"), aqv = func108, aqw = func109));
			klass = globs.define(new ClassBindSymbol("Script_GlobalHpTweakTemp", aqx = func110));
			klass.define(new FieldSymbol("value", globs.type("float"), aqy = var_ctx_game_Script_GlobalHpTweakTemp_value, aqz = var_set_game_Script_GlobalHpTweakTemp_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), ara = var_ctx_game_Script_GlobalHpTweakTemp_persistent, arb = var_set_game_Script_GlobalHpTweakTemp_persistent));
		}
	}
}
