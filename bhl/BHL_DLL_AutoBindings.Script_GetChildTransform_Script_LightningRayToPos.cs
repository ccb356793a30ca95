namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Getter for the enable flag; the script sees it as a number.
		/// </summary>
		private static void ezv(DynVal ctx, ref DynVal v) {
			var self = (game.Script_EnableComponent)ctx.obj;
			v.Set(self.enable);
		}
		/// <summary>
		/// Setters take ctx by ref so they can replace ctx.obj with the updated instance; getters
		/// take ctx by value because they only read.
		/// </summary>
		private static void ezw(ref DynVal ctx, DynVal v) {
			var self = (game.Script_EnableComponent)ctx.obj;
			// v.num is converted without range checks. A fraction is cut toward zero (1.9 becomes
			// 1), and a negative or out-of-range value gives an unspecified uint in an unchecked
			// context, so scripts should pass 0 or 1 here.
			self.enable = (uint)v.num;
			// The cast out of ctx.obj gives a copy if this type is a value type, so the edited
			// copy is stored back; dropping this line would lose the write in that case. Every
			// setter below ends the same way for the same reason.
			ctx.obj = self;
		}

		/// <summary>
		/// Factory for the scripting side: it stores a fresh instance in v.obj so the field
		/// accessors below have an object to cast ctx.obj to.
		/// </summary>
		private static void ezx(ref DynVal v) {
			v.obj = new game.Script_GetChildTransform();
		}
		private static void ezy(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// The target is turned into a script value by a shared encoder rather than v.Set, so
			// it has the same script-side shape as every other target field.
			Encode_ConfTarget(self.target, out v);
		}
		private static void ezz(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// Decodes straight into the field of the local copy, so the write-back on the next
			// line is what keeps the result.
			Decode_ConfTarget(v, out self.target);
			ctx.obj = self;
		}
		private static void faa(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			v.Set(self.path);
		}
		private static void fab(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// v.str is stored as is; null and empty strings are not filtered here.
			self.path = v.str;
			ctx.obj = self;
		}
		private static void fac(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			v.Set(self.recurse);
		}
		private static void fad(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			self.recurse = (uint)v.num;
			ctx.obj = self;
		}
		private static void fae(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			v.Set(self.var_pos);
		}
		private static void faf(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// A hard cast: a script value holding any other object type throws
			// InvalidCastException, while a null obj is stored as null.
			self.var_pos = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void fag(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			v.Set(self.var_rot);
		}
		private static void fah(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			self.var_rot = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void fai(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			v.Set(self.var_scl);
		}
		private static void faj(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			self.var_scl = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}

		private static void fak(ref DynVal v) {
			v.obj = new game.Script_EnableWeaponChild();
		}
		private static void fal(DynVal ctx, ref DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			v.Set(self.path);
		}
		private static void fam(ref DynVal ctx, DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			self.path = v.str;
			ctx.obj = self;
		}
		private static void fan(DynVal ctx, ref DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			v.Set(self.enable);
		}
		private static void fao(ref DynVal ctx, DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			self.enable = (uint)v.num;
			ctx.obj = self;
		}
		private static void fap(DynVal ctx, ref DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			v.Set(self.is_shield);
		}
		private static void faq(ref DynVal ctx, DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			self.is_shield = (uint)v.num;
			ctx.obj = self;
		}

		private static void far(ref DynVal v) {
			v.obj = new game.Script_LootPickupOpts();
		}
		private static void fas(DynVal ctx, ref DynVal v) {
			var self = (game.Script_LootPickupOpts)ctx.obj;
			v.Set(self.opts);
		}
		private static void fat(ref DynVal ctx, DynVal v) {
			var self = (game.Script_LootPickupOpts)ctx.obj;
			// Cut toward zero like the other integer casts; 2.7 becomes 2 and -2.7 becomes -2.
			self.opts = (int)v.num;
			ctx.obj = self;
		}

		private static void fau(ref DynVal v) {
			v.obj = new game.Script_CheckInteractionTrigger();
		}
		private static void fav(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CheckInteractionTrigger)ctx.obj;
			v.Set(self.name);
		}
		private static void faw(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CheckInteractionTrigger)ctx.obj;
			self.name = v.str;
			ctx.obj = self;
		}

		private static void fax(ref DynVal v) {
			v.obj = new game.Script_ShowCraft();
		}
		private static void fay(DynVal ctx, ref DynVal v) {
			var self = (game.Script_ShowCraft)ctx.obj;
			v.Set(self.type);
		}
		private static void faz(ref DynVal ctx, DynVal v) {
			var self = (game.Script_ShowCraft)ctx.obj;
			// An enum cast accepts any integer, so a number that is not a defined member is stored
			// without an error.
			self.type = (game.EnumItemList)v.num;
			ctx.obj = self;
		}

		private static void fba(ref DynVal v) {
			v.obj = new game.Script_CheckHealthRel();
		}
		private static void fbb(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			Encode_ConfTarget(self.subject, out v);
		}
		private static void fbc(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			Decode_ConfTarget(v, out self.subject);
			ctx.obj = self;
		}
		private static void fbd(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			v.Set(self.percent);
		}
		private static void fbe(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			// Narrowed from v.num to single precision, so very precise values are rounded (0.1 is
			// kept only to about 7 digits).
			self.percent = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void fbf(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			v.Set(self.op);
		}
		private static void fbg(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			// Like the other enum setters, this does not check that the number names a defined
			// compare op.
			self.op = (game.EnumCompareOp)v.num;
			ctx.obj = self;
		}

		private static void fbh(ref DynVal v) {
			v.obj = new game.Script_WaitForUIGone();
		}
		private static void fbi(DynVal ctx, ref DynVal v) {
			var self = (game.Script_WaitForUIGone)ctx.obj;
			v.Set(self.ui_prefab);
		}
		private static void fbj(ref DynVal ctx, DynVal v) {
			var self = (game.Script_WaitForUIGone)ctx.obj;
			self.ui_prefab = v.str;
			ctx.obj = self;
		}

		private static void fbk(ref DynVal v) {
			v.obj = new game.Script_IsActiveUI();
		}
		private static void fbl(DynVal ctx, ref DynVal v) {
			var self = (game.Script_IsActiveUI)ctx.obj;
			v.Set(self.ui_prefab);
		}
		private static void fbm(ref DynVal ctx, DynVal v) {
			var self = (game.Script_IsActiveUI)ctx.obj;
			self.ui_prefab = v.str;
			ctx.obj = self;
		}
		private static void fbn(DynVal ctx, ref DynVal v) {
			var self = (game.Script_IsActiveUI)ctx.obj;
			v.Set(self.ui_child);
		}
		private static void fbo(ref DynVal ctx, DynVal v) {
			var self = (game.Script_IsActiveUI)ctx.obj;
			self.ui_child = v.str;
			ctx.obj = self;
		}

		private static void fbp(ref DynVal v) {
			v.obj = new game.Script_OpenUI();
		}
		private static void fbq(DynVal ctx, ref DynVal v) {
			var self = (game.Script_OpenUI)ctx.obj;
			v.Set(self.ui_prefab);
		}
		private static void fbr(ref DynVal ctx, DynVal v) {
			var self = (game.Script_OpenUI)ctx.obj;
			self.ui_prefab = v.str;
			ctx.obj = self;
		}

		private static void fbs(ref DynVal v) {
			v.obj = new game.Script_CloseUI();
		}
		private static void fbt(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CloseUI)ctx.obj;
			v.Set(self.ui_prefab);
		}
		private static void fbu(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CloseUI)ctx.obj;
			self.ui_prefab = v.str;
			ctx.obj = self;
		}

		private static void fbv(ref DynVal v) {
			v.obj = new game.Script_SelectUIInput();
		}
		private static void fbw(DynVal ctx, ref DynVal v) {
			var self = (game.Script_SelectUIInput)ctx.obj;
			v.Set(self.ui_prefab);
		}
		private static void fbx(ref DynVal ctx, DynVal v) {
			var self = (game.Script_SelectUIInput)ctx.obj;
			self.ui_prefab = v.str;
			ctx.obj = self;
		}
		private static void fby(DynVal ctx, ref DynVal v) {
			var self = (game.Script_SelectUIInput)ctx.obj;
			v.Set(self.ui_child);
		}
		private static void fbz(ref DynVal ctx, DynVal v) {
			var self = (game.Script_SelectUIInput)ctx.obj;
			self.ui_child = v.str;
			ctx.obj = self;
		}

		private static void fca(ref DynVal v) {
			v.obj = new game.Script_ChangeInput();
		}
		private static void fcb(DynVal ctx, ref DynVal v) {
			var self = (game.Script_ChangeInput)ctx.obj;
			v.Set(self.enable);
		}
		private static void fcc(ref DynVal ctx, DynVal v) {
			var self = (game.Script_ChangeInput)ctx.obj;
			self.enable = (uint)v.num;
			ctx.obj = self;
		}

		private static void fcd(ref DynVal v) {
			v.obj = new game.Script_HighlightAbility();
		}
		private static void fce(DynVal ctx, ref DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			v.Set(self.ability);
		}
		private static void fcf(ref DynVal ctx, DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			self.ability = (game.EnumAbility)v.num;
			ctx.obj = self;
		}
		private static void fcg(DynVal ctx, ref DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			v.Set(self.highlight);
		}
		private static void fch(ref DynVal ctx, DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			self.highlight = (uint)v.num;
			ctx.obj = self;
		}
		private static void fci(DynVal ctx, ref DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			v.Set(self.skip_bot);
		}
		private static void fcj(ref DynVal ctx, DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			self.skip_bot = (uint)v.num;
			ctx.obj = self;
		}

		/// <summary>
		/// The pusher target, push distance, result variable and forward_vec flag are each exposed
		/// through their own getter and setter pair.
		/// </summary>
		private static void fck(ref DynVal v) {
			v.obj = new game.Script_CalcPushPos();
		}
		private static void fcl(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			Encode_ConfTarget(self.pusher, out v);
		}
		private static void fcm(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			Decode_ConfTarget(v, out self.pusher);
			ctx.obj = self;
		}
		private static void fcn(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			v.Set(self.distance);
		}
		private static void fco(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			self.distance = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void fcp(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			v.Set(self.var);
		}
		private static void fcq(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			self.var = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void fcr(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			v.Set(self.forward_vec);
		}
		private static void fcs(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			// forward_vec is kept as a signed int, unlike the uint flags elsewhere, so negative
			// values survive the cast.
			self.forward_vec = (int)v.num;
			ctx.obj = self;
		}

		/// <summary>
		/// Factory for the translate action; its two variable names and distance are set separately
		/// through the accessors below.
		/// </summary>
		private static void fcu(ref DynVal v) {
			v.obj = new game.Script_KeepTranslating();
		}
		private static void fcv(DynVal ctx, ref DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			v.Set(self.type);
		}
		private static void fcw(ref DynVal ctx, DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			self.type = (game.EnumTranslate)v.num;
			ctx.obj = self;
		}
		private static void fcx(DynVal ctx, ref DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			v.Set(self.param_var);
		}
		private static void fcy(ref DynVal ctx, DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			self.param_var = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void fcz(DynVal ctx, ref DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			v.Set(self.param_var2);
		}
		private static void fda(ref DynVal ctx, DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			self.param_var2 = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void fdb(DynVal ctx, ref DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			v.Set(self.distance);
		}
		private static void fdc(ref DynVal ctx, DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			self.distance = (System.Single)v.num;
			ctx.obj = self;
		}

		/// <summary>
		/// Only x and z destinations are exposed; this binding has no y field to set.
		/// </summary>
		private static void fdd(ref DynVal v) {
			v.obj = new game.Script_TweenMove();
		}
		private static void fde(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			v.Set(self.dest_x);
		}
		/// <summary>
		/// The float casts in this block follow the same single-precision rounding as percent.
		/// </summary>
		private static void fdf(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			self.dest_x = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void fdg(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			v.Set(self.dest_z);
		}
		private static void fdh(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			self.dest_z = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void fdi(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			v.Set(self.time);
		}
		private static void fdj(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			self.time = (System.Single)v.num;
			ctx.obj = self;
		}

		private static void fdk(ref DynVal v) {
			v.obj = new game.Script_BakeGround();
		}
		private static void fdl(DynVal ctx, ref DynVal v) {
			var self = (game.Script_BakeGround)ctx.obj;
			v.Set(self.enable);
		}
		private static void fdm(ref DynVal ctx, DynVal v) {
			var self = (game.Script_BakeGround)ctx.obj;
			self.enable = (uint)v.num;
			ctx.obj = self;
		}

		private static void fdn(ref DynVal v) {
			v.obj = new game.Script_GetCameraSize();
		}
		private static void fdo(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetCameraSize)ctx.obj;
			v.Set(self.var);
		}
		private static void fdp(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetCameraSize)ctx.obj;
			self.var = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}

		private static void fdq(ref DynVal v) {
			v.obj = new game.Script_TweenCamera();
		}
		private static void fdr(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenCamera)ctx.obj;
			v.Set(self.size);
		}
		private static void fds(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenCamera)ctx.obj;
			self.size = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void fdt(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenCamera)ctx.obj;
			v.Set(self.time);
		}
		private static void fdu(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenCamera)ctx.obj;
			self.time = (System.Single)v.num;
			ctx.obj = self;
		}

		/// <summary>
		/// The unit uses the target encoder, while the bone name is a plain string.
		/// </summary>
		private static void fdv(ref DynVal v) {
			v.obj = new game.Script_GetBoneRef();
		}
		private static void fdw(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			Encode_ConfTarget(self.unit, out v);
		}
		private static void fdx(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			Decode_ConfTarget(v, out self.unit);
			ctx.obj = self;
		}
		private static void fdy(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			v.Set(self.bone);
		}
		private static void fdz(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			self.bone = v.str;
			ctx.obj = self;
		}
		private static void fea(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			v.Set(self.var);
		}
		private static void feb(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			self.var = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}

		private static void fec(ref DynVal v) {
			v.obj = new game.Script_LightningRayToPos();
		}
		private static void fed(DynVal ctx, ref DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			v.Set(self.prefab);
		}
		private static void fee(ref DynVal ctx, DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			self.prefab = v.str;
			ctx.obj = self;
		}
		private static void fef(DynVal ctx, ref DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			Encode_ConfTarget(self.from, out v);
		}
		private static void feg(ref DynVal ctx, DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			Decode_ConfTarget(v, out self.from);
			ctx.obj = self;
		}
		private static void feh(DynVal ctx, ref DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			// The destination is a position, so it goes through the position encoder rather than
			// the target encoder.
			Encode_ConfPosition(self.dest, out v);
		}
		private static void fei(ref DynVal ctx, DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			// Decodes into the field of the local copy, which the next line writes back.
			Decode_ConfPosition(v, out self.dest);
			ctx.obj = self;
		}
	}//end of class BHL_DLL_AutoBindings
}//end of namespace bhl
