// Generated from BHL_DLL_AutoBindings.Script_ShowFText_Script_GlobalHpTweakTemp.cs: registers with bhl each class whose creator stands there,
// with its fields, filling the hooks of bhl_dll_autobindings.cs in their order.
namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Body of one of the partial RegisterPart methods. A partial void method left without a
		/// body is removed by the compiler along with every call to it, so these classes reach
		/// globs only because this file supplies the body.
		/// </summary>
		static partial void RegisterPart11(GlobalScope globs) {
			// Shared by every class below: each klass.define adds its field to whichever class
			// globs.define returned last, so a field line moved above its own class line silently
			// lands on the previous class.
			ClassBindSymbol klass;
			// The hook = method form is an assignment expression whose value is the assigned
			// delegate, so one delegate is both kept in the static hook and handed to bhl. The
			// hook is filled as a side effect of this registration.
			klass = globs.define(new ClassBindSymbol("Script_ShowFText", Script_ShowFText_New_hook = Script_ShowFText_New));
			// Field types are given as names looked up through globs.type, so a misspelt or
			// renamed type name is not caught by the C# compiler. The getter hook comes before the
			// setter hook in every FieldSymbol here.
			klass.define(new FieldSymbol("text", globs.type("string"), Script_ShowFText_get_text_hook = Script_ShowFText_get_text, Script_ShowFText_set_text_hook = Script_ShowFText_set_text));
			klass.define(new FieldSymbol("i18n_text", globs.type("string"), Script_ShowFText_get_i18n_text_hook = Script_ShowFText_get_i18n_text, Script_ShowFText_set_i18n_text_hook = Script_ShowFText_set_i18n_text));
			// EnumFTextStyle is named, not referenced; the string has to match the name under
			// which that enum is known to globs.
			klass.define(new FieldSymbol("style", globs.type("EnumFTextStyle"), Script_ShowFText_get_style_hook = Script_ShowFText_get_style, Script_ShowFText_set_style_hook = Script_ShowFText_set_style));
			klass.define(new FieldSymbol("obj", globs.type("string"), Script_ShowFText_get_obj_hook = Script_ShowFText_get_obj, Script_ShowFText_set_obj_hook = Script_ShowFText_set_obj));
			klass.define(new FieldSymbol("root", globs.type("string"), Script_ShowFText_get_root_hook = Script_ShowFText_get_root, Script_ShowFText_set_root_hook = Script_ShowFText_set_root));
			klass.define(new FieldSymbol("offset", globs.type("float"), Script_ShowFText_get_offset_hook = Script_ShowFText_get_offset, Script_ShowFText_set_offset_hook = Script_ShowFText_set_offset));
			// From here klass.define targets Script_MaterialParamSet; Script_ShowFText takes no
			// more fields after this line.
			klass = globs.define(new ClassBindSymbol("Script_MaterialParamSet", Script_MaterialParamSet_New_hook = Script_MaterialParamSet_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_MaterialParamSet_get_target_hook = Script_MaterialParamSet_get_target, Script_MaterialParamSet_set_target_hook = Script_MaterialParamSet_set_target));
			klass.define(new FieldSymbol("name", globs.type("string"), Script_MaterialParamSet_get_name_hook = Script_MaterialParamSet_get_name, Script_MaterialParamSet_set_name_hook = Script_MaterialParamSet_set_name));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_MaterialParamSet_get_value_hook = Script_MaterialParamSet_get_value, Script_MaterialParamSet_set_value_hook = Script_MaterialParamSet_set_value));
			klass.define(new FieldSymbol("idx", globs.type("int"), Script_MaterialParamSet_get_idx_hook = Script_MaterialParamSet_get_idx, Script_MaterialParamSet_set_idx_hook = Script_MaterialParamSet_set_idx));
			klass = globs.define(new ClassBindSymbol("Script_AlphaSet", Script_AlphaSet_New_hook = Script_AlphaSet_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_AlphaSet_get_value_hook = Script_AlphaSet_get_value, Script_AlphaSet_set_value_hook = Script_AlphaSet_set_value));
			// Script_ScaleSetTemp and Script_ScaleSet are separate classes, each with its own
			// creator and field hooks, even though both carry one float value. A change to one is
			// not carried to the other. The same holds for the Temp and plain pairs of the rim and
			// outline color classes below.
			klass = globs.define(new ClassBindSymbol("Script_ScaleSetTemp", Script_ScaleSetTemp_New_hook = Script_ScaleSetTemp_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_ScaleSetTemp_get_value_hook = Script_ScaleSetTemp_get_value, Script_ScaleSetTemp_set_value_hook = Script_ScaleSetTemp_set_value));
			klass = globs.define(new ClassBindSymbol("Script_ScaleSet", Script_ScaleSet_New_hook = Script_ScaleSet_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_ScaleSet_get_value_hook = Script_ScaleSet_get_value, Script_ScaleSet_set_value_hook = Script_ScaleSet_set_value));
			klass = globs.define(new ClassBindSymbol("Script_ScaleTweenTemp", Script_ScaleTweenTemp_New_hook = Script_ScaleTweenTemp_New));
			klass.define(new FieldSymbol("mult", globs.type("float"), Script_ScaleTweenTemp_get_mult_hook = Script_ScaleTweenTemp_get_mult, Script_ScaleTweenTemp_set_mult_hook = Script_ScaleTweenTemp_set_mult));
			klass.define(new FieldSymbol("time_sec", globs.type("float"), Script_ScaleTweenTemp_get_time_sec_hook = Script_ScaleTweenTemp_get_time_sec, Script_ScaleTweenTemp_set_time_sec_hook = Script_ScaleTweenTemp_set_time_sec));
			klass = globs.define(new ClassBindSymbol("Script_ColorSetTemp", Script_ColorSetTemp_New_hook = Script_ColorSetTemp_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_ColorSetTemp_get_target_hook = Script_ColorSetTemp_get_target, Script_ColorSetTemp_set_target_hook = Script_ColorSetTemp_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), Script_ColorSetTemp_get_color_hook = Script_ColorSetTemp_get_color, Script_ColorSetTemp_set_color_hook = Script_ColorSetTemp_set_color));
			// Rim and outline color classes put power or width as a third float after target and
			// color; Script_ColorSetTemp above has only the first two.
			klass = globs.define(new ClassBindSymbol("Script_RimColorSetTemp", Script_RimColorSetTemp_New_hook = Script_RimColorSetTemp_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_RimColorSetTemp_get_target_hook = Script_RimColorSetTemp_get_target, Script_RimColorSetTemp_set_target_hook = Script_RimColorSetTemp_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), Script_RimColorSetTemp_get_color_hook = Script_RimColorSetTemp_get_color, Script_RimColorSetTemp_set_color_hook = Script_RimColorSetTemp_set_color));
			klass.define(new FieldSymbol("power", globs.type("float"), Script_RimColorSetTemp_get_power_hook = Script_RimColorSetTemp_get_power, Script_RimColorSetTemp_set_power_hook = Script_RimColorSetTemp_set_power));
			klass = globs.define(new ClassBindSymbol("Script_RimColorSet", Script_RimColorSet_New_hook = Script_RimColorSet_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_RimColorSet_get_target_hook = Script_RimColorSet_get_target, Script_RimColorSet_set_target_hook = Script_RimColorSet_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), Script_RimColorSet_get_color_hook = Script_RimColorSet_get_color, Script_RimColorSet_set_color_hook = Script_RimColorSet_set_color));
			klass.define(new FieldSymbol("power", globs.type("float"), Script_RimColorSet_get_power_hook = Script_RimColorSet_get_power, Script_RimColorSet_set_power_hook = Script_RimColorSet_set_power));
			klass = globs.define(new ClassBindSymbol("Script_OutlineColorSetTemp", Script_OutlineColorSetTemp_New_hook = Script_OutlineColorSetTemp_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_OutlineColorSetTemp_get_target_hook = Script_OutlineColorSetTemp_get_target, Script_OutlineColorSetTemp_set_target_hook = Script_OutlineColorSetTemp_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), Script_OutlineColorSetTemp_get_color_hook = Script_OutlineColorSetTemp_get_color, Script_OutlineColorSetTemp_set_color_hook = Script_OutlineColorSetTemp_set_color));
			klass.define(new FieldSymbol("width", globs.type("float"), Script_OutlineColorSetTemp_get_width_hook = Script_OutlineColorSetTemp_get_width, Script_OutlineColorSetTemp_set_width_hook = Script_OutlineColorSetTemp_set_width));
			klass = globs.define(new ClassBindSymbol("Script_OutlineColorSet", Script_OutlineColorSet_New_hook = Script_OutlineColorSet_New));
			klass.define(new FieldSymbol("target", globs.type("ConfTarget"), Script_OutlineColorSet_get_target_hook = Script_OutlineColorSet_get_target, Script_OutlineColorSet_set_target_hook = Script_OutlineColorSet_set_target));
			klass.define(new FieldSymbol("color", globs.type("ConfColor"), Script_OutlineColorSet_get_color_hook = Script_OutlineColorSet_get_color, Script_OutlineColorSet_set_color_hook = Script_OutlineColorSet_set_color));
			klass.define(new FieldSymbol("width", globs.type("float"), Script_OutlineColorSet_get_width_hook = Script_OutlineColorSet_get_width, Script_OutlineColorSet_set_width_hook = Script_OutlineColorSet_set_width));
			// The TweakGuard classes from here, and the two HpTweakTemp classes, pair a float
			// value with an int persistent. Script_HealGuard breaks the pattern with a float
			// freq_per_sec in place of persistent.
			klass = globs.define(new ClassBindSymbol("Script_CritChanceTweakGuard", Script_CritChanceTweakGuard_New_hook = Script_CritChanceTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_CritChanceTweakGuard_get_value_hook = Script_CritChanceTweakGuard_get_value, Script_CritChanceTweakGuard_set_value_hook = Script_CritChanceTweakGuard_set_value));
			// persistent is typed int in bhl, not bool, so scripts hand it over as a number.
			klass.define(new FieldSymbol("persistent", globs.type("int"), Script_CritChanceTweakGuard_get_persistent_hook = Script_CritChanceTweakGuard_get_persistent, Script_CritChanceTweakGuard_set_persistent_hook = Script_CritChanceTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_MissChanceTweakGuard", Script_MissChanceTweakGuard_New_hook = Script_MissChanceTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_MissChanceTweakGuard_get_value_hook = Script_MissChanceTweakGuard_get_value, Script_MissChanceTweakGuard_set_value_hook = Script_MissChanceTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), Script_MissChanceTweakGuard_get_persistent_hook = Script_MissChanceTweakGuard_get_persistent, Script_MissChanceTweakGuard_set_persistent_hook = Script_MissChanceTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_SpeedTweakGuard", Script_SpeedTweakGuard_New_hook = Script_SpeedTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_SpeedTweakGuard_get_value_hook = Script_SpeedTweakGuard_get_value, Script_SpeedTweakGuard_set_value_hook = Script_SpeedTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), Script_SpeedTweakGuard_get_persistent_hook = Script_SpeedTweakGuard_get_persistent, Script_SpeedTweakGuard_set_persistent_hook = Script_SpeedTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_HealGuard", Script_HealGuard_New_hook = Script_HealGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_HealGuard_get_value_hook = Script_HealGuard_get_value, Script_HealGuard_set_value_hook = Script_HealGuard_set_value));
			klass.define(new FieldSymbol("freq_per_sec", globs.type("float"), Script_HealGuard_get_freq_per_sec_hook = Script_HealGuard_get_freq_per_sec, Script_HealGuard_set_freq_per_sec_hook = Script_HealGuard_set_freq_per_sec));
			klass = globs.define(new ClassBindSymbol("Script_MoveSpeedTweakGuard", Script_MoveSpeedTweakGuard_New_hook = Script_MoveSpeedTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_MoveSpeedTweakGuard_get_value_hook = Script_MoveSpeedTweakGuard_get_value, Script_MoveSpeedTweakGuard_set_value_hook = Script_MoveSpeedTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), Script_MoveSpeedTweakGuard_get_persistent_hook = Script_MoveSpeedTweakGuard_get_persistent, Script_MoveSpeedTweakGuard_set_persistent_hook = Script_MoveSpeedTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_AttackTweakGuard", Script_AttackTweakGuard_New_hook = Script_AttackTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_AttackTweakGuard_get_value_hook = Script_AttackTweakGuard_get_value, Script_AttackTweakGuard_set_value_hook = Script_AttackTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), Script_AttackTweakGuard_get_persistent_hook = Script_AttackTweakGuard_get_persistent, Script_AttackTweakGuard_set_persistent_hook = Script_AttackTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_DefenseTweakGuard", Script_DefenseTweakGuard_New_hook = Script_DefenseTweakGuard_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_DefenseTweakGuard_get_value_hook = Script_DefenseTweakGuard_get_value, Script_DefenseTweakGuard_set_value_hook = Script_DefenseTweakGuard_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), Script_DefenseTweakGuard_get_persistent_hook = Script_DefenseTweakGuard_get_persistent, Script_DefenseTweakGuard_set_persistent_hook = Script_DefenseTweakGuard_set_persistent));
			klass = globs.define(new ClassBindSymbol("Script_HpTweakTemp", Script_HpTweakTemp_New_hook = Script_HpTweakTemp_New));
			klass.define(new FieldSymbol("value", globs.type("float"), Script_HpTweakTemp_get_value_hook = Script_HpTweakTemp_get_value, Script_HpTweakTemp_set_value_hook = Script_HpTweakTemp_set_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), Script_HpTweakTemp_get_persistent_hook = Script_HpTweakTemp_get_persistent, Script_HpTweakTemp_set_persistent_hook = Script_HpTweakTemp_set_persistent));
			// The field hooks of Script_GlobalHpTweakTemp are named var_ctx_game_ and
			// var_set_game_ rather than Script_GlobalHpTweakTemp_get_ and _set_. They must match
			// their declarations exactly, and a search for the usual get/set names does not find
			// them.
			klass = globs.define(new ClassBindSymbol("Script_GlobalHpTweakTemp", Script_GlobalHpTweakTemp_New_hook = Script_GlobalHpTweakTemp_New));
			klass.define(new FieldSymbol("value", globs.type("float"), var_ctx_game_Script_GlobalHpTweakTemp_value_hook = var_ctx_game_Script_GlobalHpTweakTemp_value, var_set_game_Script_GlobalHpTweakTemp_value_hook = var_set_game_Script_GlobalHpTweakTemp_value));
			klass.define(new FieldSymbol("persistent", globs.type("int"), var_ctx_game_Script_GlobalHpTweakTemp_persistent_hook = var_ctx_game_Script_GlobalHpTweakTemp_persistent, var_set_game_Script_GlobalHpTweakTemp_persistent_hook = var_set_game_Script_GlobalHpTweakTemp_persistent));
		}
	}
}
