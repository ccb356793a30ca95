/*
 * Static accessor functions that let the bhl script runtime create game command and config objects
 * and read or write their fields through DynVal slots. Each _New function stores a newly
 * constructed instance in v.obj. Each getter casts ctx.obj to the concrete game type and copies
 * one field into v. Each setter casts ctx.obj, converts the incoming DynVal to the field's type,
 * assigns it and stores the instance back into ctx.obj. Numbers arrive in the double v.num and are
 * narrowed to uint, byte or float, strings arrive through v.str and nested config objects through
 * v.obj, while target and colour fields go through the Encode_/Decode_ helper pairs of this
 * partial class.
 */
using bhl;

namespace bhl {
    public static partial class BHL_DLL_AutoBindings {
        /// <summary>
        /// Getters take ctx by value because they never change it; setters take it by ref so they
        /// can store the modified instance back into ctx.obj.
        /// </summary>
        static void Script_SetUnitMagicShield_get_value(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShield)ctx.obj;
            v.Set(field_ctx.value);
        }
        static void Script_SetUnitMagicShield_set_value(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShield)ctx.obj;
            // The double in v.num is narrowed by an unchecked cast, so a fractional number is
            // truncated toward zero: 12.9 is stored as 12.
            field_ctx.value = (uint)v.num;
            // If the game type is a struct, the cast above unboxes a copy, and without this
            // write-back the new value would be lost. For a class it just reassigns the same
            // reference. Every setter in this file ends with the same step.
            ctx.obj = field_ctx;
        }
        static void Script_SetUnitMagicShield_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShield)ctx.obj;
            // The target is not handed to v.Set directly. Encode_ConfTarget converts it and fills
            // v through its out parameter, replacing whatever v held before.
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_SetUnitMagicShield_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShield)ctx.obj;
            game.ConfTarget _value;
            // Decode_ConfTarget fills the local _value from the script value, and the field is
            // assigned only after decoding returns.
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Only v.obj is assigned here. Any previous object in that slot is replaced by a
        /// default-constructed instance whose fields keep their default values until setters run.
        /// </summary>
        static void Script_SetUnitMagicShieldDamageAbsorption_New(ref DynVal v) {
            v.obj = new game.Script_SetUnitMagicShieldDamageAbsorption();
        }
        static void Script_SetUnitMagicShieldDamageAbsorption_get_value(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShieldDamageAbsorption)ctx.obj;
            // The float field is widened to double on read. A value set as 0.1 reads back as
            // 0.100000001490116…, because the setter stored the nearest float.
            v.Set((double)(float)field_ctx.value);
        }
        static void Script_SetUnitMagicShieldDamageAbsorption_set_value(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShieldDamageAbsorption)ctx.obj;
            // Narrowing to float rounds to about seven significant digits. A magnitude beyond
            // float range becomes infinity, so 1e40 is stored as positive infinity.
            field_ctx.value = (float)v.num;
            ctx.obj = field_ctx;
        }
        static void Script_SetUnitMagicShieldDamageAbsorption_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShieldDamageAbsorption)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_SetUnitMagicShieldDamageAbsorption_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShieldDamageAbsorption)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// This type exposes only the disable field, with no target, unlike
        /// Script_DisableUnitHealing below.
        /// </summary>
        static void Script_DisableInventory_New(ref DynVal v) {
            v.obj = new game.Script_DisableInventory();
        }
        static void Script_DisableInventory_get_disable(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_DisableInventory)ctx.obj;
            v.Set(field_ctx.disable);
        }
        static void Script_DisableInventory_set_disable(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_DisableInventory)ctx.obj;
            // The field is a byte, so scripts pass a number: 1.0 stores 1, and 0.5 is truncated to
            // 0.
            field_ctx.disable = (byte)v.num;
           ctx.obj = field_ctx;
        }
        static void Script_DisableUnitHealing_New(ref DynVal v) {
            v.obj = new game.Script_DisableUnitHealing();
        }
        /// <summary>
        /// Reads the byte field as it is stored, without converting it to a bool.
        /// </summary>
        static void Script_DisableUnitHealing_get_disable(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_DisableUnitHealing)ctx.obj;
            v.Set(field_ctx.disable);
        }
        static void Script_DisableUnitHealing_set_disable(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_DisableUnitHealing)ctx.obj;
            field_ctx.disable = (byte)v.num;
           ctx.obj = field_ctx;
        }
        /// <summary>
        /// Same target round trip as the other command types: Encode_ConfTarget on read,
        /// Decode_ConfTarget on write.
        /// </summary>
        static void Script_DisableUnitHealing_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_DisableUnitHealing)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_DisableUnitHealing_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_DisableUnitHealing)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// ConfBoosterIconInfo is the record that Script_AddBoosterIcon and
        /// Script_AddBoosterIconTemp accept in their info field. Its four fields (icon, title,
        /// description, item) are bound below.
        /// </summary>
        static void ConfBoosterIconInfo_New(ref DynVal v) {
            v.obj = new game.ConfBoosterIconInfo();
        }
        static void ConfBoosterIconInfo_get_icon(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            // The ConfAtlasItem is passed straight to v.Set without an Encode_ helper, unlike
            // target and colour fields.
            v.Set(field_ctx.icon);
        }
        static void ConfBoosterIconInfo_set_icon(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            // Hard cast of v.obj. An object of any other type throws InvalidCastException, and the
            // field is then left unchanged.
            field_ctx.icon = (game.ConfAtlasItem)v.obj;
            ctx.obj = field_ctx;
        }
        static void ConfBoosterIconInfo_get_title(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            v.Set(field_ctx.title);
        }
        static void ConfBoosterIconInfo_set_title(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            // The string is taken from v.str as it is, with no trimming or check, so an empty or
            // null string is stored unchanged.
            field_ctx.title = v.str;
            ctx.obj = field_ctx;
        }
        static void ConfBoosterIconInfo_get_description(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            v.Set(field_ctx.description);
        }
        static void ConfBoosterIconInfo_set_description(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            field_ctx.description = v.str;
            ctx.obj = field_ctx;
        }
        static void ConfBoosterIconInfo_get_item(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            v.Set(field_ctx.item);
        }
        static void ConfBoosterIconInfo_set_item(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            // Same unchecked double-to-uint narrowing as the other uint setters, so 7.0 stores 7
            // and 7.8 also stores 7.
            field_ctx.item = (uint)v.num;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_AddBoosterIcon combines a name string, a ConfBoosterIconInfo record and an
        /// only_for_player byte.
        /// </summary>
        static void Script_AddBoosterIcon_New(ref DynVal v) {
            v.obj = new game.Script_AddBoosterIcon();
        }
        static void Script_AddBoosterIcon_get_name(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void Script_AddBoosterIcon_set_name(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void Script_AddBoosterIcon_get_info(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            v.Set(field_ctx.info);
        }
        static void Script_AddBoosterIcon_set_info(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            // info must hold a ConfBoosterIconInfo, for example one created by
            // ConfBoosterIconInfo_New and filled through its setters. Other object types fail the
            // cast.
            field_ctx.info = (game.ConfBoosterIconInfo)v.obj;
            ctx.obj = field_ctx;
        }
        static void Script_AddBoosterIcon_get_only_for_player(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void Script_AddBoosterIcon_set_only_for_player(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            // A byte, like the disable fields: a script passes 1 or 0, and fractions are dropped.
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        /// <summary>
        /// Same three fields as Script_AddBoosterIcon, bound in the same way. Only the concrete
        /// type cast in each accessor differs.
        /// </summary>
        static void Script_AddBoosterIconTemp_New(ref DynVal v) {
            v.obj = new game.Script_AddBoosterIconTemp();
        }
        static void Script_AddBoosterIconTemp_get_name(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void Script_AddBoosterIconTemp_set_name(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void Script_AddBoosterIconTemp_get_info(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            v.Set(field_ctx.info);
        }
        /// <summary>
        /// If this cast fails, the exception leaves the assignment and the ctx.obj write-back below
        /// undone.
        /// </summary>
        static void Script_AddBoosterIconTemp_set_info(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            field_ctx.info = (game.ConfBoosterIconInfo)v.obj;
            ctx.obj = field_ctx;
        }
        static void Script_AddBoosterIconTemp_get_only_for_player(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void Script_AddBoosterIconTemp_set_only_for_player(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_UpdateBoosterIcon has name and only_for_player like the add and remove commands,
        /// plus a uint counter and a float progress.
        /// </summary>
        static void Script_UpdateBoosterIcon_New(ref DynVal v) {
            v.obj = new game.Script_UpdateBoosterIcon();
        }
        static void Script_UpdateBoosterIcon_get_name(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void Script_UpdateBoosterIcon_set_name(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void Script_UpdateBoosterIcon_get_counter(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            v.Set(field_ctx.counter);
        }
        static void Script_UpdateBoosterIcon_set_counter(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            field_ctx.counter = (uint)v.num;
            ctx.obj = field_ctx;
        }
        static void Script_UpdateBoosterIcon_get_progress(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            // Like the other float getters, the float is widened to double before v.Set, so
            // scripts always see a double.
            v.Set((double)(float)field_ctx.progress);
        }
        static void Script_UpdateBoosterIcon_set_progress(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            // 0.75 survives the round trip exactly because it is a short binary fraction, whereas
            // 0.3 reads back as 0.30000001192….
            field_ctx.progress = (float)v.num;
            ctx.obj = field_ctx;
        }
        static void Script_UpdateBoosterIcon_get_only_for_player(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void Script_UpdateBoosterIcon_set_only_for_player(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_RemoveBoosterIcon binds only name and only_for_player, with no info or counter.
        /// </summary>
        static void Script_RemoveBoosterIcon_New(ref DynVal v) {
            v.obj = new game.Script_RemoveBoosterIcon();
        }
        static void Script_RemoveBoosterIcon_get_name(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_RemoveBoosterIcon)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void Script_RemoveBoosterIcon_set_name(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_RemoveBoosterIcon)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void Script_RemoveBoosterIcon_get_only_for_player(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_RemoveBoosterIcon)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void Script_RemoveBoosterIcon_set_only_for_player(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_RemoveBoosterIcon)ctx.obj;
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_BlinkBoosterIcon has name, a uint type_id, a ConfColor and only_for_player. The
        /// colour is the only field in this file that uses the ConfColor helpers.
        /// </summary>
        static void Script_BlinkBoosterIcon_New(ref DynVal v) {
            v.obj = new game.Script_BlinkBoosterIcon();
        }
        static void Script_BlinkBoosterIcon_get_name(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void Script_BlinkBoosterIcon_set_name(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void Script_BlinkBoosterIcon_get_type_id(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            v.Set(field_ctx.type_id);
        }
        static void Script_BlinkBoosterIcon_set_type_id(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            field_ctx.type_id = (uint)v.num;
            ctx.obj = field_ctx;
        }
        static void Script_BlinkBoosterIcon_get_color(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            // Encode_ConfColor fills v through its out parameter, just as Encode_ConfTarget does
            // for targets.
            Encode_ConfColor(field_ctx.color, out v);
        }
        static void Script_BlinkBoosterIcon_set_color(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            game.ConfColor _value;
            // The colour is decoded into a local first, then assigned, following the same order as
            // the target setters.
            Decode_ConfColor(v, out _value);
            field_ctx.color = _value;
            ctx.obj = field_ctx;
        }
        static void Script_BlinkBoosterIcon_get_only_for_player(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void Script_BlinkBoosterIcon_set_only_for_player(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_GetBoosterStack binds a target, a uint type_id and a stack field typed as
        /// game.ConfVarName.
        /// </summary>
        static void Script_GetBoosterStack_New(ref DynVal v) {
            v.obj = new game.Script_GetBoosterStack();
        }
        static void Script_GetBoosterStack_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_GetBoosterStack_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void Script_GetBoosterStack_get_type_id(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            v.Set(field_ctx.type_id);
        }
        static void Script_GetBoosterStack_set_type_id(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            field_ctx.type_id = (uint)v.num;
            ctx.obj = field_ctx;
        }
        static void Script_GetBoosterStack_get_stack(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            v.Set(field_ctx.stack);
        }
        static void Script_GetBoosterStack_set_stack(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            // stack is set from v.obj, not from v.str, so a script must supply a ConfVarName
            // object here. A plain string in the DynVal leaves v.obj unrelated to this field.
            field_ctx.stack = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_WaitKill binds a target and a uint by_weapon.
        /// </summary>
        static void Script_WaitKill_New(ref DynVal v) {
            v.obj = new game.Script_WaitKill();
        }
        static void Script_WaitKill_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_WaitKill)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_WaitKill_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_WaitKill)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void Script_WaitKill_get_by_weapon(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_WaitKill)ctx.obj;
            v.Set(field_ctx.by_weapon);
        }
        static void Script_WaitKill_set_by_weapon(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_WaitKill)ctx.obj;
            // by_weapon goes through the same truncating uint cast, so 4.5 becomes 4.
            field_ctx.by_weapon = (uint)v.num;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_GetLastKilledUnitHP binds a target and an hp field. hp is a ConfVarName, not a
        /// number.
        /// </summary>
        static void Script_GetLastKilledUnitHP_New(ref DynVal v) {
            v.obj = new game.Script_GetLastKilledUnitHP();
        }
        static void Script_GetLastKilledUnitHP_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetLastKilledUnitHP)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_GetLastKilledUnitHP_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetLastKilledUnitHP)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void Script_GetLastKilledUnitHP_get_hp(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetLastKilledUnitHP)ctx.obj;
            // Returns the ConfVarName object held in hp, not a hit-point count.
            v.Set(field_ctx.hp);
        }
        static void Script_GetLastKilledUnitHP_set_hp(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetLastKilledUnitHP)ctx.obj;
            field_ctx.hp = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_GetQuiverProtoId and Script_GetFocusProtoId below have the same shape: a target
        /// plus a ConfVarName held in var.
        /// </summary>
        static void Script_GetQuiverProtoId_New(ref DynVal v) {
            v.obj = new game.Script_GetQuiverProtoId();
        }
        static void Script_GetQuiverProtoId_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetQuiverProtoId)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_GetQuiverProtoId_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetQuiverProtoId)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void Script_GetQuiverProtoId_get_var(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetQuiverProtoId)ctx.obj;
            v.Set(field_ctx.var);
        }
        static void Script_GetQuiverProtoId_set_var(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetQuiverProtoId)ctx.obj;
            // The same hard cast as the other ConfVarName setters, so non-ConfVarName objects
            // throw.
            field_ctx.var = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Bound exactly like Script_GetQuiverProtoId, differing only in the concrete type cast.
        /// </summary>
        static void Script_GetFocusProtoId_New(ref DynVal v) {
            v.obj = new game.Script_GetFocusProtoId();
        }
        static void Script_GetFocusProtoId_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetFocusProtoId)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_GetFocusProtoId_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetFocusProtoId)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void Script_GetFocusProtoId_get_var(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetFocusProtoId)ctx.obj;
            v.Set(field_ctx.var);
        }
        static void Script_GetFocusProtoId_set_var(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetFocusProtoId)ctx.obj;
            field_ctx.var = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_GetUnitHPPercent holds its var as a ConfVarName, whereas Script_SetUnitHPPercent
        /// below holds a float value.
        /// </summary>
        static void Script_GetUnitHPPercent_New(ref DynVal v) {
            v.obj = new game.Script_GetUnitHPPercent();
        }
        static void Script_GetUnitHPPercent_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetUnitHPPercent)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_GetUnitHPPercent_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetUnitHPPercent)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void Script_GetUnitHPPercent_get_var(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetUnitHPPercent)ctx.obj;
            v.Set(field_ctx.var);
        }
        static void Script_GetUnitHPPercent_set_var(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetUnitHPPercent)ctx.obj;
            field_ctx.var = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// The setter command pairs a target with a float value, which follows the float narrowing
        /// and widening path.
        /// </summary>
        static void Script_SetUnitHPPercent_New(ref DynVal v) {
            v.obj = new game.Script_SetUnitHPPercent();
        }
        static void Script_SetUnitHPPercent_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitHPPercent)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_SetUnitHPPercent_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitHPPercent)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void Script_SetUnitHPPercent_get_value(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitHPPercent)ctx.obj;
            v.Set((double)(float)field_ctx.value);
        }
        static void Script_SetUnitHPPercent_set_value(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitHPPercent)ctx.obj;
            // Values such as 50.0 or 0.5 are stored exactly. No clamping happens in this binding,
            // so 150.0 or -1.0 are stored as given.
            field_ctx.value = (float)v.num;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_IsUnitProtoEqual pairs a target with a uint proto.
        /// </summary>
        static void Script_IsUnitProtoEqual_New(ref DynVal v) {
            v.obj = new game.Script_IsUnitProtoEqual();
        }
        static void Script_IsUnitProtoEqual_get_target(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_IsUnitProtoEqual)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void Script_IsUnitProtoEqual_set_target(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_IsUnitProtoEqual)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void Script_IsUnitProtoEqual_get_proto(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_IsUnitProtoEqual)ctx.obj;
            v.Set(field_ctx.proto);
        }
        static void Script_IsUnitProtoEqual_set_proto(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_IsUnitProtoEqual)ctx.obj;
            // proto is narrowed from double like every other uint field: 1001.0 gives 1001.
            field_ctx.proto = (uint)v.num;
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Script_GetGuildBossParams has only var_level bound here, a ConfVarName set from v.obj.
        /// </summary>
        static void Script_GetGuildBossParams_New(ref DynVal v) {
            v.obj = new game.Script_GetGuildBossParams();
        }
        static void Script_GetGuildBossParams_get_var_level(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetGuildBossParams)ctx.obj;
            v.Set(field_ctx.var_level);
        }
        static void Script_GetGuildBossParams_set_var_level(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetGuildBossParams)ctx.obj;
            // As with the other ConfVarName fields, only an object of that type is accepted. The
            // instance is then stored back into ctx.obj.
            field_ctx.var_level = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
    }
}
