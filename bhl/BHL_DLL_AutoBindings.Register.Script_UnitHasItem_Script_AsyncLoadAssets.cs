// Generated from BHL_DLL_AutoBindings.Script_UnitHasItem_Script_AsyncLoadAssets.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart18(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_UnitHasItem", brp = CreateC734));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), brq = GetC735, brr = GetC736));
			klass.define(new FieldSymbol("spec", globs.type("ConfCraftItem"), brs = GetC737, brt = GetC738));
			klass.define(new FieldSymbol("amount", globs.type("float"), bru = GetC739, brv = GetC740));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), brw = GetC741, brx = SetC741));
			klass = globs.define(new ClassBindSymbol("Script_PointToObject", bry = CreateC745));
			klass.define(new FieldSymbol("obj", globs.type("string"), brz = GetC746, bsa = GetC747));
			klass = globs.define(new ClassBindSymbol("Script_ObjectIsActive", bsb = CreateC749));
			klass.define(new FieldSymbol("obj", globs.type("string"), bsc = GetC750, bsd = GetC751));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasItemToEquip", bse = CreateC753));
			klass.define(new FieldSymbol("mask_var", globs.type("ConfVarName"), bsf = GetC754, bsg = GetC755));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bsh = GetC756, bsi = SetC756));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasAbilityToEquip", bsj = CreateC761));
			klass.define(new FieldSymbol("limit_var", globs.type("ConfVarName"), bsk = GetC762, bsl = GetC763));
			klass.define(new FieldSymbol("limit_val", globs.type("int"), bsm = GetC764, bsn = GetC765));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bso = GetC766, bsp = SetC766));
			klass = globs.define(new ClassBindSymbol("Script_ShowItemToEquip", bsq = CreateC769));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bsr = GetC770, bss = GetC771));
			klass.define(new FieldSymbol("forced_proto_id", globs.type("int"), bst = GetC772, bsu = GetC773));
			klass = globs.define(new ClassBindSymbol("Script_ShowAbilityToEquip", bsv = CreateC775));
			klass.define(new FieldSymbol("limit_var", globs.type("ConfVarName"), bsw = GetC776, bsx = GetC777));
			klass.define(new FieldSymbol("limit_val", globs.type("int"), bsy = GetC778, bsz = GetC779));
			klass = globs.define(new ClassBindSymbol("Script_ShowItemToUpgrade", bta = CreateC781));
			klass.define(new FieldSymbol("min_level", globs.type("int"), btb = GetC784, btc = GetC785));
			klass = globs.define(new ClassBindSymbol("Script_ShowAbilityToUpgrade", btd = CreateC787));
			klass.define(new FieldSymbol("min_level", globs.type("int"), bte = GetC788, btf = GetC789));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasAbilityToUpgrade", btg = CreateC791));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bth = GetC792, bti = SetC792));
			klass.define(new FieldSymbol("min_level", globs.type("int"), btj = GetC793, btk = GetC794));
			klass = globs.define(new ClassBindSymbol("Script_CountInventoryValue", btl = CreateC799));
			klass.define(new FieldSymbol("value", globs.type("EnumInventoryValue"), btm = GetC810, btn = GetC811));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bto = GetC812, btp = GetC813));
			klass = globs.define(new ClassBindSymbol("Script_ShowCraftIngredient", btq = CreateC815));
			klass.define(new FieldSymbol("is_ability_upgrade", globs.type("int"), btr = GetC816, bts = GetC817));
			klass = globs.define(new ClassBindSymbol("Script_UnitHasEnoughItemsToUpgradeSomething", btt = CreateC819));
			klass.define(new FieldSymbol("min_level", globs.type("int"), btu = GetC822, btv = GetC823));
			klass = globs.define(new ClassBindSymbol("Script_ShowObject", btw = CreateC826));
			klass.define(new FieldSymbol("obj", globs.type("string"), btx = GetC827, bty = GetC828));
			klass.define(new FieldSymbol("show", globs.type("int"), btz = GetC829, bua = GetC830));
			klass = globs.define(new ClassBindSymbol("Script_GetPotionCost", bub = CreateC836));
			klass.define(new FieldSymbol("type", globs.type("EnumPotionCost"), buc = GetC839, bud = GetC840));
			klass.define(new FieldSymbol("index", globs.type("int"), bue = GetC841, buf = GetC842));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), bug = GetC843, buh = GetC844));
			klass = globs.define(new ClassBindSymbol("Script_FindVisibleLootChest", bui = CreateC850));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), buj = GetC851, buk = GetC852));
			klass.define(new FieldSymbol("allow_in_battle", globs.type("int"), bul = GetC853, bum = GetC854));
			klass = globs.define(new ClassBindSymbol("Script_CanAddJob", bun = CreateC857));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), buo = GetC858, bup = GetC859));
			klass = globs.define(new ClassBindSymbol("Script_HasJobDone", buq = CreateC861));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), bur = GetC862, bus = GetC863));
			klass = globs.define(new ClassBindSymbol("Script_FindJob", but = CreateC865));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), buu = GetC866, buv = GetC867));
			klass.define(new FieldSymbol("spec", globs.type("ConfCraftItem"), buw = GetC868, bux = GetC869));
			klass.define(new FieldSymbol("out_var", globs.type("ConfVarName"), buy = GetC870, buz = GetC871));
			klass = globs.define(new ClassBindSymbol("Script_EventFire", bva = CreateC876));
			klass.define(new FieldSymbol("name", globs.type("string"), bvb = GetC877, bvc = GetC878));
			klass = globs.define(new ClassBindSymbol("Script_EventWait", bvd = CreateC880));
			klass.define(new FieldSymbol("name", globs.type("string"), bve = GetC881, bvf = GetC882));
			klass = globs.define(new ClassBindSymbol("Script_ShowUnit", bvg = CreateC892));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), bvh = GetC897, bvi = GetC898));
			klass.define(new FieldSymbol("show", globs.type("int"), bvj = GetC899, bvk = GetC900));
			klass = globs.define(new ClassBindSymbol("Script_UnitIsShown", bvl = CreateC902));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), bvm = GetC903, bvn = GetC904));
			klass = globs.define(new ClassBindSymbol("Script_AsyncLoadAssets", bvo = CreateC907));
			klass.define(new FieldSymbol("assets", globs.type("string[]"), bvp = GetC908, bvq = SetC908));
			klass.define(new FieldSymbol("unload_on_defer", globs.type("int"), bvr = Script_AsyncLoadAssets_get_unload_on_defer, bvs = Script_AsyncLoadAssets_set_unload_on_defer));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), bvt = Script_AsyncLoadAssets_get_target, bvu = Script_AsyncLoadAssets_set_target));
		}
	}
}
