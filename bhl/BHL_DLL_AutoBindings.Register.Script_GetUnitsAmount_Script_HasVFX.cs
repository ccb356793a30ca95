// Generated from BHL_DLL_AutoBindings.Script_GetUnitsAmount_Script_HasVFX.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart10(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_GetUnitsAmount", aij = eee));
			klass.define(new FieldSymbol("matcher", globs.type("ConfMatcher"), aik = eef, ail = eeg));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), aim = eeh, ain = eei));
			klass = globs.define(new ClassBindSymbol("Script_CompareKillsAmount", aio = eej));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), aip = eek, aiq = eel));
			klass.define(new FieldSymbol("count", globs.type("int"), air = eem, ais = een));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), ait = eeo, aiu = eep));
			klass = globs.define(new ClassBindSymbol("Script_GetUnitKillsAmount", aiv = eeq));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aiw = eer, aix = ees));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), aiy = eet, aiz = eeu));
			klass = globs.define(new ClassBindSymbol("Script_ResetKillsAmount", aja = eev));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), ajb = eew, ajc = eex));
			klass = globs.define(new ClassBindSymbol("Script_CompareAttacksAmount", ajd = eey));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), aje = eez, ajf = efa));
			klass.define(new FieldSymbol("count", globs.type("int"), ajg = efb, ajh = efc));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), aji = efd, ajj = efe));
			klass = globs.define(new ClassBindSymbol("Script_ShowVFX", ajk = eff));
			klass.define(new FieldSymbol("prefab", globs.type("string"), ajl = efg, ajm = efh));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), ajn = efi, ajo = efj));
			klass.define(new FieldSymbol("rot", globs.type("ConfRotation"), ajp = efk, ajq = efl));
			klass.define(new FieldSymbol("alpha", globs.type("float"), ajr = efm, ajs = efn));
			klass.define(new FieldSymbol("tag", globs.type("int"), ajt = efo, aju = efp));
			klass.define(new FieldSymbol("scale_multiply", globs.type("float"), ajv = efq, ajw = efr));
			klass.define(new FieldSymbol("scale", globs.type("ConfVec3"), ajx = efs, ajy = eft));
			klass.define(new FieldSymbol("detached", globs.type("int"), ajz = efu, aka = efv));
			klass.define(new FieldSymbol("manual", globs.type("int"), akb = efw, akc = efx));
			klass.define(new FieldSymbol("billboard", globs.type("int"), akd = efy, ake = efz));
			klass.define(new FieldSymbol("ttl", globs.type("float"), akf = ega, akg = egb));
			klass.define(new FieldSymbol("emit_ttl", globs.type("float"), akh = egc, aki = egd));
			klass.define(new FieldSymbol("anim_param", globs.type("string"), akj = ege, akk = egf));
			klass.define(new FieldSymbol("anim_value", globs.type("float"), akl = egg, akm = egh));
			klass.define(new FieldSymbol("anim_layer", globs.type("string"), akn = egi, ako = egj));
			klass.define(new FieldSymbol("anim_layer_weight", globs.type("float"), akp = egk, akq = egl));
			klass.define(new FieldSymbol("hud_widget_offset", globs.type("int"), akr = egm, aks = egn));
			klass.define(new FieldSymbol("keep_rotation", globs.type("int"), akt = ego, aku = egp));
			klass = globs.define(new ClassBindSymbol("Script_UpdateVFX", akv = egq));
			klass.define(new FieldSymbol("tag", globs.type("int"), akw = egr, akx = egs));
			klass.define(new FieldSymbol("child", globs.type("string"), aky = egt, akz = egu));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), ala = egv, alb = egw));
			klass.define(new FieldSymbol("look_at_pos", globs.type("ConfPosition"), alc = egx, ald = egy));
			klass.define(new FieldSymbol("emission_rate", globs.type("int"), ale = egz, alf = eha));
			klass.define(new FieldSymbol("pos_smooth_damp", globs.type("int"), alg = ehb, alh = ehc));
			klass.define(new FieldSymbol("scale_multiply", globs.type("float"), ali = ehd, alj = ehe));
			klass.define(new FieldSymbol("scale", globs.type("ConfVec3"), alk = ehf, alm = ehg));
			klass.define(new FieldSymbol("alpha", globs.type("float"), aln = ehh, alo = ehi));
			klass.define(new FieldSymbol("anim_trigger", globs.type("string"), alp = ehj, alq = ehk));
			klass.define(new FieldSymbol("enable", globs.type("int"), alr = ehl, als = ehm));
			klass = globs.define(new ClassBindSymbol("Script_VFXProgress2Var", alt = ehn));
			klass.define(new FieldSymbol("tag", globs.type("int"), alu = eho, alv = ehp));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), alw = ehq, alx = ehr));
			klass.define(new FieldSymbol("mode", globs.type("int"), aly = ehs, alz = eht));
			klass = globs.define(new ClassBindSymbol("Script_GetVFXPos", ama = ehu));
			klass.define(new FieldSymbol("tag", globs.type("int"), amb = ehv, amc = ehw));
			klass.define(new FieldSymbol("child", globs.type("string"), amd = ehx, ame = ehy));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), amf = ehz, amg = eia));
			klass = globs.define(new ClassBindSymbol("Script_IsVFX", amh = eib));
			klass.define(new FieldSymbol("tag", globs.type("int"), ami = eic, amj = eid));
			klass = globs.define(new ClassBindSymbol("Script_KillVFX", amk = eie));
			klass.define(new FieldSymbol("tag", globs.type("int"), aml = eif, amm = eig));
			klass = globs.define(new ClassBindSymbol("Script_HasVFX", amn = eih));
			klass.define(new FieldSymbol("tag", globs.type("int"), amo = eii, amp = func0));
		}
	}
}
