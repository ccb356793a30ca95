// Generated from BHL_DLL_AutoBindings.Script_AnimIsBeingPlayed_ConfVec3.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart8(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_AnimIsBeingPlayed", zk = dvg));
			klass.define(new FieldSymbol("action", globs.type("string"), zl = dvh, zm = dvi));
			klass.define(new FieldSymbol("trigger", globs.type("string"), zn = dvj, zo = dvk));
			klass = globs.define(new ClassBindSymbol("Script_SetAnimParam", zp = dvl));
			klass.define(new FieldSymbol("name", globs.type("string"), zq = dvm, zr = dvn));
			klass.define(new FieldSymbol("val", globs.type("float"), zs = dvo, zt = dvp));
			klass = globs.define(new ClassBindSymbol("Script_CheckAnimParam", zu = dvq));
			klass.define(new FieldSymbol("name", globs.type("string"), zv = dvr, zw = dvs));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), zx = dvt, zy = dvu));
			klass.define(new FieldSymbol("val", globs.type("float"), zz = dvv, aaa = dvw));
			klass = globs.define(new ClassBindSymbol("Script_CheckWeaponType", aab = dvx));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), aac = dvy, aad = dvz));
			klass.define(new FieldSymbol("type", globs.type("EnumWeaponType"), aae = dwa, aaf = dwb));
			klass = globs.define(new ClassBindSymbol("Script_WaitAnimEvent", aag = dwc));
			klass.define(new FieldSymbol("name", globs.type("string"), aah = dwd, aai = dwe));
			klass = globs.define(new ClassBindSymbol("Script_WaitAnimParam", aaj = dwf));
			klass.define(new FieldSymbol("name", globs.type("string"), aak = dwg, aal = dwh));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), aam = dwi, aan = dwj));
			klass.define(new FieldSymbol("val", globs.type("float"), aao = dwk, aap = dwl));
			klass = globs.define(new ClassBindSymbol("Script_AnimParam2Var", aaq = dwm));
			klass.define(new FieldSymbol("name", globs.type("string"), aar = dwn, aas = dwo));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), aat = dwp, aau = dwq));
			klass.define(new FieldSymbol("mode", globs.type("int"), aav = dwr, aaw = dws));
			klass = globs.define(new ClassBindSymbol("Script_CheckAnimParamExists", aax = dwt));
			klass.define(new FieldSymbol("name", globs.type("string"), aay = dwu, aaz = dwv));
			klass = globs.define(new ClassBindSymbol("ConfColor", aba = dww));
			klass.define(new FieldSymbol("r", globs.type("float"), abb = dwx, abc = dwy));
			klass.define(new FieldSymbol("g", globs.type("float"), abd = dwz, abe = dxa));
			klass.define(new FieldSymbol("b", globs.type("float"), abf = dxb, abg = dxc));
			klass.define(new FieldSymbol("a", globs.type("float"), abh = dxd, abi = dxe));
			klass = globs.define(new ClassBindSymbol("Script_KeepWeaponTrail", abj = dxf));
			klass.define(new FieldSymbol("prefab", globs.type("string"), abk = dxg, abl = dxh));
			klass.define(new FieldSymbol("use_color", globs.type("int"), abm = dxi, abn = dxj));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), abo = dxk, abp = dxl));
			klass = globs.define(new ClassBindSymbol("ItemAmount", abq = dxm));
			klass.define(new FieldSymbol("proto_id", globs.type("ItemAmount"), abr = dxn, abs = dxo));
			klass.define(new FieldSymbol("amount", globs.type("ItemAmount"), abt = dxp, abu = dxq));
			klass = globs.define(new ClassBindSymbol("Script_DropLoot", abv = dxr));
			klass.define(new FieldSymbol("revive", globs.type("int"), abw = dxs, abx = dxt));
			klass.define(new FieldSymbol("force_items", globs.type("ItemAmount[]"), aby = dxu, abz = dxv));
			klass.define(new FieldSymbol("start_angle_idx", globs.type("int"), aca = dxw, acb = dxx));
			klass = globs.define(new ClassBindSymbol("Script_SetFriendTimer", acc = dxy));
			klass.define(new FieldSymbol("value", globs.type("float"), acd = dxz, ace = dya));
			klass = globs.define(new ClassBindSymbol("Script_PatrolNextPosIdx", acf = dyb));
			klass.define(new FieldSymbol("var_path", globs.type("ConfVarName"), acg = dyc, ach = dyd));
			klass.define(new FieldSymbol("var_idx", globs.type("ConfVarName"), aci = dye, acj = dyf));
			klass = globs.define(new ClassBindSymbol("Script_PatrolGetPos", ack = dyg));
			klass.define(new FieldSymbol("var_path", globs.type("ConfVarName"), acl = dyh, acm = dyi));
			klass.define(new FieldSymbol("var_idx", globs.type("ConfVarName"), acn = dyj, aco = dyk));
			klass.define(new FieldSymbol("var_dst", globs.type("ConfVarName"), acp = dyl, acq = dym));
			klass = globs.define(new ClassBindSymbol("Script_GetTargetTiltWeight", acr = dyn));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), acs = dyo, act = dyp));
			klass = globs.define(new ClassBindSymbol("ConfRotation", acu = dyq));
			klass.define(new FieldSymbol("type", globs.type("EnumRotationType"), acv = dyr, acw = dys));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), acx = dyt, acy = dyu));
			klass.define(new FieldSymbol("sval", globs.type("string"), acz = dyv, ada = dyw));
			klass = globs.define(new ClassBindSymbol("ConfReward", adb = dyx));
			klass.define(new FieldSymbol("p", globs.type("int"), adc = dyy, ade = dyz));
			klass.define(new FieldSymbol("p_max", globs.type("int"), adf = dza, adg = dzb));
			klass.define(new FieldSymbol("proto_id", globs.type("int"), adh = dzc, adi = dzd));
			klass.define(new FieldSymbol("amount", globs.type("int"), adj = dze, adk = dzf));
			klass.define(new FieldSymbol("amount2", globs.type("int"), adl = dzg, adm = dzh));
			klass.define(new FieldSymbol("times", globs.type("int"), adn = dzi, ado = dzj));
			klass.define(new FieldSymbol("one_of", globs.type("ConfReward[]"), adp = dzk, adq = dzl));
			klass.define(new FieldSymbol("all", globs.type("ConfReward[]"), adr = dzm, ads = dzn));
			klass = globs.define(new ClassBindSymbol("ConfVec3", adt = dzo));
			klass.define(new FieldSymbol("x", globs.type("float"), adu = dzp, adv = dzq));
			klass.define(new FieldSymbol("y", globs.type("float"), adw = dzr, adx = ConfVec3_Set_y));
			klass.define(new FieldSymbol("z", globs.type("float"), ady = ConfVec3_Get_z, adz = ConfVec3_Set_z));
		}
	}
}
