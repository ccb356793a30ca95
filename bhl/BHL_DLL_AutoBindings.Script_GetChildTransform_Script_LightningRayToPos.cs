/*
 * Exposes fields of game script-step objects to the bhl runtime through DynVal accessors. For each
 * type, a _New function puts a freshly constructed instance into v.obj. Each _get_ reads one field
 * of the object held in ctx.obj into v, and each _set_ converts v to the field's type, writes it,
 * and stores the object back into ctx.obj. Getters take ctx by value and setters take it by ref,
 * because only setters need to replace what ctx holds. Plain fields go through v.Set and are read
 * back from v.str, v.num or v.obj, while target and position fields pass through Encode_/Decode_
 * helper pairs.
 */
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// The cast throws if ctx.obj holds an object of another type, so each accessor only works
		/// on a DynVal whose obj was produced for its own type.
		/// </summary>
		private static void Script_EnableComponent_get_enable(DynVal ctx, ref DynVal v) {
			var self = (game.Script_EnableComponent)ctx.obj;
			v.Set(self.enable);
		}
		private static void Script_EnableComponent_set_enable(ref DynVal ctx, DynVal v) {
			var self = (game.Script_EnableComponent)ctx.obj;
			// v.num is cast straight to uint with no range check here; a fractional number is
			// truncated toward zero, so 1.9 stores 1.
			self.enable = (uint)v.num;
			// Writing self back is what keeps the edit visible through ctx: if the type is a
			// struct, the cast unboxed a copy and this stores the edited copy; if it is a class,
			// it reassigns the same reference.
			ctx.obj = self;
		}

		/// <summary>
		/// Each _New only constructs and wraps the instance; the resulting v.obj is what later
		/// getter and setter calls receive as ctx.obj.
		/// </summary>
		private static void Script_GetChildTransform_New(ref DynVal v) {
			v.obj = new game.Script_GetChildTransform();
		}
		private static void Script_GetChildTransform_get_target(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// Target fields are not passed to v.Set: Encode_ConfTarget fills v as an out
			// parameter, replacing whatever v held on entry.
			Encode_ConfTarget(self.target, out v);
		}
		private static void Script_GetChildTransform_set_target(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// Decode_ConfTarget writes its result straight into self.target through out, so the
			// field is fully overwritten before the write-back on the next line.
			Decode_ConfTarget(v, out self.target);
			ctx.obj = self;
		}
		private static void Script_GetChildTransform_get_path(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// The string is handed to v.Set as is; the matching setter reads it back from v.str.
			v.Set(self.path);
		}
		private static void Script_GetChildTransform_set_path(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// Whatever v.str holds, including an empty string, is stored with no check.
			self.path = v.str;
			ctx.obj = self;
		}
		private static void Script_GetChildTransform_get_recurse(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			v.Set(self.recurse);
		}
		private static void Script_GetChildTransform_set_recurse(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// recurse is a uint filled from v.num like the other flag-like fields; whole values
			// such as 0 and 1 pass through exactly.
			self.recurse = (uint)v.num;
			ctx.obj = self;
		}
		private static void Script_GetChildTransform_get_var_pos(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			v.Set(self.var_pos);
		}
		private static void Script_GetChildTransform_set_var_pos(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// Variable-name fields travel as objects, not strings: v.obj must hold a ConfVarName,
			// and a value of any other type makes the cast throw before the field changes.
			self.var_pos = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void Script_GetChildTransform_get_var_rot(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			v.Set(self.var_rot);
		}
		private static void Script_GetChildTransform_set_var_rot(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// Same conversion as var_pos; a failed cast leaves self and ctx.obj unchanged because
			// the assignment and write-back never run.
			self.var_rot = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void Script_GetChildTransform_get_var_scl(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			v.Set(self.var_scl);
		}
		private static void Script_GetChildTransform_set_var_scl(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetChildTransform)ctx.obj;
			// The three var_ setters are independent, so setting one leaves the other two fields
			// as they were.
			self.var_scl = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}

		private static void Script_EnableWeaponChild_New(ref DynVal v) {
			// Instance for the weapon-child binding; its path, enable and is_shield fields start
			// as the constructor leaves them.
			v.obj = new game.Script_EnableWeaponChild();
		}
		private static void Script_EnableWeaponChild_get_path(DynVal ctx, ref DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			v.Set(self.path);
		}
		private static void Script_EnableWeaponChild_set_path(ref DynVal ctx, DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			// The path string is stored unchecked, exactly as v.str holds it.
			self.path = v.str;
			ctx.obj = self;
		}
		private static void Script_EnableWeaponChild_get_enable(DynVal ctx, ref DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			v.Set(self.enable);
		}
		private static void Script_EnableWeaponChild_set_enable(ref DynVal ctx, DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			// Same uint conversion as the other enable setters; a fraction in v.num is dropped.
			self.enable = (uint)v.num;
			ctx.obj = self;
		}
		private static void Script_EnableWeaponChild_get_is_shield(DynVal ctx, ref DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			v.Set(self.is_shield);
		}
		private static void Script_EnableWeaponChild_set_is_shield(ref DynVal ctx, DynVal v) {
			var self = (game.Script_EnableWeaponChild)ctx.obj;
			// is_shield is another uint flag; a fractional number such as 0.5 truncates to 0.
			self.is_shield = (uint)v.num;
			ctx.obj = self;
		}

		private static void Script_LootPickupOpts_New(ref DynVal v) {
			v.obj = new game.Script_LootPickupOpts();
		}
		private static void Script_LootPickupOpts_get_opts(DynVal ctx, ref DynVal v) {
			var self = (game.Script_LootPickupOpts)ctx.obj;
			v.Set(self.opts);
		}
		private static void Script_LootPickupOpts_set_opts(ref DynVal ctx, DynVal v) {
			var self = (game.Script_LootPickupOpts)ctx.obj;
			// opts is a signed int, so unlike the uint fields a negative whole number such as -1
			// is stored as -1.
			self.opts = (int)v.num;
			ctx.obj = self;
		}

		private static void Script_CheckInteractionTrigger_New(ref DynVal v) {
			v.obj = new game.Script_CheckInteractionTrigger();
		}
		private static void Script_CheckInteractionTrigger_get_name(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CheckInteractionTrigger)ctx.obj;
			// The name string goes back to the script unchanged through v.Set.
			v.Set(self.name);
		}
		private static void Script_CheckInteractionTrigger_set_name(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CheckInteractionTrigger)ctx.obj;
			// The name is copied from v.str with no check for empty text.
			self.name = v.str;
			ctx.obj = self;
		}

		private static void Script_ShowCraft_New(ref DynVal v) {
			v.obj = new game.Script_ShowCraft();
		}
		private static void Script_ShowCraft_get_type(DynVal ctx, ref DynVal v) {
			var self = (game.Script_ShowCraft)ctx.obj;
			v.Set(self.type);
		}
		private static void Script_ShowCraft_set_type(ref DynVal ctx, DynVal v) {
			var self = (game.Script_ShowCraft)ctx.obj;
			// The enum cast accepts any number, including one that matches no named member of
			// EnumItemList, and stores it without validation.
			self.type = (game.EnumItemList)v.num;
			ctx.obj = self;
		}

		private static void Script_CheckHealthRel_New(ref DynVal v) {
			v.obj = new game.Script_CheckHealthRel();
		}
		private static void Script_CheckHealthRel_get_subject(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			// subject is a target, so it is encoded through the same helper as the other
			// ConfTarget fields.
			Encode_ConfTarget(self.subject, out v);
		}
		private static void Script_CheckHealthRel_set_subject(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			// The decode overwrites self.subject in place before the object is written back to
			// ctx.
			Decode_ConfTarget(v, out self.subject);
			ctx.obj = self;
		}
		private static void Script_CheckHealthRel_get_percent(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			v.Set(self.percent);
		}
		private static void Script_CheckHealthRel_set_percent(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			// percent is narrowed to System.Single, so a more precise number keeps only about
			// seven significant digits.
			self.percent = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void Script_CheckHealthRel_get_op(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			v.Set(self.op);
		}
		private static void Script_CheckHealthRel_set_op(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CheckHealthRel)ctx.obj;
			// Like the other enum setters, the comparison op is cast from v.num with no check that
			// it names a defined operator.
			self.op = (game.EnumCompareOp)v.num;
			ctx.obj = self;
		}

		private static void Script_WaitForUIGone_New(ref DynVal v) {
			v.obj = new game.Script_WaitForUIGone();
		}
		private static void Script_WaitForUIGone_get_ui_prefab(DynVal ctx, ref DynVal v) {
			var self = (game.Script_WaitForUIGone)ctx.obj;
			// The prefab name is returned as a string through v.Set.
			v.Set(self.ui_prefab);
		}
		private static void Script_WaitForUIGone_set_ui_prefab(ref DynVal ctx, DynVal v) {
			var self = (game.Script_WaitForUIGone)ctx.obj;
			// v.str is stored as is, with no check that it is non-empty.
			self.ui_prefab = v.str;
			ctx.obj = self;
		}

		private static void Script_IsActiveUI_New(ref DynVal v) {
			v.obj = new game.Script_IsActiveUI();
		}
		private static void Script_IsActiveUI_get_ui_prefab(DynVal ctx, ref DynVal v) {
			var self = (game.Script_IsActiveUI)ctx.obj;
			v.Set(self.ui_prefab);
		}
		private static void Script_IsActiveUI_set_ui_prefab(ref DynVal ctx, DynVal v) {
			var self = (game.Script_IsActiveUI)ctx.obj;
			// The IsActiveUI prefab setter stores v.str unchecked, like the other ui_prefab
			// setters.
			self.ui_prefab = v.str;
			ctx.obj = self;
		}
		private static void Script_IsActiveUI_get_ui_child(DynVal ctx, ref DynVal v) {
			var self = (game.Script_IsActiveUI)ctx.obj;
			// ui_child is a second string alongside ui_prefab; the two fields are read and written
			// independently.
			v.Set(self.ui_child);
		}
		private static void Script_IsActiveUI_set_ui_child(ref DynVal ctx, DynVal v) {
			var self = (game.Script_IsActiveUI)ctx.obj;
			self.ui_child = v.str;
			ctx.obj = self;
		}

		private static void Script_OpenUI_New(ref DynVal v) {
			// OpenUI and CloseUI both carry only a ui_prefab string, set through identical
			// accessors.
			v.obj = new game.Script_OpenUI();
		}
		private static void Script_OpenUI_get_ui_prefab(DynVal ctx, ref DynVal v) {
			var self = (game.Script_OpenUI)ctx.obj;
			v.Set(self.ui_prefab);
		}
		private static void Script_OpenUI_set_ui_prefab(ref DynVal ctx, DynVal v) {
			var self = (game.Script_OpenUI)ctx.obj;
			self.ui_prefab = v.str;
			ctx.obj = self;
		}

		private static void Script_CloseUI_New(ref DynVal v) {
			v.obj = new game.Script_CloseUI();
		}
		private static void Script_CloseUI_get_ui_prefab(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CloseUI)ctx.obj;
			v.Set(self.ui_prefab);
		}
		private static void Script_CloseUI_set_ui_prefab(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CloseUI)ctx.obj;
			// The prefab string is written with no check, then the object is stored back into ctx.
			self.ui_prefab = v.str;
			ctx.obj = self;
		}

		private static void Script_SelectUIInput_New(ref DynVal v) {
			v.obj = new game.Script_SelectUIInput();
		}
		private static void Script_SelectUIInput_get_ui_prefab(DynVal ctx, ref DynVal v) {
			var self = (game.Script_SelectUIInput)ctx.obj;
			v.Set(self.ui_prefab);
		}
		private static void Script_SelectUIInput_set_ui_prefab(ref DynVal ctx, DynVal v) {
			var self = (game.Script_SelectUIInput)ctx.obj;
			// SelectUIInput takes a prefab and a child name, each set on its own.
			self.ui_prefab = v.str;
			ctx.obj = self;
		}
		private static void Script_SelectUIInput_get_ui_child(DynVal ctx, ref DynVal v) {
			var self = (game.Script_SelectUIInput)ctx.obj;
			v.Set(self.ui_child);
		}
		private static void Script_SelectUIInput_set_ui_child(ref DynVal ctx, DynVal v) {
			var self = (game.Script_SelectUIInput)ctx.obj;
			// The child string is stored without a check and independently of ui_prefab.
			self.ui_child = v.str;
			ctx.obj = self;
		}

		private static void Script_ChangeInput_New(ref DynVal v) {
			v.obj = new game.Script_ChangeInput();
		}
		private static void Script_ChangeInput_get_enable(DynVal ctx, ref DynVal v) {
			var self = (game.Script_ChangeInput)ctx.obj;
			v.Set(self.enable);
		}
		private static void Script_ChangeInput_set_enable(ref DynVal ctx, DynVal v) {
			var self = (game.Script_ChangeInput)ctx.obj;
			// enable is a uint taken from v.num; a fractional number truncates toward zero.
			self.enable = (uint)v.num;
			ctx.obj = self;
		}

		private static void Script_HighlightAbility_New(ref DynVal v) {
			v.obj = new game.Script_HighlightAbility();
		}
		private static void Script_HighlightAbility_get_ability(DynVal ctx, ref DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			v.Set(self.ability);
		}
		private static void Script_HighlightAbility_set_ability(ref DynVal ctx, DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			// ability is cast to EnumAbility from v.num without checking that the value names a
			// member.
			self.ability = (game.EnumAbility)v.num;
			ctx.obj = self;
		}
		private static void Script_HighlightAbility_get_highlight(DynVal ctx, ref DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			v.Set(self.highlight);
		}
		private static void Script_HighlightAbility_set_highlight(ref DynVal ctx, DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			// highlight is a uint flag, converted from v.num the same way as enable.
			self.highlight = (uint)v.num;
			ctx.obj = self;
		}
		private static void Script_HighlightAbility_get_skip_bot(DynVal ctx, ref DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			v.Set(self.skip_bot);
		}
		private static void Script_HighlightAbility_set_skip_bot(ref DynVal ctx, DynVal v) {
			var self = (game.Script_HighlightAbility)ctx.obj;
			// skip_bot is stored as a uint like the other flags; 0.9 would truncate to 0.
			self.skip_bot = (uint)v.num;
			ctx.obj = self;
		}

		private static void Script_CalcPushPos_New(ref DynVal v) {
			v.obj = new game.Script_CalcPushPos();
		}
		private static void Script_CalcPushPos_get_pusher(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			// pusher uses the ConfTarget encoder, the same as the other target fields.
			Encode_ConfTarget(self.pusher, out v);
		}
		private static void Script_CalcPushPos_set_pusher(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			Decode_ConfTarget(v, out self.pusher);
			ctx.obj = self;
		}
		private static void Script_CalcPushPos_get_distance(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			v.Set(self.distance);
		}
		private static void Script_CalcPushPos_set_distance(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			// distance is narrowed to System.Single before storing.
			self.distance = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void Script_CalcPushPos_get_var(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			v.Set(self.var);
		}
		private static void Script_CalcPushPos_set_var(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			// The output variable name must arrive as a ConfVarName object in v.obj; another type
			// makes the cast throw.
			self.var = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void Script_CalcPushPos_get_forward_vec(DynVal ctx, ref DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			v.Set(self.forward_vec);
		}
		private static void Script_CalcPushPos_set_forward_vec(ref DynVal ctx, DynVal v) {
			var self = (game.Script_CalcPushPos)ctx.obj;
			// forward_vec is an int, not a vector type; a fractional v.num truncates, so 1.5
			// stores 1.
			self.forward_vec = (int)v.num;
			ctx.obj = self;
		}

		private static void Script_KeepTranslating_New(ref DynVal v) {
			v.obj = new game.Script_KeepTranslating();
		}
		private static void Script_KeepTranslating_get_type(DynVal ctx, ref DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			v.Set(self.type);
		}
		private static void Script_KeepTranslating_set_type(ref DynVal ctx, DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			// type is cast to EnumTranslate with no range check.
			self.type = (game.EnumTranslate)v.num;
			ctx.obj = self;
		}
		private static void Script_KeepTranslating_get_param_var(DynVal ctx, ref DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			v.Set(self.param_var);
		}
		private static void Script_KeepTranslating_set_param_var(ref DynVal ctx, DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			// param_var and param_var2 are separate ConfVarName fields, each cast from v.obj on
			// its own.
			self.param_var = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void Script_KeepTranslating_get_param_var2(DynVal ctx, ref DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			v.Set(self.param_var2);
		}
		private static void Script_KeepTranslating_set_param_var2(ref DynVal ctx, DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			self.param_var2 = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}
		private static void Script_KeepTranslating_get_distance(DynVal ctx, ref DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			v.Set(self.distance);
		}
		private static void Script_KeepTranslating_set_distance(ref DynVal ctx, DynVal v) {
			var self = (game.Script_KeepTranslating)ctx.obj;
			// distance is converted to System.Single, so extra precision in v.num is lost.
			self.distance = (System.Single)v.num;
			ctx.obj = self;
		}

		private static void Script_TweenMove_New(ref DynVal v) {
			// TweenMove binds only x and z destination coordinates plus a time; there is no y
			// field in this binding.
			v.obj = new game.Script_TweenMove();
		}
		private static void Script_TweenMove_get_dest_x(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			v.Set(self.dest_x);
		}
		private static void Script_TweenMove_set_dest_x(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			// dest_x is narrowed to System.Single; dest_z below uses the same conversion.
			self.dest_x = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void Script_TweenMove_get_dest_z(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			v.Set(self.dest_z);
		}
		private static void Script_TweenMove_set_dest_z(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			self.dest_z = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void Script_TweenMove_get_time(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			v.Set(self.time);
		}
		private static void Script_TweenMove_set_time(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenMove)ctx.obj;
			// time is stored as System.Single with no check for zero or negative values.
			self.time = (System.Single)v.num;
			ctx.obj = self;
		}

		private static void Script_BakeGround_New(ref DynVal v) {
			v.obj = new game.Script_BakeGround();
		}
		private static void Script_BakeGround_get_enable(DynVal ctx, ref DynVal v) {
			var self = (game.Script_BakeGround)ctx.obj;
			v.Set(self.enable);
		}
		private static void Script_BakeGround_set_enable(ref DynVal ctx, DynVal v) {
			var self = (game.Script_BakeGround)ctx.obj;
			// The enable flag is taken from v.num as a uint, and any fraction is dropped.
			self.enable = (uint)v.num;
			ctx.obj = self;
		}

		private static void Script_GetCameraSize_New(ref DynVal v) {
			v.obj = new game.Script_GetCameraSize();
		}
		private static void Script_GetCameraSize_get_var(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetCameraSize)ctx.obj;
			v.Set(self.var);
		}
		private static void Script_GetCameraSize_set_var(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetCameraSize)ctx.obj;
			// The camera-size output variable must be a ConfVarName held in v.obj.
			self.var = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}

		private static void Script_TweenCamera_New(ref DynVal v) {
			v.obj = new game.Script_TweenCamera();
		}
		private static void Script_TweenCamera_get_size(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenCamera)ctx.obj;
			v.Set(self.size);
		}
		private static void Script_TweenCamera_set_size(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenCamera)ctx.obj;
			// size is narrowed to System.Single without a range check.
			self.size = (System.Single)v.num;
			ctx.obj = self;
		}
		private static void Script_TweenCamera_get_time(DynVal ctx, ref DynVal v) {
			var self = (game.Script_TweenCamera)ctx.obj;
			v.Set(self.time);
		}
		private static void Script_TweenCamera_set_time(ref DynVal ctx, DynVal v) {
			var self = (game.Script_TweenCamera)ctx.obj;
			// time is a System.Single, set independently of size.
			self.time = (System.Single)v.num;
			ctx.obj = self;
		}

		private static void Script_GetBoneRef_New(ref DynVal v) {
			v.obj = new game.Script_GetBoneRef();
		}
		private static void Script_GetBoneRef_get_unit(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			// unit is encoded through the shared ConfTarget helper.
			Encode_ConfTarget(self.unit, out v);
		}
		private static void Script_GetBoneRef_set_unit(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			Decode_ConfTarget(v, out self.unit);
			ctx.obj = self;
		}
		private static void Script_GetBoneRef_get_bone(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			v.Set(self.bone);
		}
		private static void Script_GetBoneRef_set_bone(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			// The bone name is copied from v.str unchecked.
			self.bone = v.str;
			ctx.obj = self;
		}
		private static void Script_GetBoneRef_get_var(DynVal ctx, ref DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			v.Set(self.var);
		}
		private static void Script_GetBoneRef_set_var(ref DynVal ctx, DynVal v) {
			var self = (game.Script_GetBoneRef)ctx.obj;
			// The result variable is cast from v.obj, so a non-ConfVarName value throws before the
			// field is touched.
			self.var = (game.ConfVarName)v.obj;
			ctx.obj = self;
		}

		private static void Script_LightningRayToPos_New(ref DynVal v) {
			// The lightning-ray instance pairs a ConfTarget source with a ConfPosition
			// destination.
			v.obj = new game.Script_LightningRayToPos();
		}
		private static void Script_LightningRayToPos_get_prefab(DynVal ctx, ref DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			v.Set(self.prefab);
		}
		private static void Script_LightningRayToPos_set_prefab(ref DynVal ctx, DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			self.prefab = v.str;
			ctx.obj = self;
		}
		private static void Script_LightningRayToPos_get_from(DynVal ctx, ref DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			// from uses the ConfTarget encoder, while dest below uses the ConfPosition one.
			Encode_ConfTarget(self.from, out v);
		}
		private static void Script_LightningRayToPos_set_from(ref DynVal ctx, DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			Decode_ConfTarget(v, out self.from);
			ctx.obj = self;
		}
		private static void Script_LightningRayToPos_get_dest(DynVal ctx, ref DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			// dest is encoded by Encode_ConfPosition rather than Encode_ConfTarget, so the two
			// endpoint fields of this type go through different helpers.
			Encode_ConfPosition(self.dest, out v);
		}
		private static void Script_LightningRayToPos_set_dest(ref DynVal ctx, DynVal v) {
			var self = (game.Script_LightningRayToPos)ctx.obj;
			// Decode_ConfPosition writes directly into self.dest through out before the write-back
			// to ctx.
			Decode_ConfPosition(v, out self.dest);
			ctx.obj = self;
		}
	}//end of class BHL_DLL_AutoBindings
}//end of namespace bhl
