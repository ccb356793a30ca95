// Generated from BHL_DLL_AutoBindings.15.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart15(GlobalScope globs) {
			ClassBindSymbol cl;
			cl = globs.define(new ClassBindSymbol("Script_GetChildTransform", beg = ezx));
			cl.define(new FieldSymbol("target", globs.type("ConfTarget"), beh = ezy, bei = ezz));
			cl.define(new FieldSymbol("path", globs.type("string"), bej = faa, bek = fab));
			cl.define(new FieldSymbol("recurse", globs.type("int"), bel = fac, bem = fad));
			cl.define(new FieldSymbol("var_pos", globs.type("ConfVarName"), ben = fae, beo = faf));
			cl.define(new FieldSymbol("var_rot", globs.type("ConfVarName"), bep = fag, beq = fah));
			cl.define(new FieldSymbol("var_scl", globs.type("ConfVarName"), ber = fai, bes = faj));
			cl = globs.define(new ClassBindSymbol("Script_EnableWeaponChild", bet = fak));
			cl.define(new FieldSymbol("path", globs.type("string"), beu = fal, bev = fam));
			cl.define(new FieldSymbol("enable", globs.type("int"), bew = fan, bex = fao));
			cl.define(new FieldSymbol("is_shield", globs.type("int"), bey = fap, bez = faq));
			cl = globs.define(new ClassBindSymbol("Script_LootPickupOpts", bfa = far));
			cl.define(new FieldSymbol("opts", globs.type("int"), bfb = fas, bfc = fat));
			cl = globs.define(new ClassBindSymbol("Script_CheckInteractionTrigger", bfd = fau));
			cl.define(new FieldSymbol("name", globs.type("string"), bfe = fav, bff = faw));
			cl = globs.define(new ClassBindSymbol("Script_ShowCraft", bfg = fax));
			cl.define(new FieldSymbol("type", globs.type("EnumItemList"), bfh = fay, bfi = faz));
			cl = globs.define(new ClassBindSymbol("Script_CheckHealthRel", bfj = fba));
			cl.define(new FieldSymbol("subject", globs.type("ConfTarget"), bfk = fbb, bfl = fbc));
			cl.define(new FieldSymbol("percent", globs.type("float"), bfm = fbd, bfn = fbe));
			cl.define(new FieldSymbol("op", globs.type("EnumCompareOp"), bfo = fbf, bfp = fbg));
			cl = globs.define(new ClassBindSymbol("Script_WaitForUIGone", bfq = fbh));
			cl.define(new FieldSymbol("ui_prefab", globs.type("string"), bfr = fbi, bfs = fbj));
			cl = globs.define(new ClassBindSymbol("Script_IsActiveUI", bft = fbk));
			cl.define(new FieldSymbol("ui_prefab", globs.type("string"), bfu = fbl, bfv = fbm));
			cl.define(new FieldSymbol("ui_child", globs.type("string"), bfw = fbn, bfx = fbo));
			cl = globs.define(new ClassBindSymbol("Script_OpenUI", bfy = fbp));
			cl.define(new FieldSymbol("ui_prefab", globs.type("string"), bfz = fbq, bga = fbr));
			cl = globs.define(new ClassBindSymbol("Script_CloseUI", bgb = fbs));
			cl.define(new FieldSymbol("ui_prefab", globs.type("string"), bgc = fbt, bgd = fbu));
			cl = globs.define(new ClassBindSymbol("Script_SelectUIInput", bge = fbv));
			cl.define(new FieldSymbol("ui_prefab", globs.type("string"), bgf = fbw, bgg = fbx));
			cl.define(new FieldSymbol("ui_child", globs.type("string"), bgh = fby, bgi = fbz));
			cl = globs.define(new ClassBindSymbol("Script_ChangeInput", bgj = fca));
			cl.define(new FieldSymbol("enable", globs.type("int"), bgk = fcb, bgl = fcc));
			cl = globs.define(new ClassBindSymbol("Script_HighlightAbility", bgm = fcd));
			cl.define(new FieldSymbol("ability", globs.type("EnumAbility"), bgn = fce, bgo = fcf));
			cl.define(new FieldSymbol("highlight", globs.type("int"), bgp = fcg, bgq = fch));
			cl.define(new FieldSymbol("skip_bot", globs.type("int"), bgr = fci, bgs = fcj));
			cl = globs.define(new ClassBindSymbol("Script_CalcPushPos", bgt = fck));
			cl.define(new FieldSymbol("pusher", globs.type("ConfTarget"), bgu = fcl, bgv = fcm));
			cl.define(new FieldSymbol("distance", globs.type("float"), bgw = fcn, bgx = fco));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), bgy = fcp, bgz = fcq));
			cl.define(new FieldSymbol("forward_vec", globs.type("int"), bha = fcr, bhb = fcs));
			cl = globs.define(new ClassBindSymbol("Script_KeepTranslating", bhc = fcu));
			cl.define(new FieldSymbol("type", globs.type("EnumTranslate"), bhd = fcv, bhe = fcw));
			cl.define(new FieldSymbol("param_var", globs.type("ConfVarName"), bhf = fcx, bhg = fcy));
			cl.define(new FieldSymbol("param_var2", globs.type("ConfVarName"), bhh = fcz, bhi = fda));
			cl.define(new FieldSymbol("distance", globs.type("float"), bhj = fdb, bhk = fdc));
			cl = globs.define(new ClassBindSymbol("Script_TweenMove", bhm = fdd));
			cl.define(new FieldSymbol("dest_x", globs.type("float"), bhn = fde, bho = fdf));
			cl.define(new FieldSymbol("dest_z", globs.type("float"), bhp = fdg, bhq = fdh));
			cl.define(new FieldSymbol("time", globs.type("float"), bhr = fdi, bhs = fdj));
			cl = globs.define(new ClassBindSymbol("Script_BakeGround", bht = fdk));
			cl.define(new FieldSymbol("enable", globs.type("int"), bhu = fdl, bhv = fdm));
			cl = globs.define(new ClassBindSymbol("Script_GetCameraSize", bhw = fdn));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), bhx = fdo, bhy = fdp));
			cl = globs.define(new ClassBindSymbol("Script_TweenCamera", bhz = fdq));
			cl.define(new FieldSymbol("size", globs.type("float"), bia = fdr, bib = fds));
			cl.define(new FieldSymbol("time", globs.type("float"), bic = fdt, bid = fdu));
			cl = globs.define(new ClassBindSymbol("Script_GetBoneRef", bie = fdv));
			cl.define(new FieldSymbol("unit", globs.type("ConfTarget"), bif = fdw, big = fdx));
			cl.define(new FieldSymbol("bone", globs.type("string"), bih = fdy, bii = fdz));
			cl.define(new FieldSymbol("var", globs.type("ConfVarName"), bij = fea, bik = feb));
			cl = globs.define(new ClassBindSymbol("Script_LightningRayToPos", bil = fec));
			cl.define(new FieldSymbol("prefab", globs.type("string"), bim = fed, bin = fee));
			cl.define(new FieldSymbol("from", globs.type("ConfTarget"), bio = fef, bip = feg));
			cl.define(new FieldSymbol("dest", globs.type("ConfPosition"), biq = feh, bir = fei));
			cl.define(new FieldSymbol("dist_tiling_multiplier", globs.type("float"), bis = fej, bit = fek));
		}
	}
}
