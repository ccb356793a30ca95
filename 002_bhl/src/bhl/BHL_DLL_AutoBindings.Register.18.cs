// Generated from BHL_DLL_AutoBindings.18.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart18(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_UnitHasItem", brp = CreateC734));
			cl.define(new FieldSymbol("proto_id", globs.type("int"), brq = GetC735, brr = GetC736));
			cl.define(new FieldSymbol("spec", globs.type("ConfCraftItem"), brs = GetC737, brt = GetC738));
			cl.define(new FieldSymbol("amount", globs.type("float"), bru = GetC739, brv = GetC740));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), brw = GetC741, brx = SetC741));
			cl = globs.define(new ClassBindSymbol("Script_PointToObject", bry = CreateC745));
			cl.define(new FieldSymbol("obj", globs.type("string"), brz = GetC746, bsa = GetC747));
			cl = globs.define(new ClassBindSymbol("Script_ObjectIsActive", bsb = CreateC749));
			cl.define(new FieldSymbol("obj", globs.type("string"), bsc = GetC750, bsd = GetC751));
			cl = globs.define(new ClassBindSymbol("Script_UnitHasItemToEquip", bse = CreateC753));
			cl.define(new FieldSymbol("mask_var", globs.type("ConfVarName"), bsf = GetC754, bsg = GetC755));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bsh = GetC756, bsi = SetC756));
			cl = globs.define(new ClassBindSymbol("Script_UnitHasAbilityToEquip", bsj = CreateC761));
			cl.define(new FieldSymbol("limit_var", globs.type("ConfVarName"), bsk = GetC762, bsl = GetC763));
			cl.define(new FieldSymbol("limit_val", globs.type("int"), bsm = GetC764, bsn = GetC765));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bso = GetC766, bsp = SetC766));
			cl = globs.define(new ClassBindSymbol("Script_ShowItemToEquip", bsq = CreateC769));
			cl.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bsr = GetC770, bss = GetC771));
			cl.define(new FieldSymbol("forced_proto_id", globs.type("int"), bst = GetC772, bsu = GetC773));
			cl = globs.define(new ClassBindSymbol("Script_ShowAbilityToEquip", bsv = CreateC775));
			cl.define(new FieldSymbol("limit_var", globs.type("ConfVarName"), bsw = GetC776, bsx = GetC777));
			cl.define(new FieldSymbol("limit_val", globs.type("int"), bsy = GetC778, bsz = GetC779));
			cl = globs.define(new ClassBindSymbol("Script_ShowItemToUpgrade", bta = CreateC781));
			cl.define(new FieldSymbol("min_level", globs.type("int"), btb = GetC784, btc = GetC785));
			cl = globs.define(new ClassBindSymbol("Script_ShowAbilityToUpgrade", btd = CreateC787));
			cl.define(new FieldSymbol("min_level", globs.type("int"), bte = GetC788, btf = GetC789));
			cl = globs.define(new ClassBindSymbol("Script_UnitHasAbilityToUpgrade", btg = CreateC791));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bth = GetC792, bti = SetC792));
			cl.define(new FieldSymbol("min_level", globs.type("int"), btj = GetC793, btk = GetC794));
			cl = globs.define(new ClassBindSymbol("Script_CountInventoryValue", btl = CreateC799));
			cl.define(new FieldSymbol("value", globs.type("EnumInventoryValue"), btm = GetC810, btn = GetC811));
			cl.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bto = GetC812, btp = GetC813));
			cl = globs.define(new ClassBindSymbol("Script_ShowCraftIngredient", btq = CreateC815));
			cl.define(new FieldSymbol("is_ability_upgrade", globs.type("int"), btr = GetC816, bts = GetC817));
			cl = globs.define(new ClassBindSymbol("Script_UnitHasEnoughItemsToUpgradeSomething", btt = CreateC819));
			cl.define(new FieldSymbol("min_level", globs.type("int"), btu = GetC822, btv = GetC823));
			cl = globs.define(new ClassBindSymbol("Script_ShowObject", btw = CreateC826));
			cl.define(new FieldSymbol("obj", globs.type("string"), btx = GetC827, bty = GetC828));
			cl.define(new FieldSymbol("show", globs.type("int"), btz = GetC829, bua = GetC830));
			cl = globs.define(new ClassBindSymbol("Script_GetPotionCost", bub = CreateC836));
			cl.define(new FieldSymbol("type", globs.type("EnumPotionCost"), buc = GetC839, bud = GetC840));
			cl.define(new FieldSymbol("index", globs.type("int"), bue = GetC841, buf = GetC842));
			cl.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bug = GetC843, buh = GetC844));
			cl = globs.define(new ClassBindSymbol("Script_FindVisibleLootChest", bui = CreateC850));
			cl.define(new FieldSymbol("out_var", globs.type("ConfVarName"), buj = GetC851, buk = GetC852));
			cl.define(new FieldSymbol("allow_in_battle", globs.type("int"), bul = GetC853, bum = GetC854));
			cl = globs.define(new ClassBindSymbol("Script_CanAddJob", bun = CreateC857));
			cl.define(new FieldSymbol("type", globs.type("EnumItemList"), buo = GetC858, bup = GetC859));
			cl = globs.define(new ClassBindSymbol("Script_HasJobDone", buq = CreateC861));
			cl.define(new FieldSymbol("type", globs.type("EnumItemList"), bur = GetC862, bus = GetC863));
			cl = globs.define(new ClassBindSymbol("Script_FindJob", but = CreateC865));
			cl.define(new FieldSymbol("type", globs.type("EnumItemList"), buu = GetC866, buv = GetC867));
			cl.define(new FieldSymbol("spec", globs.type("ConfCraftItem"), buw = GetC868, bux = GetC869));
			cl.define(new FieldSymbol("out_var", globs.type("ConfVarName"), buy = GetC870, buz = GetC871));
			cl = globs.define(new ClassBindSymbol("Script_EventFire", bva = CreateC876));
			cl.define(new FieldSymbol("name", globs.type("string"), bvb = GetC877, bvc = GetC878));
			cl = globs.define(new ClassBindSymbol("Script_EventWait", bvd = CreateC880));
			cl.define(new FieldSymbol("name", globs.type("string"), bve = GetC881, bvf = GetC882));
			cl = globs.define(new ClassBindSymbol("Script_ShowUnit", bvg = CreateC892));
			cl.define(new FieldSymbol("proto_id", globs.type("int"), bvh = GetC897, bvi = GetC898));
			cl.define(new FieldSymbol("show", globs.type("int"), bvj = GetC899, bvk = GetC900));
			cl = globs.define(new ClassBindSymbol("Script_UnitIsShown", bvl = CreateC902));
			cl.define(new FieldSymbol("proto_id", globs.type("int"), bvm = GetC903, bvn = GetC904));
			cl = globs.define(new ClassBindSymbol("Script_AsyncLoadAssets", bvo = CreateC907));
			cl.define(new FieldSymbol("assets", globs.type("string[]"), bvp = GetC908, bvq = SetC908));
			cl.define(new FieldSymbol("unload_on_defer", globs.type("int"), bvr = Script_AsyncLoadAssets_get_unload_on_defer, bvs = Script_AsyncLoadAssets_set_unload_on_defer));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), bvt = Script_AsyncLoadAssets_get_target, bvu = Script_AsyncLoadAssets_set_target));
		}
	}
}
