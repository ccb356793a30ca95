// Generated from BHL_DLL_AutoBindings.Script_CalcShortLocationUnitsLevelTemp_Script_LimitIsReached.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart21(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_CalcShortLocationUnitsLevelTemp", cew = gao));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cex = gap, cey = gaq));
			klass.define(new FieldSymbol("base_level", globs.type("int"), cez = gar, cfa = gas));
			klass = globs.define(new ClassBindSymbol("Script_GetRefEffectPowerForRealLevel", cfb = gat));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cfc = gau, cfd = gav));
			klass.define(new FieldSymbol("min_level", globs.type("int"), cfe = gaw, cff = gax));
			klass = globs.define(new ClassBindSymbol("Script_GetRefEffectPowerForAttackLevel", cfg = gay));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cfh = gaz, cfi = gba));
			klass.define(new FieldSymbol("min_level", globs.type("int"), cfj = gbb, cfk = gbc));
			klass = globs.define(new ClassBindSymbol("Script_ArenaChanged", cfl = gbd));
			klass.define(new FieldSymbol("skip_additional", globs.type("int"), cfm = gbe, cfn = gbf));
			klass = globs.define(new ClassBindSymbol("Script_GetRandomPosNear", cfo = gbg));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cfp = gbh, cfq = gbi));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cfr = gbj, cfs = gbk));
			klass.define(new FieldSymbol("radius", globs.type("float"), cft = gbl, cfu = gbm));
			klass = globs.define(new ClassBindSymbol("Script_SaveActiveArena", cfv = gbn));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cfw = gbo, cfx = gbp));
			klass = globs.define(new ClassBindSymbol("Script_ActivateFriendChest", cfy = gbq));
			klass.define(new FieldSymbol("tag", globs.type("int"), cfz = gbr, cga = gbs));
			klass = globs.define(new ClassBindSymbol("Script_SetOfferActive", cgb = gbt));
			klass.define(new FieldSymbol("offer_id", globs.type("int"), cgc = gbu, cgd = gbv));
			klass.define(new FieldSymbol("active", globs.type("int"), cge = gbw, cgf = gbx));
			klass = globs.define(new ClassBindSymbol("Script_SetOfferFresh", cgg = gby));
			klass.define(new FieldSymbol("offer_id", globs.type("int"), cgh = gbz, cgi = gca));
			klass.define(new FieldSymbol("fresh", globs.type("int"), cgj = gcb, cgk = gcc));
			klass = globs.define(new ClassBindSymbol("Script_IsOfferActive", cgl = gcd));
			klass.define(new FieldSymbol("offer_id", globs.type("int"), cgm = gce, cgn = gcf));
			klass = globs.define(new ClassBindSymbol("Script_SaveStampToVar", cgo = gcg));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), cgp = gch, cgq = gci));
			klass.define(new FieldSymbol("offset", globs.type("int"), cgr = gcj, cgs = gck));
			klass = globs.define(new ClassBindSymbol("Script_UpgradeInventory", cgt = gcl));
			klass.define(new FieldSymbol("slots", globs.type("int"), cgu = gcm, cgv = gcn));
			klass = globs.define(new ClassBindSymbol("Script_GetLocationLevel", cgw = gco));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cgx = gcp, cgy = gcq));
			klass = globs.define(new ClassBindSymbol("Script_GetProjectilesAvoidPos", cgz = gcr));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cha = gcs, chb = gct));
			klass.define(new FieldSymbol("min_step", globs.type("float"), chc = gcu, chd = gcv));
			klass.define(new FieldSymbol("max_step", globs.type("float"), che = gcw, chf = gcx));
			klass = globs.define(new ClassBindSymbol("Script_AddAttackIntentionCircle", chg = gcy));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), chh = gcz, chi = gda));
			klass.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), chj = gdb, chk = gdc));
			klass.define(new FieldSymbol("radius", globs.type("float"), chl = gdd, chm = gde));
			klass.define(new FieldSymbol("ttl", globs.type("float"), chn = gdf, cho = gdg));
			klass = globs.define(new ClassBindSymbol("Script_GetAttacksIntentionsAvoidPos", chp = gdh));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), chq = gdi, chr = gdj));
			klass.define(new FieldSymbol("min_step", globs.type("float"), chs = gdk, cht = gdl));
			klass.define(new FieldSymbol("max_step", globs.type("float"), chu = gdm, chv = gdn));
			klass = globs.define(new ClassBindSymbol("Script_AddAttackIntentionSector", chw = gdo));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), chx = gdp, chy = gdq));
			klass.define(new FieldSymbol("radius", globs.type("float"), chz = gdr, cia = gds));
			klass.define(new FieldSymbol("angle", globs.type("float"), cib = gdt, cic = gdu));
			klass.define(new FieldSymbol("ttl", globs.type("float"), cid = gdv, cie = gdw));
			klass = globs.define(new ClassBindSymbol("Script_SetLighting", cif = gdx));
			klass.define(new FieldSymbol("value", globs.type("int"), cig = gdy, cih = gdz));
			klass = globs.define(new ClassBindSymbol("Script_DateReached", cii = gea));
			klass.define(new FieldSymbol("stamp", globs.type("int"), cij = geb, cik = gec));
			klass.define(new FieldSymbol("universal", globs.type("int"), cil = ged, cim = gee));
			klass = globs.define(new ClassBindSymbol("ConfPromoEvent", cin = gef));
			klass.define(new FieldSymbol("tag", globs.type("int"), cio = geg, cip = geh));
			klass = globs.define(new ClassBindSymbol("Script_AddPromoEvent", ciq = gei));
			klass.define(new FieldSymbol("events", globs.type("ConfPromoEvent[]"), cir = gej, cis = gek));
			klass = globs.define(new ClassBindSymbol("Script_RemovePromoEvent", cit = gel));
			klass.define(new FieldSymbol("tag", globs.type("int"), ciu = gen, civ = geo));
			klass = globs.define(new ClassBindSymbol("Script_LimitIsReached", ciw = gep));
			klass.define(new FieldSymbol("limit", globs.type("EnumLimit"), cix = geq, ciy = ger));
			klass.define(new FieldSymbol("arg", globs.type("int"), ciz = ges, cja = geu));
		}
	}
}
