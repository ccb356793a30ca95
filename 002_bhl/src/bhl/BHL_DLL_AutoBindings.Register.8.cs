// Generated from BHL_DLL_AutoBindings.8.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart8(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_AnimIsBeingPlayed", zk = dvg));
			cl.define(new FieldSymbol("action", globs.type("string"), zl = dvh, zm = dvi));
			cl.define(new FieldSymbol("trigger", globs.type("string"), zn = dvj, zo = dvk));
			cl = globs.define(new ClassBindSymbol("Script_SetAnimParam", zp = dvl));
			cl.define(new FieldSymbol("name", globs.type("string"), zq = dvm, zr = dvn));
			cl.define(new FieldSymbol("val", globs.type("float"), zs = dvo, zt = dvp));
			cl = globs.define(new ClassBindSymbol("Script_CheckAnimParam", zu = dvq));
			cl.define(new FieldSymbol("name", globs.type("string"), zv = dvr, zw = dvs));
			cl.define(new FieldSymbol("op", globs.type("EnumCompareOp"), zx = dvt, zy = dvu));
			cl.define(new FieldSymbol("val", globs.type("float"), zz = dvv, aaa = dvw));
			cl = globs.define(new ClassBindSymbol("Script_CheckWeaponType", aab = dvx));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), aac = dvy, aad = dvz));
			cl.define(new FieldSymbol("type", globs.type("EnumWeaponType"), aae = dwa, aaf = dwb));
			cl = globs.define(new ClassBindSymbol("Script_WaitAnimEvent", aag = dwc));
			cl.define(new FieldSymbol("name", globs.type("string"), aah = dwd, aai = dwe));
			cl = globs.define(new ClassBindSymbol("Script_WaitAnimParam", aaj = dwf));
			cl.define(new FieldSymbol("name", globs.type("string"), aak = dwg, aal = dwh));
			cl.define(new FieldSymbol("op", globs.type("EnumCompareOp"), aam = dwi, aan = dwj));
			cl.define(new FieldSymbol("val", globs.type("float"), aao = dwk, aap = dwl));
			cl = globs.define(new ClassBindSymbol("Script_AnimParam2Var", aaq = dwm));
			cl.define(new FieldSymbol("name", globs.type("string"), aar = dwn, aas = dwo));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), aat = dwp, aau = dwq));
			cl.define(new FieldSymbol("mode", globs.type("int"), aav = dwr, aaw = dws));
			cl = globs.define(new ClassBindSymbol("Script_CheckAnimParamExists", aax = dwt));
			cl.define(new FieldSymbol("name", globs.type("string"), aay = dwu, aaz = dwv));
			cl = globs.define(new ClassBindSymbol("ConfColor", aba = dww));
			cl.define(new FieldSymbol("r", globs.type("float"), abb = dwx, abc = dwy));
			cl.define(new FieldSymbol("g", globs.type("float"), abd = dwz, abe = dxa));
			cl.define(new FieldSymbol("b", globs.type("float"), abf = dxb, abg = dxc));
			cl.define(new FieldSymbol("a", globs.type("float"), abh = dxd, abi = dxe));
			cl = globs.define(new ClassBindSymbol("Script_KeepWeaponTrail", abj = dxf));
			cl.define(new FieldSymbol("prefab", globs.type("string"), abk = dxg, abl = dxh));
			cl.define(new FieldSymbol("use_color", globs.type("int"), abm = dxi, abn = dxj));
			cl.define(new FieldSymbol("color", globs.type("ConfColor"), abo = dxk, abp = dxl));
			cl = globs.define(new ClassBindSymbol("ItemAmount", abq = dxm));
			cl.define(new FieldSymbol("proto_id", globs.type("ItemAmount"), abr = dxn, abs = dxo));
			cl.define(new FieldSymbol("amount", globs.type("ItemAmount"), abt = dxp, abu = dxq));
			cl = globs.define(new ClassBindSymbol("Script_DropLoot", abv = dxr));
			cl.define(new FieldSymbol("revive", globs.type("int"), abw = dxs, abx = dxt));
			cl.define(new FieldSymbol("force_items", globs.type("ItemAmount[]"), aby = dxu, abz = dxv));
			cl.define(new FieldSymbol("start_angle_idx", globs.type("int"), aca = dxw, acb = dxx));
			cl = globs.define(new ClassBindSymbol("Script_SetFriendTimer", acc = dxy));
			cl.define(new FieldSymbol("value", globs.type("float"), acd = dxz, ace = dya));
			cl = globs.define(new ClassBindSymbol("Script_PatrolNextPosIdx", acf = dyb));
			cl.define(new FieldSymbol("var_path", globs.type("ConfVarName"), acg = dyc, ach = dyd));
			cl.define(new FieldSymbol("var_idx", globs.type("ConfVarName"), aci = dye, acj = dyf));
			cl = globs.define(new ClassBindSymbol("Script_PatrolGetPos", ack = dyg));
			cl.define(new FieldSymbol("var_path", globs.type("ConfVarName"), acl = dyh, acm = dyi));
			cl.define(new FieldSymbol("var_idx", globs.type("ConfVarName"), acn = dyj, aco = dyk));
			cl.define(new FieldSymbol("var_dst", globs.type("ConfVarName"), acp = dyl, acq = dym));
			cl = globs.define(new ClassBindSymbol("Script_GetTargetTiltWeight", acr = dyn));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), acs = dyo, act = dyp));
			cl = globs.define(new ClassBindSymbol("ConfRotation", acu = dyq));
			cl.define(new FieldSymbol("type", globs.type("EnumRotationType"), acv = dyr, acw = dys));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), acx = dyt, acy = dyu));
			cl.define(new FieldSymbol("sval", globs.type("string"), acz = dyv, ada = dyw));
			cl = globs.define(new ClassBindSymbol("ConfReward", adb = dyx));
			cl.define(new FieldSymbol("p", globs.type("int"), adc = dyy, ade = dyz));
			cl.define(new FieldSymbol("p_max", globs.type("int"), adf = dza, adg = dzb));
			cl.define(new FieldSymbol("proto_id", globs.type("int"), adh = dzc, adi = dzd));
			cl.define(new FieldSymbol("amount", globs.type("int"), adj = dze, adk = dzf));
			cl.define(new FieldSymbol("amount2", globs.type("int"), adl = dzg, adm = dzh));
			cl.define(new FieldSymbol("times", globs.type("int"), adn = dzi, ado = dzj));
			cl.define(new FieldSymbol("one_of", globs.type("ConfReward[]"), adp = dzk, adq = dzl));
			cl.define(new FieldSymbol("all", globs.type("ConfReward[]"), adr = dzm, ads = dzn));
			cl = globs.define(new ClassBindSymbol("ConfVec3", adt = dzo));
			cl.define(new FieldSymbol("x", globs.type("float"), adu = dzp, adv = dzq));
			cl.define(new FieldSymbol("y", globs.type("float"), adw = dzr, adx = ConfVec3_Set_y));
			cl.define(new FieldSymbol("z", globs.type("float"), ady = ConfVec3_Get_z, adz = ConfVec3_Set_z));
		}
	}
}
