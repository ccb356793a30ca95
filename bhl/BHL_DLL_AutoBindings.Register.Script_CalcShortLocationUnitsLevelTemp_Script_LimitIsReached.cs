// Generated from BHL_DLL_AutoBindings.Script_CalcShortLocationUnitsLevelTemp_Script_LimitIsReached.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart21(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_CalcShortLocationUnitsLevelTemp", cew = Script_CalcShortLocationUnitsLevelTemp_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cex = Script_CalcShortLocationUnitsLevelTemp_get_var, cey = Script_CalcShortLocationUnitsLevelTemp_set_var));
			klass.define(new FieldSymbol("base_level", globs.type("int"), cez = Script_CalcShortLocationUnitsLevelTemp_get_base_level, cfa = Script_CalcShortLocationUnitsLevelTemp_set_base_level));
			klass = globs.define(new ClassBindSymbol("Script_GetRefEffectPowerForRealLevel", cfb = Script_GetRefEffectPowerForRealLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cfc = Script_GetRefEffectPowerForRealLevel_get_var, cfd = Script_GetRefEffectPowerForRealLevel_set_var));
			klass.define(new FieldSymbol("min_level", globs.type("int"), cfe = Script_GetRefEffectPowerForRealLevel_get_min_level, cff = Script_GetRefEffectPowerForRealLevel_set_min_level));
			klass = globs.define(new ClassBindSymbol("Script_GetRefEffectPowerForAttackLevel", cfg = Script_GetRefEffectPowerForAttackLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cfh = Script_GetRefEffectPowerForAttackLevel_get_var, cfi = Script_GetRefEffectPowerForAttackLevel_set_var));
			klass.define(new FieldSymbol("min_level", globs.type("int"), cfj = Script_GetRefEffectPowerForAttackLevel_get_min_level, cfk = Script_GetRefEffectPowerForAttackLevel_set_min_level));
			klass = globs.define(new ClassBindSymbol("Script_ArenaChanged", cfl = Script_ArenaChanged_New));
			klass.define(new FieldSymbol("skip_additional", globs.type("int"), cfm = Script_ArenaChanged_get_skip_additional, cfn = Script_ArenaChanged_set_skip_additional));
			klass = globs.define(new ClassBindSymbol("Script_GetRandomPosNear", cfo = Script_GetRandomPosNear_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), cfp = Script_GetRandomPosNear_get_target, cfq = Script_GetRandomPosNear_set_target));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cfr = Script_GetRandomPosNear_get_var, cfs = Script_GetRandomPosNear_set_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), cft = Script_GetRandomPosNear_get_radius, cfu = Script_GetRandomPosNear_set_radius));
			klass = globs.define(new ClassBindSymbol("Script_SaveActiveArena", cfv = Script_SaveActiveArena_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cfw = Script_SaveActiveArena_get_var, cfx = Script_SaveActiveArena_set_var));
			klass = globs.define(new ClassBindSymbol("Script_ActivateFriendChest", cfy = Script_ActivateFriendChest_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), cfz = Script_ActivateFriendChest_get_tag, cga = Script_ActivateFriendChest_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_SetOfferActive", cgb = Script_SetOfferActive_New));
			klass.define(new FieldSymbol("offer_id", globs.type("int"), cgc = Script_SetOfferActive_get_offer_id, cgd = Script_SetOfferActive_set_offer_id));
			klass.define(new FieldSymbol("active", globs.type("int"), cge = Script_SetOfferActive_get_active, cgf = Script_SetOfferActive_set_active));
			klass = globs.define(new ClassBindSymbol("Script_SetOfferFresh", cgg = Script_SetOfferFresh_New));
			klass.define(new FieldSymbol("offer_id", globs.type("int"), cgh = Script_SetOfferFresh_get_offer_id, cgi = Script_SetOfferFresh_set_offer_id));
			klass.define(new FieldSymbol("fresh", globs.type("int"), cgj = Script_SetOfferFresh_get_fresh, cgk = Script_SetOfferFresh_set_fresh));
			klass = globs.define(new ClassBindSymbol("Script_IsOfferActive", cgl = Script_IsOfferActive_New));
			klass.define(new FieldSymbol("offer_id", globs.type("int"), cgm = Script_IsOfferActive_get_offer_id, cgn = Script_IsOfferActive_set_offer_id));
			klass = globs.define(new ClassBindSymbol("Script_SaveStampToVar", cgo = Script_SaveStampToVar_New));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), cgp = Script_SaveStampToVar_get_out_var, cgq = Script_SaveStampToVar_set_out_var));
			klass.define(new FieldSymbol("offset", globs.type("int"), cgr = Script_SaveStampToVar_get_offset, cgs = Script_SaveStampToVar_set_offset));
			klass = globs.define(new ClassBindSymbol("Script_UpgradeInventory", cgt = Script_UpgradeInventory_New));
			klass.define(new FieldSymbol("slots", globs.type("int"), cgu = Script_UpgradeInventory_get_slots, cgv = Script_UpgradeInventory_set_slots));
			klass = globs.define(new ClassBindSymbol("Script_GetLocationLevel", cgw = Script_GetLocationLevel_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cgx = Script_GetLocationLevel_get_var, cgy = Script_GetLocationLevel_set_var));
			klass = globs.define(new ClassBindSymbol("Script_GetProjectilesAvoidPos", cgz = Script_GetProjectilesAvoidPos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), cha = Script_GetProjectilesAvoidPos_get_var, chb = Script_GetProjectilesAvoidPos_set_var));
			klass.define(new FieldSymbol("min_step", globs.type("float"), chc = Script_GetProjectilesAvoidPos_get_min_step, chd = Script_GetProjectilesAvoidPos_set_min_step));
			klass.define(new FieldSymbol("max_step", globs.type("float"), che = Script_GetProjectilesAvoidPos_get_max_step, chf = Script_GetProjectilesAvoidPos_set_max_step));
			klass = globs.define(new ClassBindSymbol("Script_AddAttackIntentionCircle", chg = Script_AddAttackIntentionCircle_New));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), chh = Script_AddAttackIntentionCircle_get_party, chi = Script_AddAttackIntentionCircle_set_party));
			klass.define(new FieldSymbol("pos_var", globs.type("ConfVarName"), chj = Script_AddAttackIntentionCircle_get_pos_var, chk = Script_AddAttackIntentionCircle_set_pos_var));
			klass.define(new FieldSymbol("radius", globs.type("float"), chl = Script_AddAttackIntentionCircle_get_radius, chm = Script_AddAttackIntentionCircle_set_radius));
			klass.define(new FieldSymbol("ttl", globs.type("float"), chn = Script_AddAttackIntentionCircle_get_ttl, cho = Script_AddAttackIntentionCircle_set_ttl));
			klass = globs.define(new ClassBindSymbol("Script_GetAttacksIntentionsAvoidPos", chp = Script_GetAttacksIntentionsAvoidPos_New));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), chq = Script_GetAttacksIntentionsAvoidPos_get_var, chr = Script_GetAttacksIntentionsAvoidPos_set_var));
			klass.define(new FieldSymbol("min_step", globs.type("float"), chs = Script_GetAttacksIntentionsAvoidPos_get_min_step, cht = Script_GetAttacksIntentionsAvoidPos_set_min_step));
			klass.define(new FieldSymbol("max_step", globs.type("float"), chu = Script_GetAttacksIntentionsAvoidPos_get_max_step, chv = Script_GetAttacksIntentionsAvoidPos_set_max_step));
			klass = globs.define(new ClassBindSymbol("Script_AddAttackIntentionSector", chw = Script_AddAttackIntentionSector_New));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), chx = Script_AddAttackIntentionSector_get_party, chy = Script_AddAttackIntentionSector_set_party));
			klass.define(new FieldSymbol("radius", globs.type("float"), chz = Script_AddAttackIntentionSector_get_radius, cia = Script_AddAttackIntentionSector_set_radius));
			klass.define(new FieldSymbol("angle", globs.type("float"), cib = Script_AddAttackIntentionSector_get_angle, cic = Script_AddAttackIntentionSector_set_angle));
			klass.define(new FieldSymbol("ttl", globs.type("float"), cid = Script_AddAttackIntentionSector_get_ttl, cie = Script_AddAttackIntentionSector_set_ttl));
			klass = globs.define(new ClassBindSymbol("Script_SetLighting", cif = Script_SetLighting_New));
			klass.define(new FieldSymbol("value", globs.type("int"), cig = Script_SetLighting_get_value, cih = Script_SetLighting_set_value));
			klass = globs.define(new ClassBindSymbol("Script_DateReached", cii = Script_DateReached_New));
			klass.define(new FieldSymbol("stamp", globs.type("int"), cij = Script_DateReached_get_stamp, cik = Script_DateReached_set_stamp));
			klass.define(new FieldSymbol("universal", globs.type("int"), cil = Script_DateReached_get_universal, cim = Script_DateReached_set_universal));
			klass = globs.define(new ClassBindSymbol("ConfPromoEvent", cin = ConfPromoEvent_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), cio = ConfPromoEvent_get_tag, cip = ConfPromoEvent_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_AddPromoEvent", ciq = Script_AddPromoEvent_New));
			klass.define(new FieldSymbol("events", globs.type("ConfPromoEvent[]"), cir = Script_AddPromoEvent_get_events, cis = Script_AddPromoEvent_set_events));
			klass = globs.define(new ClassBindSymbol("Script_RemovePromoEvent", cit = Script_RemovePromoEvent_New));
			klass.define(new FieldSymbol("tag", globs.type("int"), ciu = Script_RemovePromoEvent_get_tag, civ = Script_RemovePromoEvent_set_tag));
			klass = globs.define(new ClassBindSymbol("Script_LimitIsReached", ciw = Script_LimitIsReached_New));
			klass.define(new FieldSymbol("limit", globs.type("EnumLimit"), cix = Script_LimitIsReached_get_limit, ciy = Script_LimitIsReached_set_limit));
			klass.define(new FieldSymbol("arg", globs.type("int"), ciz = Script_LimitIsReached_get_arg, cja = Script_LimitIsReached_set_arg));
		}
	}
}
