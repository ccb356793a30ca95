// Generated from BHL_DLL_AutoBindings.14.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart14(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_GetPositionsAroundPointInRadius", azx = evn));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), azy = evo, azz = evp));
			cl.define(new FieldSymbol("count", globs.type("int"), baa = evq, bab = evr));
			cl.define(new FieldSymbol("radius", globs.type("float"), bac = evs, bad = evu));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), bae = evv, baf = evw));
			cl = globs.define(new ClassBindSymbol("Script_GetTargetsForMagicMissile", bag = evx));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), bah = evy, bai = evz));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), baj = ewa, bak = ewb));
			cl.define(new FieldSymbol("max", globs.type("int"), bal = ewc, bam = ewd));
			cl.define(new FieldSymbol("unique_targets", globs.type("int"), ban = ewe, bao = ewf));
			cl.define(new FieldSymbol("exclude", globs.type("ConfVarName[]"), bap = ewg, baq = ewh));
			cl.define(new FieldSymbol("radius", globs.type("float"), bar = ewi, bas = ewj));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bat = ewk, bau = ewl));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), bav = ewm, baw = ewn));
			cl = globs.define(new ClassBindSymbol("Script_ChargeRuneStone", bax = ewo));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bay = ewp, baz = ewq));
			cl = globs.define(new ClassBindSymbol("Script_GetRuneStoneReadyForCharging", bba = ewr));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), bbb = ews, bbc = ewt));
			cl = globs.define(new ClassBindSymbol("Script_GetMostDamagedUnit", bbd = ewu));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), bbe = ewv, bbf = eww));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), bbg = ewx, bbh = ewy));
			cl = globs.define(new ClassBindSymbol("ConfModifier", bbi = ewz));
			cl.define(new FieldSymbol("type", globs.type("ConfModifier"), bbj = exa, bbk = exb));
			cl.define(new FieldSymbol("value", globs.type("ConfModifier"), bbl = exc, bbm = exd));
			cl.define(new FieldSymbol("ttl_sec", globs.type("ConfModifier"), bbn = exe, bbo = exf));
			cl.define(new FieldSymbol("persistent", globs.type("ConfModifier"), bbp = exg, bbq = exh));
			cl = globs.define(new ClassBindSymbol("Script_ModifiersApplyTemp", bbr = exi));
			cl.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), bbs = exj, bbt = exk));
			cl = globs.define(new ClassBindSymbol("Script_ModifiersApply", bbu = exl));
			cl.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), bbv = exm, bbw = exn));
			cl.define(new FieldSymbol("enable", globs.type("int"), bbx = exo, bby = exp));
			cl = globs.define(new ClassBindSymbol("Script_ModifiersUnApply", bbz = exq));
			cl.define(new FieldSymbol("modifiers", globs.type("ConfModifier[]"), bca = exr, bcb = exs));
			cl = globs.define(new ClassBindSymbol("Script_CheckCollision", bcc = ext));
			cl.define(new FieldSymbol("collider_path", globs.type("string"), bcd = exu, bce = exv));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bcf = exw, bcg = exx));
			cl.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), bch = exy, bci = exz));
			cl = globs.define(new ClassBindSymbol("Script_ShowBoss", bcj = eya));
			cl.define(new FieldSymbol("show_title", globs.type("int"), bck = eyb, bcl = eyc));
			cl = globs.define(new ClassBindSymbol("Script_SetVar", bcm = eyd));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bcn = eye, bco = eyf));
			cl.define(new FieldSymbol("name", globs.type("ConfVarName"), bcp = eyg, bcq = eyh));
			cl.define(new FieldSymbol("value", globs.type("float"), bcr = eyi, bcs = eyj));
			cl.define(new FieldSymbol("str", globs.type("string"), bct = eyk, bcu = eyl));
			cl = globs.define(new ClassBindSymbol("Script_CheckVar", bcv = eym));
			cl.define(new FieldSymbol("name", globs.type("ConfVarName"), bcw = eyn, bcx = eyo));
			cl.define(new FieldSymbol("value", globs.type("float"), bcy = eyp, bcz = eyq));
			cl.define(new FieldSymbol("op", globs.type("EnumCompareOp"), bda = eyr, bdb = eys));
			cl = globs.define(new ClassBindSymbol("ConfEvalOpcode", bdc = eyt));
			cl.define(new FieldSymbol("op", globs.type("EnumEvalOpcode"), bdd = eyu, bde = eyv));
			cl.define(new FieldSymbol("argf", globs.type("float"), bdf = eyw, bdg = eyx));
			cl.define(new FieldSymbol("arg", globs.type("string"), bdh = eyy, bdi = eyz));
			cl = globs.define(new ClassBindSymbol("Script_Eval", bdj = eza));
			cl.define(new FieldSymbol("bytecode", globs.type("ConfEvalOpcode[]"), bdk = ezb, bdl = ezc));
			cl.define(new FieldSymbol("expression", globs.type("string"), bdm = ezd, bdn = eze));
			cl = globs.define(new ClassBindSymbol("Script_EnableChild", bdo = ezf));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bdp = ezg, bdq = ezh));
			cl.define(new FieldSymbol("path", globs.type("string"), bdr = ezi, bds = ezj));
			cl.define(new FieldSymbol("enable", globs.type("int"), bdt = ezk, bdu = ezl));
			cl.define(new FieldSymbol("recurse", globs.type("int"), bdv = ezm, bdw = ezn));
			cl = globs.define(new ClassBindSymbol("Script_EnableComponent", bdx = ezo));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bdy = ezp, bdz = ezq));
			cl.define(new FieldSymbol("path", globs.type("string"), bea = ezr, beb = ezs));
			cl.define(new FieldSymbol("name", globs.type("string"), bec = ezt, bed = ezu));
			cl.define(new FieldSymbol("enable", globs.type("int"), bee = ezv, bef = ezw));
		}
	}
}
