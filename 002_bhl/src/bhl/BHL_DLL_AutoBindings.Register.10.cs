// Generated from BHL_DLL_AutoBindings.10.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart10(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_GetUnitsAmount", aij = eee));
			cl.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), aik = eef, ail = eeg));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), aim = eeh, ain = eei));
			cl = globs.define(new ClassBindSymbol("Script_CompareKillsAmount", aio = eej));
			cl.define(new FieldSymbol("unit", globs.type("ConfTarget"), aip = eek, aiq = eel));
			cl.define(new FieldSymbol("count", globs.type("int"), air = eem, ais = een));
			cl.define(new FieldSymbol("op", globs.type("EnumCompareOp"), ait = eeo, aiu = eep));
			cl = globs.define(new ClassBindSymbol("Script_GetUnitKillsAmount", aiv = eeq));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), aiw = eer, aix = ees));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), aiy = eet, aiz = eeu));
			cl = globs.define(new ClassBindSymbol("Script_ResetKillsAmount", aja = eev));
			cl.define(new FieldSymbol("unit", globs.type("ConfTarget"), ajb = eew, ajc = eex));
			cl = globs.define(new ClassBindSymbol("Script_CompareAttacksAmount", ajd = eey));
			cl.define(new FieldSymbol("unit", globs.type("ConfTarget"), aje = eez, ajf = efa));
			cl.define(new FieldSymbol("count", globs.type("int"), ajg = efb, ajh = efc));
			cl.define(new FieldSymbol("op", globs.type("EnumCompareOp"), aji = efd, ajj = efe));
			cl = globs.define(new ClassBindSymbol("Script_ShowVFX", ajk = eff));
			cl.define(new FieldSymbol("prefab", globs.type("string"), ajl = efg, ajm = efh));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), ajn = efi, ajo = efj));
			cl.define(new FieldSymbol("rot", globs.type("ConfRotation"), ajp = efk, ajq = efl));
			cl.define(new FieldSymbol("alpha", globs.type("float"), ajr = efm, ajs = efn));
			cl.define(new FieldSymbol("tag", globs.type("int"), ajt = efo, aju = efp));
			cl.define(new FieldSymbol("scale_multiply", globs.type("float"), ajv = efq, ajw = efr));
			cl.define(new FieldSymbol("scale", globs.type("ConfVec3"), ajx = efs, ajy = eft));
			cl.define(new FieldSymbol("detached", globs.type("int"), ajz = efu, aka = efv));
			cl.define(new FieldSymbol("manual", globs.type("int"), akb = efw, akc = efx));
			cl.define(new FieldSymbol("billboard", globs.type("int"), akd = efy, ake = efz));
			cl.define(new FieldSymbol("ttl", globs.type("float"), akf = ega, akg = egb));
			cl.define(new FieldSymbol("emit_ttl", globs.type("float"), akh = egc, aki = egd));
			cl.define(new FieldSymbol("anim_param", globs.type("string"), akj = ege, akk = egf));
			cl.define(new FieldSymbol("anim_value", globs.type("float"), akl = egg, akm = egh));
			cl.define(new FieldSymbol("anim_layer", globs.type("string"), akn = egi, ako = egj));
			cl.define(new FieldSymbol("anim_layer_weight", globs.type("float"), akp = egk, akq = egl));
			cl.define(new FieldSymbol("hud_widget_offset", globs.type("int"), akr = egm, aks = egn));
			cl.define(new FieldSymbol("keep_rotation", globs.type("int"), akt = ego, aku = egp));
			cl = globs.define(new ClassBindSymbol("Script_UpdateVFX", akv = egq));
			cl.define(new FieldSymbol("tag", globs.type("int"), akw = egr, akx = egs));
			cl.define(new FieldSymbol("child", globs.type("string"), aky = egt, akz = egu));
			cl.define(new FieldSymbol("pos", globs.type("ConfPosition"), ala = egv, alb = egw));
			cl.define(new FieldSymbol("look_at_pos", globs.type("ConfPosition"), alc = egx, ald = egy));
			cl.define(new FieldSymbol("emission_rate", globs.type("int"), ale = egz, alf = eha));
			cl.define(new FieldSymbol("pos_smooth_damp", globs.type("int"), alg = ehb, alh = ehc));
			cl.define(new FieldSymbol("scale_multiply", globs.type("float"), ali = ehd, alj = ehe));
			cl.define(new FieldSymbol("scale", globs.type("ConfVec3"), alk = ehf, alm = ehg));
			cl.define(new FieldSymbol("alpha", globs.type("float"), aln = ehh, alo = ehi));
			cl.define(new FieldSymbol("anim_trigger", globs.type("string"), alp = ehj, alq = ehk));
			cl.define(new FieldSymbol("enable", globs.type("int"), alr = ehl, als = ehm));
			cl = globs.define(new ClassBindSymbol("Script_VFXProgress2Var", alt = ehn));
			cl.define(new FieldSymbol("tag", globs.type("int"), alu = eho, alv = ehp));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), alw = ehq, alx = ehr));
			cl.define(new FieldSymbol("mode", globs.type("int"), aly = ehs, alz = eht));
			cl = globs.define(new ClassBindSymbol("Script_GetVFXPos", ama = ehu));
			cl.define(new FieldSymbol("tag", globs.type("int"), amb = ehv, amc = ehw));
			cl.define(new FieldSymbol("child", globs.type("string"), amd = ehx, ame = ehy));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), amf = ehz, amg = eia));
			cl = globs.define(new ClassBindSymbol("Script_IsVFX", amh = eib));
			cl.define(new FieldSymbol("tag", globs.type("int"), ami = eic, amj = eid));
			cl = globs.define(new ClassBindSymbol("Script_KillVFX", amk = eie));
			cl.define(new FieldSymbol("tag", globs.type("int"), aml = eif, amm = eig));
			cl = globs.define(new ClassBindSymbol("Script_HasVFX", amn = eih));
			cl.define(new FieldSymbol("tag", globs.type("int"), amo = eii, amp = func0));
		}
	}
}
