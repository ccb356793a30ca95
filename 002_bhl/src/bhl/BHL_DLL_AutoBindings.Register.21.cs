// Generated from BHL_DLL_AutoBindings.21.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart21(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_CalcShortLocationUnitsLevelTemp", cew = gao));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cex = gap, cey = gaq));
			cl.define(new FieldSymbol("base_level", globs.type("int"), cez = gar, cfa = gas));
			cl = globs.define(new ClassBindSymbol("Script_GetRefEffectPowerForRealLevel", cfb = gat));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cfc = gau, cfd = gav));
			cl.define(new FieldSymbol("min_level", globs.type("int"), cfe = gaw, cff = gax));
			cl = globs.define(new ClassBindSymbol("Script_GetRefEffectPowerForAttackLevel", cfg = gay));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cfh = gaz, cfi = gba));
			cl.define(new FieldSymbol("min_level", globs.type("int"), cfj = gbb, cfk = gbc));
			cl = globs.define(new ClassBindSymbol("Script_ArenaChanged", cfl = gbd));
			cl.define(new FieldSymbol("skip_additional", globs.type("int"), cfm = gbe, cfn = gbf));
			cl = globs.define(new ClassBindSymbol("Script_GetRandomPosNear", cfo = gbg));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), cfp = gbh, cfq = gbi));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cfr = gbj, cfs = gbk));
			cl.define(new FieldSymbol("radius", globs.type("float"), cft = gbl, cfu = gbm));
			cl = globs.define(new ClassBindSymbol("Script_SaveActiveArena", cfv = gbn));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cfw = gbo, cfx = gbp));
			cl = globs.define(new ClassBindSymbol("Script_ActivateFriendChest", cfy = gbq));
			cl.define(new FieldSymbol("tag", globs.type("int"), cfz = gbr, cga = gbs));
			cl = globs.define(new ClassBindSymbol("Script_SetOfferActive", cgb = gbt));
			cl.define(new FieldSymbol("offer_id", globs.type("int"), cgc = gbu, cgd = gbv));
			cl.define(new FieldSymbol("active", globs.type("int"), cge = gbw, cgf = gbx));
			cl = globs.define(new ClassBindSymbol("Script_SetOfferFresh", cgg = gby));
			cl.define(new FieldSymbol("offer_id", globs.type("int"), cgh = gbz, cgi = gca));
			cl.define(new FieldSymbol("fresh", globs.type("int"), cgj = gcb, cgk = gcc));
			cl = globs.define(new ClassBindSymbol("Script_IsOfferActive", cgl = gcd));
			cl.define(new FieldSymbol("offer_id", globs.type("int"), cgm = gce, cgn = gcf));
			cl = globs.define(new ClassBindSymbol("Script_SaveStampToVar", cgo = gcg));
			cl.define(new FieldSymbol("out_var", globs.type("ConfVarName"), cgp = gch, cgq = gci));
			cl.define(new FieldSymbol("offset", globs.type("int"), cgr = gcj, cgs = gck));
			cl = globs.define(new ClassBindSymbol("Script_UpgradeInventory", cgt = gcl));
			cl.define(new FieldSymbol("slots", globs.type("int"), cgu = gcm, cgv = gcn));
			cl = globs.define(new ClassBindSymbol("Script_GetLocationLevel", cgw = gco));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cgx = gcp, cgy = gcq));
			cl = globs.define(new ClassBindSymbol("Script_GetProjectilesAvoidPos", cgz = gcr));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), cha = gcs, chb = gct));
			cl.define(new FieldSymbol("min_step", globs.type("float"), chc = gcu, chd = gcv));
			cl.define(new FieldSymbol("max_step", globs.type("float"), che = gcw, chf = gcx));
			cl = globs.define(new ClassBindSymbol("Script_AddAttackIntentionCircle", chg = gcy));
			cl.define(new FieldSymbol("party", globs.type("EnumParty"), chh = gcz, chi = gda));
			cl.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), chj = gdb, chk = gdc));
			cl.define(new FieldSymbol("radius", globs.type("float"), chl = gdd, chm = gde));
			cl.define(new FieldSymbol("ttl", globs.type("float"), chn = gdf, cho = gdg));
			cl = globs.define(new ClassBindSymbol("Script_GetAttacksIntentionsAvoidPos", chp = gdh));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), chq = gdi, chr = gdj));
			cl.define(new FieldSymbol("min_step", globs.type("float"), chs = gdk, cht = gdl));
			cl.define(new FieldSymbol("max_step", globs.type("float"), chu = gdm, chv = gdn));
			cl = globs.define(new ClassBindSymbol("Script_AddAttackIntentionSector", chw = gdo));
			cl.define(new FieldSymbol("party", globs.type("EnumParty"), chx = gdp, chy = gdq));
			cl.define(new FieldSymbol("radius", globs.type("float"), chz = gdr, cia = gds));
			cl.define(new FieldSymbol("angle", globs.type("float"), cib = gdt, cic = gdu));
			cl.define(new FieldSymbol("ttl", globs.type("float"), cid = gdv, cie = gdw));
			cl = globs.define(new ClassBindSymbol("Script_SetLighting", cif = gdx));
			cl.define(new FieldSymbol("value", globs.type("int"), cig = gdy, cih = gdz));
			cl = globs.define(new ClassBindSymbol("Script_DateReached", cii = gea));
			cl.define(new FieldSymbol("stamp", globs.type("int"), cij = geb, cik = gec));
			cl.define(new FieldSymbol("universal", globs.type("int"), cil = ged, cim = gee));
			cl = globs.define(new ClassBindSymbol("ConfPromoEvent", cin = gef));
			cl.define(new FieldSymbol("tag", globs.type("int"), cio = geg, cip = geh));
			cl = globs.define(new ClassBindSymbol("Script_AddPromoEvent", ciq = gei));
			cl.define(new FieldSymbol("events", globs.type("ConfPromoEvent[]"), cir = gej, cis = gek));
			cl = globs.define(new ClassBindSymbol("Script_RemovePromoEvent", cit = gel));
			cl.define(new FieldSymbol("tag", globs.type("int"), ciu = gen, civ = geo));
			cl = globs.define(new ClassBindSymbol("Script_LimitIsReached", ciw = gep));
			cl.define(new FieldSymbol("limit", globs.type("EnumLimit"), cix = geq, ciy = ger));
			cl.define(new FieldSymbol("arg", globs.type("int"), ciz = ges, cja = geu));
		}
	}
}
