// Generated from BHL_DLL_AutoBindings.Script_GetPositionsAroundPointInRadius_Script_EnableComponent.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart14(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_GetPositionsAroundPointInRadius", azx = evn));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), azy = evo, azz = evp));
			klass.define(new FieldSymbol("count", globs.type("int"), baa = evq, bab = evr));
			klass.define(new FieldSymbol("radius", globs.type("float"), bac = evs, bad = evu));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), bae = evv, baf = evw));
			klass = globs.define(new ClassBindSymbol("Script_GetTargetsForMagicMissile", bag = evx));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), bah = evy, bai = evz));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), baj = ewa, bak = ewb));
			klass.define(new FieldSymbol("max", globs.type("int"), bal = ewc, bam = ewd));
			klass.define(new FieldSymbol("unique_targets", globs.type("int"), ban = ewe, bao = ewf));
			klass.define(new FieldSymbol("exclude", globs.type("ConfVarName[]"), bap = ewg, baq = ewh));
			klass.define(new FieldSymbol("radius", globs.type("float"), bar = ewi, bas = ewj));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bat = ewk, bau = ewl));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), bav = ewm, baw = ewn));
			klass = globs.define(new ClassBindSymbol("Script_ChargeRuneStone", bax = ewo));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bay = ewp, baz = ewq));
			klass = globs.define(new ClassBindSymbol("Script_GetRuneStoneReadyForCharging", bba = ewr));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bbb = ews, bbc = ewt));
			klass = globs.define(new ClassBindSymbol("Script_GetMostDamagedUnit", bbd = ewu));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), bbe = ewv, bbf = eww));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bbg = ewx, bbh = ewy));
			klass = globs.define(new ClassBindSymbol("ConfModifier", bbi = ewz));
			klass.define(new FieldSymbol("type", globs.type("ConfModifier"), bbj = exa, bbk = exb));
			klass.define(new FieldSymbol("value", globs.type("ConfModifier"), bbl = exc, bbm = exd));
			klass.define(new FieldSymbol("ttl_sec", globs.type("ConfModifier"), bbn = exe, bbo = exf));
			klass.define(new FieldSymbol("persistent", globs.type("ConfModifier"), bbp = exg, bbq = exh));
			klass = globs.define(new ClassBindSymbol("Script_ModifiersApplyTemp", bbr = exi));
			klass.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), bbs = exj, bbt = exk));
			klass = globs.define(new ClassBindSymbol("Script_ModifiersApply", bbu = exl));
			klass.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), bbv = exm, bbw = exn));
			klass.define(new FieldSymbol("enable", globs.type("int"), bbx = exo, bby = exp));
			klass = globs.define(new ClassBindSymbol("Script_ModifiersUnApply", bbz = exq));
			klass.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), bca = exr, bcb = exs));
			klass = globs.define(new ClassBindSymbol("Script_CheckCollision", bcc = ext));
			klass.define(new FieldSymbol("collider_path", globs.type("string"), bcd = exu, bce = exv));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bcf = exw, bcg = exx));
			klass.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), bch = exy, bci = exz));
			klass = globs.define(new ClassBindSymbol("Script_ShowBoss", bcj = eya));
			klass.define(new FieldSymbol("show_title", globs.type("int"), bck = eyb, bcl = eyc));
			klass = globs.define(new ClassBindSymbol("Script_SetVar", bcm = eyd));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bcn = eye, bco = eyf));
			klass.define(new FieldSymbol("name", globs.type("ConfVarName"), bcp = eyg, bcq = eyh));
			klass.define(new FieldSymbol("value", globs.type("float"), bcr = eyi, bcs = eyj));
			klass.define(new FieldSymbol("str", globs.type("string"), bct = eyk, bcu = eyl));
			klass = globs.define(new ClassBindSymbol("Script_CheckVar", bcv = eym));
			klass.define(new FieldSymbol("name", globs.type("ConfVarName"), bcw = eyn, bcx = eyo));
			klass.define(new FieldSymbol("value", globs.type("float"), bcy = eyp, bcz = eyq));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), bda = eyr, bdb = eys));
			klass = globs.define(new ClassBindSymbol("ConfEvalOpcode", bdc = eyt));
			klass.define(new FieldSymbol("op", globs.type("EnumEvalOpcode"), bdd = eyu, bde = eyv));
			klass.define(new FieldSymbol("argf", globs.type("float"), bdf = eyw, bdg = eyx));
			klass.define(new FieldSymbol("arg", globs.type("string"), bdh = eyy, bdi = eyz));
			klass = globs.define(new ClassBindSymbol("Script_Eval", bdj = eza));
			klass.define(new FieldSymbol("bytecode", globs.type("ConfEvalOpcode[]"), bdk = ezb, bdl = ezc));
			klass.define(new FieldSymbol("expression", globs.type("string"), bdm = ezd, bdn = eze));
			klass = globs.define(new ClassBindSymbol("Script_EnableChild", bdo = ezf));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bdp = ezg, bdq = ezh));
			klass.define(new FieldSymbol("path", globs.type("string"), bdr = ezi, bds = ezj));
			klass.define(new FieldSymbol("enable", globs.type("int"), bdt = ezk, bdu = ezl));
			klass.define(new FieldSymbol("recurse", globs.type("int"), bdv = ezm, bdw = ezn));
			klass = globs.define(new ClassBindSymbol("Script_EnableComponent", bdx = ezo));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bdy = ezp, bdz = ezq));
			klass.define(new FieldSymbol("path", globs.type("string"), bea = ezr, beb = ezs));
			klass.define(new FieldSymbol("name", globs.type("string"), bec = ezt, bed = ezu));
			klass.define(new FieldSymbol("enable", globs.type("int"), bee = ezv, bef = ezw));
		}
	}
}
