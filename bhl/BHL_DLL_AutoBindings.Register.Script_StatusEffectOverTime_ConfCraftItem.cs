// Generated from BHL_DLL_AutoBindings.Script_StatusEffectOverTime_ConfCraftItem.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart17(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectOverTime", bnb = Script_StatusEffectOverTime_new));
			klass.define(new FieldSymbol("hit_type", globs.type("EnumHit"), bnc = Script_StatusEffectOverTime_get_hit_type, bnd = Script_StatusEffectOverTime_set_hit_type));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bne = Script_StatusEffectOverTime_get_effect, bnf = Script_StatusEffectOverTime_set_effect));
			klass.define(new FieldSymbol("values", globs.type("ConfIntervalValue[]"), bng = Script_StatusEffectOverTime_get_values, bnh = Script_StatusEffectOverTime_set_values));
			klass.define(new FieldSymbol("effect_value", globs.type("float"), bni = Script_StatusEffectOverTime_get_effect_value, bnj = Script_StatusEffectOverTime_set_effect_value));
			klass.define(new FieldSymbol("knock_down", globs.type("int"), bnk = Script_StatusEffectOverTime_get_knock_down, bnl = Script_StatusEffectOverTime_set_knock_down));
			klass.define(new FieldSymbol("freq_per_sec", globs.type("float"), bnm = Script_StatusEffectOverTime_get_freq_per_sec, bnn = Script_StatusEffectOverTime_set_freq_per_sec));
			klass.define(new FieldSymbol("is_healing", globs.type("int"), bno = Script_StatusEffectOverTime_get_is_healing, bnp = Script_StatusEffectOverTime_set_is_healing));
			klass.define(new FieldSymbol("is_inflictor_base_dmg", globs.type("int"), bnq = Script_StatusEffectOverTime_get_is_inflictor_base_dmg, bnr = Script_StatusEffectOverTime_set_is_inflictor_base_dmg));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectIsActive", bns = Script_StatusEffectIsActive_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bnt = Script_StatusEffectIsActive_get_effect, bnu = Script_StatusEffectIsActive_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bnv = Script_StatusEffectIsActive_get_target, bnw = Script_StatusEffectIsActive_set_target));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectStop", bnx = Script_StatusEffectStop_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bny = Script_StatusEffectStop_get_effect, bnz = Script_StatusEffectStop_set_effect));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectWait", boa = Script_StatusEffectWait_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bob = Script_StatusEffectWait_get_effect, boc = Script_StatusEffectWait_set_effect));
			klass.define(new FieldSymbol("sec", globs.type("float"), bod = Script_StatusEffectWait_get_sec, boe = Script_StatusEffectWait_set_sec));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectSetImmunity", bof = Script_StatusEffectSetImmunity_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bog = Script_StatusEffectSetImmunity_get_effect, boh = Script_StatusEffectSetImmunity_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), boi = Script_StatusEffectSetImmunity_get_target, boj = Script_StatusEffectSetImmunity_set_target));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectResetImmunity", bok = Script_StatusEffectResetImmunity_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bol = Script_StatusEffectResetImmunity_get_effect, bom = Script_StatusEffectResetImmunity_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bon = Script_StatusEffectResetImmunity_get_target, boo = Script_StatusEffectResetImmunity_set_target));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectSetImmunityTemp", bop = Script_StatusEffectSetImmunityTemp_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), boq = Script_StatusEffectSetImmunityTemp_get_effect, bor = Script_StatusEffectSetImmunityTemp_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bos = Script_StatusEffectSetImmunityTemp_get_target, bot = Script_StatusEffectSetImmunityTemp_set_target));
			klass = globs.define(new ClassBindSymbol("Script_StatusEffectSetImmunityGuard", bou = Script_StatusEffectSetImmunityGuard_new));
			klass.define(new FieldSymbol("effect", globs.type("EnumStatusEffect"), bov = Script_StatusEffectSetImmunityGuard_get_effect, bow = Script_StatusEffectSetImmunityGuard_set_effect));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), box = Script_StatusEffectSetImmunityGuard_get_target, boy = Script_StatusEffectSetImmunityGuard_set_target));
			klass = globs.define(new ClassBindSymbol("Script_Say", boz = Script_Say_new));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bpa = Script_Say_get_target, bpb = Script_Say_set_target));
			klass.define(new FieldSymbol("type", globs.type("int"), bpc = Script_Say_get_type, bpd = Script_Say_set_type));
			klass.define(new FieldSymbol("msg", globs.type("string"), bpe = Script_Say_get_msg, bpf = Script_Say_set_msg));
			klass.define(new FieldSymbol("ttl", globs.type("float"), bpg = Script_Say_get_ttl, bph = Script_Say_set_ttl));
			klass.define(new FieldSymbol("dir", globs.type("float"), bpi = Script_Say_get_dir, bpj = Script_Say_set_dir));
			klass.define(new FieldSymbol("ref_pos", globs.type("ConfPosition"), bpk = Script_Say_get_ref_pos, bpl = Script_Say_set_ref_pos));
			klass = globs.define(new ClassBindSymbol("Script_SaySimple", bpm = Script_SaySimple_new));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), bpn = Script_SaySimple_get_pos, bpo = Script_SaySimple_set_pos));
			klass.define(new FieldSymbol("msg", globs.type("string"), bpp = Script_SaySimple_get_msg, bpq = Script_SaySimple_set_msg));
			klass.define(new FieldSymbol("ttl", globs.type("float"), bpr = Script_SaySimple_get_ttl, bps = Script_SaySimple_set_ttl));
			klass.define(new FieldSymbol("dir", globs.type("float"), bpt = Script_SaySimple_get_dir, bpu = Script_SaySimple_set_dir));
			klass = globs.define(new ClassBindSymbol("Script_UnitChange", bpv = Script_UnitChange_new));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), bpw = Script_UnitChange_get_unit, bpx = Script_UnitChange_set_unit));
			klass.define(new FieldSymbol("set_target", globs.type("ConfTarget"), bpy = Script_UnitChange_get_set_target, bpz = Script_UnitChange_set_set_target));
			klass.define(new FieldSymbol("go_pos", globs.type("ConfPosition"), bqa = Script_UnitChange_get_go_pos, bqb = Script_UnitChange_set_go_pos));
			klass.define(new FieldSymbol("pos", globs.type("ConfPosition"), bqc = Script_UnitChange_get_pos, bqd = Script_UnitChange_set_pos));
			klass.define(new FieldSymbol("screen_check", globs.type("int"), bqe = Script_UnitChange_get_screen_check, bqf = Script_UnitChange_set_screen_check));
			klass.define(new FieldSymbol("is_collideable", globs.type("int"), bqg = Script_UnitChange_get_is_collideable, bqh = Script_UnitChange_set_is_collideable));
			klass.define(new FieldSymbol("is_clickable", globs.type("int"), bqi = Script_UnitChange_get_is_clickable, bqj = Script_UnitChange_set_is_clickable));
			klass.define(new FieldSymbol("flags", globs.type("ConfUnitFlags"), bqk = Script_UnitChange_get_flags, bql = Script_UnitChange_set_flags));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), bqm = Script_UnitChange_get_party, bqn = Script_UnitChange_set_party));
			klass.define(new FieldSymbol("kill", globs.type("int"), bqo = Script_UnitChange_get_kill, bqp = Script_UnitChange_set_kill));
			klass.define(new FieldSymbol("active", globs.type("int"), bqq = Script_UnitChange_get_active, bqr = Script_UnitChange_set_active));
			klass = globs.define(new ClassBindSymbol("Script_UseWeaponAbility", bqs = Script_UseWeaponAbility_new));
			klass.define(new FieldSymbol("index", globs.type("int"), bqt = Script_UseWeaponAbility_get_index, bqu = Script_UseWeaponAbility_set_index));
			klass.define(new FieldSymbol("find_valid_index", globs.type("int"), bqv = Script_UseWeaponAbility_get_find_valid_index, bqw = Script_UseWeaponAbility_set_find_valid_index));
			klass = globs.define(new ClassBindSymbol("Script_PartyIs", bqx = Script_PartyIs_new));
			klass.define(new FieldSymbol("party", globs.type("EnumParty"), bqy = Script_PartyIs_get_party, bqz = Script_PartyIs_set_party));
			klass = globs.define(new ClassBindSymbol("ConfCraftItem", bra = ConfCraftItem_new));
			klass.define(new FieldSymbol("type", globs.type("EnumItemType"), brb = ConfCraftItem_get_type, brc = ConfCraftItem_set_type));
			klass.define(new FieldSymbol("level", globs.type("int"), brd = ConfCraftItem_get_level, bre = ConfCraftItem_set_level));
			klass.define(new FieldSymbol("equipment_slot", globs.type("EnumEquipmentSlot"), brf = ConfCraftItem_get_equipment_slot, brg = ConfCraftItem_set_equipment_slot));
			klass.define(new FieldSymbol("quality", globs.type("EnumItemQuality"), brh = ConfCraftItem_get_quality, bri = ConfCraftItem_set_quality));
			klass.define(new FieldSymbol("gem", globs.type("EnumSocketType"), brj = ConfCraftItem_get_gem, brk = ConfCraftItem_set_gem));
			klass.define(new FieldSymbol("can_be_empty", globs.type("int"), brl = ConfCraftItem_get_can_be_empty, brm = ConfCraftItem_set_can_be_empty));
			klass.define(new FieldSymbol("empty_ability_sockets", globs.type("int"), brn = ConfCraftItem_get_empty_ability_sockets, bro = ConfCraftItem_set_empty_ability_sockets));
		}
	}
}
