using bhl;

namespace bhl {
    public static partial class BHL_DLL_AutoBindings {
        /// <summary>
        /// Getter callbacks take the owning object as ctx and write the field into v; setters take
        /// ctx by ref and write v back into the field.
        /// </summary>
        static void gnk(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShield)ctx.obj;
            v.Set(field_ctx.value);
        }
        static void gnl(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShield)ctx.obj;
            // Script numbers arrive as doubles; the cast to uint truncates any fraction, so 3.9
            // becomes 3.
            field_ctx.value = (uint)v.num;
            // The object is stored back into ctx.obj after the change, so this write-back must
            // stay in case the bound type is a value type, where the cast would hand out a copy
            // and the change would otherwise be lost.
            ctx.obj = field_ctx;
        }
        static void gnm(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShield)ctx.obj;
            // The ConfTarget field is not handed out as a plain object but converted through
            // Encode_ConfTarget, so scripts see whatever form that encoder produces.
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void gnn(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShield)ctx.obj;
            game.ConfTarget _value;
            // Decoding into a local first and then assigning keeps the field untouched until
            // Decode_ConfTarget has produced a value.
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            // Same write-back as the other setters; leaving it out could drop the new target if
            // the command is stored by value.
            ctx.obj = field_ctx;
        }
        /// <summary>
        /// Constructors place a fresh command instance in v.obj; the getters and setters below cast
        /// ctx.obj to the same type, so a value of another type would fail at the cast.
        /// </summary>
        static void gno(ref DynVal v) {
            v.obj = new game.Script_SetUnitMagicShieldDamageAbsorption();
        }
        static void gnp(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShieldDamageAbsorption)ctx.obj;
            // The float field is widened to double because script numbers are doubles; a float
            // such as 0.1f reads back as about 0.100000001.
            v.Set((double)(float)field_ctx.value);
        }
        static void gnq(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShieldDamageAbsorption)ctx.obj;
            // Narrowing to float drops precision past about seven significant digits, so a value
            // set here may not compare equal to the double the script passed.
            field_ctx.value = (float)v.num;
            ctx.obj = field_ctx;
        }
        static void gnr(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShieldDamageAbsorption)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void gns(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitMagicShieldDamageAbsorption)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void gnt(ref DynVal v) {
            v.obj = new game.Script_DisableInventory();
        }
        static void gnu(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_DisableInventory)ctx.obj;
            v.Set(field_ctx.disable);
        }
        static void gnv(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_DisableInventory)ctx.obj;
            // The cast to byte keeps only the low eight bits of the truncated number, so 1 stays 1
            // but 256 would become 0; scripts should pass 0 or 1.
            field_ctx.disable = (byte)v.num;
           ctx.obj = field_ctx;
        }
        static void gnw(ref DynVal v) {
            v.obj = new game.Script_DisableUnitHealing();
        }
        static void gnx(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_DisableUnitHealing)ctx.obj;
            v.Set(field_ctx.disable);
        }
        static void gny(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_DisableUnitHealing)ctx.obj;
            field_ctx.disable = (byte)v.num;
           ctx.obj = field_ctx;
        }
        static void gnz(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_DisableUnitHealing)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void goa(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_DisableUnitHealing)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void gob(ref DynVal v) {
            v.obj = new game.ConfBoosterIconInfo();
        }
        static void goc(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            v.Set(field_ctx.icon);
        }
        static void god(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            // The cast to ConfAtlasItem throws if v.obj holds an object of another type; a null
            // v.obj passes through and clears the icon.
            field_ctx.icon = (game.ConfAtlasItem)v.obj;
            ctx.obj = field_ctx;
        }
        static void goe(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            v.Set(field_ctx.title);
        }
        static void gof(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            // The string is taken from v.str as is, with no conversion.
            field_ctx.title = v.str;
            ctx.obj = field_ctx;
        }
        static void gog(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            v.Set(field_ctx.description);
        }
        static void goh(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            field_ctx.description = v.str;
            ctx.obj = field_ctx;
        }
        static void goi(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            v.Set(field_ctx.item);
        }
        static void goj(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.ConfBoosterIconInfo)ctx.obj;
            // Fractions are dropped on the way to uint, so item ids must be whole numbers.
            field_ctx.item = (uint)v.num;
            ctx.obj = field_ctx;
        }
        static void gok(ref DynVal v) {
            v.obj = new game.Script_AddBoosterIcon();
        }
        static void gol(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void gom(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void gon(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            v.Set(field_ctx.info);
        }
        static void goo(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            // The info object is assigned by reference, so later changes to that
            // ConfBoosterIconInfo from the script are seen through this command as well.
            field_ctx.info = (game.ConfBoosterIconInfo)v.obj;
            ctx.obj = field_ctx;
        }
        static void gop(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void goq(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIcon)ctx.obj;
            // Only the low eight bits survive the byte cast.
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        static void gor(ref DynVal v) {
            v.obj = new game.Script_AddBoosterIconTemp();
        }
        static void gos(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void got(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void gou(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            v.Set(field_ctx.info);
        }
        static void gov(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            // Same shared-reference assignment as for Script_AddBoosterIcon.
            field_ctx.info = (game.ConfBoosterIconInfo)v.obj;
            ctx.obj = field_ctx;
        }
        static void gow(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void gox(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_AddBoosterIconTemp)ctx.obj;
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        static void goy(ref DynVal v) {
            v.obj = new game.Script_UpdateBoosterIcon();
        }
        static void goz(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void gpa(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void gpb(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            v.Set(field_ctx.counter);
        }
        static void gpc(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            field_ctx.counter = (uint)v.num;
            ctx.obj = field_ctx;
        }
        static void gpd(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            // progress goes through the same float-to-double widening as the other float fields.
            v.Set((double)(float)field_ctx.progress);
        }
        static void gpe(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            // Values such as 0.5 pass through exactly; values with more digits lose precision in
            // the float cast.
            field_ctx.progress = (float)v.num;
            ctx.obj = field_ctx;
        }
        static void gpf(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void gpg(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_UpdateBoosterIcon)ctx.obj;
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        static void gph(ref DynVal v) {
            v.obj = new game.Script_RemoveBoosterIcon();
        }
        static void gpi(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_RemoveBoosterIcon)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void gpj(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_RemoveBoosterIcon)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void gpk(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_RemoveBoosterIcon)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void gpl(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_RemoveBoosterIcon)ctx.obj;
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        static void gpm(ref DynVal v) {
            v.obj = new game.Script_BlinkBoosterIcon();
        }
        static void gpn(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            v.Set(field_ctx.name);
        }
        static void gpo(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            field_ctx.name = v.str;
            ctx.obj = field_ctx;
        }
        static void gpp(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            v.Set(field_ctx.type_id);
        }
        static void gpq(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            field_ctx.type_id = (uint)v.num;
            ctx.obj = field_ctx;
        }
        static void gpr(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            // Colors go through Encode_ConfColor instead of a plain object set, matching the
            // decode in the setter below.
            Encode_ConfColor(field_ctx.color, out v);
        }
        static void gps(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            game.ConfColor _value;
            // As with targets, the color is decoded into a local before the field is replaced.
            Decode_ConfColor(v, out _value);
            field_ctx.color = _value;
            ctx.obj = field_ctx;
        }
        static void gpt(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            v.Set(field_ctx.only_for_player);
        }
        static void gpu(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_BlinkBoosterIcon)ctx.obj;
            field_ctx.only_for_player = (byte)v.num;
           ctx.obj = field_ctx;
        }
        static void gpv(ref DynVal v) {
            v.obj = new game.Script_GetBoosterStack();
        }
        static void gpw(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void gpx(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void gpy(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            v.Set(field_ctx.type_id);
        }
        static void gpz(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            field_ctx.type_id = (uint)v.num;
            ctx.obj = field_ctx;
        }
        static void gqa(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            v.Set(field_ctx.stack);
        }
        static void gqb(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetBoosterStack)ctx.obj;
            // stack is set from a ConfVarName object; the cast throws if the script passes a value
            // of another type.
            field_ctx.stack = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        static void gqc(ref DynVal v) {
            v.obj = new game.Script_WaitKill();
        }
        static void gqd(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_WaitKill)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void gqe(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_WaitKill)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void gqf(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_WaitKill)ctx.obj;
            v.Set(field_ctx.by_weapon);
        }
        static void gqg(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_WaitKill)ctx.obj;
            // by_weapon is truncated to an unsigned integer the same way as the other uint fields.
            field_ctx.by_weapon = (uint)v.num;
            ctx.obj = field_ctx;
        }
        static void gqh(ref DynVal v) {
            v.obj = new game.Script_GetLastKilledUnitHP();
        }
        static void gqi(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetLastKilledUnitHP)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void gqj(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetLastKilledUnitHP)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void gqk(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetLastKilledUnitHP)ctx.obj;
            v.Set(field_ctx.hp);
        }
        static void gql(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetLastKilledUnitHP)ctx.obj;
            // hp names a script variable through ConfVarName rather than holding a number.
            field_ctx.hp = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        static void gqm(ref DynVal v) {
            v.obj = new game.Script_GetQuiverProtoId();
        }
        static void gqn(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetQuiverProtoId)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void gqo(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetQuiverProtoId)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void gqp(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetQuiverProtoId)ctx.obj;
            v.Set(field_ctx.var);
        }
        static void gqq(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetQuiverProtoId)ctx.obj;
            // var is a ConfVarName; the same cast rule applies.
            field_ctx.var = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        static void gqr(ref DynVal v) {
            v.obj = new game.Script_GetFocusProtoId();
        }
        static void gqs(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetFocusProtoId)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void gqt(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetFocusProtoId)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void gqu(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetFocusProtoId)ctx.obj;
            v.Set(field_ctx.var);
        }
        static void gqv(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetFocusProtoId)ctx.obj;
            field_ctx.var = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        static void gqw(ref DynVal v) {
            v.obj = new game.Script_GetUnitHPPercent();
        }
        static void gqx(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetUnitHPPercent)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void gqy(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetUnitHPPercent)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void gqz(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetUnitHPPercent)ctx.obj;
            v.Set(field_ctx.var);
        }
        static void gra(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetUnitHPPercent)ctx.obj;
            field_ctx.var = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
        static void grb(ref DynVal v) {
            v.obj = new game.Script_SetUnitHPPercent();
        }
        static void grc(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitHPPercent)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void grd(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitHPPercent)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void gre(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_SetUnitHPPercent)ctx.obj;
            // The float value is read back as a double.
            v.Set((double)(float)field_ctx.value);
        }
        static void grf(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_SetUnitHPPercent)ctx.obj;
            // The double from the script is narrowed to float, with the usual precision loss.
            field_ctx.value = (float)v.num;
            ctx.obj = field_ctx;
        }
        static void grg(ref DynVal v) {
            v.obj = new game.Script_IsUnitProtoEqual();
        }
        static void grh(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_IsUnitProtoEqual)ctx.obj;
            Encode_ConfTarget(field_ctx.target, out v);
        }
        static void gri(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_IsUnitProtoEqual)ctx.obj;
            game.ConfTarget _value;
            Decode_ConfTarget(v, out _value);
            field_ctx.target = _value;
            ctx.obj = field_ctx;
        }
        static void grj(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_IsUnitProtoEqual)ctx.obj;
            v.Set(field_ctx.proto);
        }
        static void grk(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_IsUnitProtoEqual)ctx.obj;
            // proto is truncated to uint, so fractional ids lose their fraction.
            field_ctx.proto = (uint)v.num;
            ctx.obj = field_ctx;
        }
        static void grl(ref DynVal v) {
            v.obj = new game.Script_GetGuildBossParams();
        }
        static void grm(DynVal ctx, ref DynVal v) {
            var field_ctx = (game.Script_GetGuildBossParams)ctx.obj;
            v.Set(field_ctx.var_level);
        }
        static void grn(ref DynVal ctx, DynVal v) {
            var field_ctx = (game.Script_GetGuildBossParams)ctx.obj;
            // var_level is a ConfVarName object reference assigned directly from v.obj.
            field_ctx.var_level = (game.ConfVarName)v.obj;
            ctx.obj = field_ctx;
        }
    }
}
