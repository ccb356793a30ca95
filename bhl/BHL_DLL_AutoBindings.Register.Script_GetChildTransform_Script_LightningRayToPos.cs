// Generated from BHL_DLL_AutoBindings.Script_GetChildTransform_Script_LightningRayToPos.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		static partial void RegisterPart15(GlobalScope globs) {
			ClassBindSymbol klass;
			klass = globs.define(new ClassBindSymbol("Script_GetChildTransform", beg = ezx));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), beh = ezy, bei = ezz));
			klass.define(new FieldSymbol("path", globs.type("string"), bej = faa, bek = fab));
			klass.define(new FieldSymbol("recurse", globs.type("int"), bel = fac, bem = fad));
			klass.define(new FieldSymbol("var_pos", globs.type("ConfVarName"), ben = fae, beo = faf));
			klass.define(new FieldSymbol("var_rot", globs.type("ConfVarName"), bep = fag, beq = fah));
			klass.define(new FieldSymbol("var_scl", globs.type("ConfVarName"), ber = fai, bes = faj));
			klass = globs.define(new ClassBindSymbol("Script_EnableWeaponChild", bet = fak));
			klass.define(new FieldSymbol("path", globs.type("string"), beu = fal, bev = fam));
			klass.define(new FieldSymbol("enable", globs.type("int"), bew = fan, bex = fao));
			klass.define(new FieldSymbol("is_shield", globs.type("int"), bey = fap, bez = faq));
			klass = globs.define(new ClassBindSymbol("Script_LootPickupOpts", bfa = far));
			klass.define(new FieldSymbol("opts", globs.type("int"), bfb = fas, bfc = fat));
			klass = globs.define(new ClassBindSymbol("Script_CheckInteractionTrigger", bfd = fau));
			klass.define(new FieldSymbol("name", globs.type("string"), bfe = fav, bff = faw));
			klass = globs.define(new ClassBindSymbol("Script_ShowCraft", bfg = fax));
			klass.define(new FieldSymbol("type", globs.type("EnumItemList"), bfh = fay, bfi = faz));
			klass = globs.define(new ClassBindSymbol("Script_CheckHealthRel", bfj = fba));
			klass.define(new FieldSymbol("subject", globs.type("ConfTarget"), bfk = fbb, bfl = fbc));
			klass.define(new FieldSymbol("percent", globs.type("float"), bfm = fbd, bfn = fbe));
			klass.define(new FieldSymbol("op", globs.type("EnumCompareOp"), bfo = fbf, bfp = fbg));
			klass = globs.define(new ClassBindSymbol("Script_WaitForUIGone", bfq = fbh));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bfr = fbi, bfs = fbj));
			klass = globs.define(new ClassBindSymbol("Script_IsActiveUI", bft = fbk));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bfu = fbl, bfv = fbm));
			klass.define(new FieldSymbol("ui_child", globs.type("string"), bfw = fbn, bfx = fbo));
			klass = globs.define(new ClassBindSymbol("Script_OpenUI", bfy = fbp));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bfz = fbq, bga = fbr));
			klass = globs.define(new ClassBindSymbol("Script_CloseUI", bgb = fbs));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bgc = fbt, bgd = fbu));
			klass = globs.define(new ClassBindSymbol("Script_SelectUIInput", bge = fbv));
			klass.define(new FieldSymbol("ui_prefab", globs.type("string"), bgf = fbw, bgg = fbx));
			klass.define(new FieldSymbol("ui_child", globs.type("string"), bgh = fby, bgi = fbz));
			klass = globs.define(new ClassBindSymbol("Script_ChangeInput", bgj = fca));
			klass.define(new FieldSymbol("enable", globs.type("int"), bgk = fcb, bgl = fcc));
			klass = globs.define(new ClassBindSymbol("Script_HighlightAbility", bgm = fcd));
			klass.define(new FieldSymbol("ability", globs.type("EnumAbility"), bgn = fce, bgo = fcf));
			klass.define(new FieldSymbol("highlight", globs.type("int"), bgp = fcg, bgq = fch));
			klass.define(new FieldSymbol("skip_bot", globs.type("int"), bgr = fci, bgs = fcj));
			klass = globs.define(new ClassBindSymbol("Script_CalcPushPos", bgt = fck));
			klass.define(new FieldSymbol("pusher", globs.type("ConfTarget"), bgu = fcl, bgv = fcm));
			klass.define(new FieldSymbol("distance", globs.type("float"), bgw = fcn, bgx = fco));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bgy = fcp, bgz = fcq));
			klass.define(new FieldSymbol("forward_vec", globs.type("int"), bha = fcr, bhb = fcs));
			klass = globs.define(new ClassBindSymbol("Script_KeepTranslating", bhc = fcu));
			klass.define(new FieldSymbol("type", globs.type("EnumTranslate"), bhd = fcv, bhe = fcw));
			klass.define(new FieldSymbol("param_var", globs.type("ConfVarName"), bhf = fcx, bhg = fcy));
			klass.define(new FieldSymbol("param_var2", globs.type("ConfVarName"), bhh = fcz, bhi = fda));
			klass.define(new FieldSymbol("distance", globs.type("float"), bhj = fdb, bhk = fdc));
			klass = globs.define(new ClassBindSymbol("Script_TweenMove", bhm = fdd));
			klass.define(new FieldSymbol("dest_x", globs.type("float"), bhn = fde, bho = fdf));
			klass.define(new FieldSymbol("dest_z", globs.type("float"), bhp = fdg, bhq = fdh));
			klass.define(new FieldSymbol("time", globs.type("float"), bhr = fdi, bhs = fdj));
			klass = globs.define(new ClassBindSymbol("Script_BakeGround", bht = fdk));
			klass.define(new FieldSymbol("enable", globs.type("int"), bhu = fdl, bhv = fdm));
			klass = globs.define(new ClassBindSymbol("Script_GetCameraSize", bhw = fdn));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bhx = fdo, bhy = fdp));
			klass = globs.define(new ClassBindSymbol("Script_TweenCamera", bhz = fdq));
			klass.define(new FieldSymbol("size", globs.type("float"), bia = fdr, bib = fds));
			klass.define(new FieldSymbol("time", globs.type("float"), bic = fdt, bid = fdu));
			klass = globs.define(new ClassBindSymbol("Script_GetBoneRef", bie = fdv));
			klass.define(new FieldSymbol("unit", globs.type("ConfTarget"), bif = fdw, big = fdx));
			klass.define(new FieldSymbol("bone", globs.type("string"), bih = fdy, bii = fdz));
			klass.define(new FieldSymbol("var", globs.type("ConfVarName"), bij = fea, bik = feb));
			klass = globs.define(new ClassBindSymbol("Script_LightningRayToPos", bil = fec));
			klass.define(new FieldSymbol("prefab", globs.type("string"), bim = fed, bin = fee));
			klass.define(new FieldSymbol("from", globs.type("ConfTarget"), bio = fef, bip = feg));
			klass.define(new FieldSymbol("dest", globs.type("ConfPosition"), biq = feh, bir = fei));
			klass.define(new FieldSymbol("dist_tiling_multiplier", globs.type("float"), bis = fej, bit = fek));
		}
	}
}
