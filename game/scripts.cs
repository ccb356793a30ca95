/*
 * Holds a set of script records, each derived from ScriptBase and implementing IMetaStruct, that
 * store either a target, a color and sometimes a float, or a float plus a byte. Every class writes
 * itself as one array: BeginArray with its own field count, then the base-class fields, then its
 * own fields in declaration order, then EndArray. read does the same in reverse and resets the
 * object before filling it, so a failed read leaves the unread fields at their defaults. copy and
 * clone run reset, then the base copy, then a field-by-field copy. Float values are kept in
 * ObscuredFloat fields and pass through a plain float on every read and write.
 */
namespace game {
    // ========================================================================== //
    public class Script_ColorSetTemp : ScriptBase, IMetaStruct {
        /// <summary>
        /// Written and read before color. reset() calls ConfTarget.reset() and then forces type to
        /// EnumTargetType.SELF, so every new, reset or cloned-from-default instance targets SELF
        /// until copied or read over.
        /// </summary>
        public ConfTarget target = new ConfTarget();
        /// <summary>
        /// Its default comes only from ConfColor.reset(); unlike target, reset() puts no override
        /// on top of it.
        /// </summary>
        public ConfColor color = new ConfColor();
        /// <summary>
        /// CLASS_ID() returns the same literal, so the static and instance ids agree only while the
        /// two are changed together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 190361905;
        public uint CLASS_ID() { return 190361905; }
        public string CLASS_NAME() { return "Script_ColorSetTemp"; }
        /// <summary>
        /// The order matters: target.reset() runs first and the SELF assignment comes after it, so
        /// the reset cannot wipe out the SELF default. copyFrom and readFields both start by
        /// calling this.
        /// </summary>
        public void reset() {
            base.reset();
            target.reset();            target.type = EnumTargetType.SELF;
            color.reset();        }
        /// <summary>
        /// The cast throws InvalidCastException when other is any other IMetaStruct type, including
        /// Script_RimColorSetTemp and the other script classes here.
        /// </summary>
        public override void copy(IMetaStruct other) {
            copyFrom((Script_ColorSetTemp) other);
        }
        public void copyFrom(Script_ColorSetTemp other) {
            // Resetting first means a field that this method does not copy ends up at its default,
            // not at this instance's old value.
            reset();
            base.copyFrom(other);
            // The target and color references stay this object's own instances; only their
            // contents are filled from other.
            target.copyFrom(other.target);
            color.copyFrom(other.color);
        }
        /// <summary>
        /// The new instance goes through the same reset-then-copy path as copy, so it gets its own
        /// target and color objects and no references are shared with this one.
        /// </summary>
        public override IMetaStruct clone() {
            var t = new Script_ColorSetTemp();
            t.copy(this);
            return t;
        }
        /// <summary>
        /// Frames the record as one array whose length is getFieldsCount(), here 2, with
        /// writeFields as the body. The first error from BeginArray or from the body is returned at
        /// once and EndArray is not called.
        /// </summary>
        public override MetaIoError write(IDataWriter writer) {
            var ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.NONE)
                return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.NONE)
                return ioError;

            return writer.EndArray();
        }
        /// <summary>
        /// Writes base fields, then target, then color. readFields reads them in exactly this
        /// order, so a field that is added, removed or moved here must be matched there and in
        /// getFieldsCount(). The first error other than NONE stops the sequence.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            var error = MetaIoError.NONE;
            if ((error = base.writeFields(writer)) != MetaIoError.NONE) return error;
            if ((error = target.write(writer)) != MetaIoError.NONE) return error;
            if ((error = color.write(writer)) != MetaIoError.NONE) return error;
            return error;
        }
        /// <summary>
        /// Mirrors write by opening the array, filling the fields through readFields and closing
        /// the array. Errors from readFields or EndArray pass through unchanged.
        /// </summary>
        public override MetaIoError read(IDataReader reader) {
            var error = MetaIoError.NONE;
            error = reader.BeginArray();
            // Only ILLEGAL_TAG from BeginArray is remapped, and the caller sees it as
            // ILLEGAL_FIELD_TYPE; any other BeginArray error is returned as is.
            if (error != MetaIoError.NONE)
                return error == MetaIoError.ILLEGAL_TAG ? MetaIoError.ILLEGAL_FIELD_TYPE : error;
            error = readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.NONE)
                return error;
            return error;
        }
        /// <summary>
        /// Resets before reading. If a read fails, fields read earlier keep their new values and
        /// later ones hold reset defaults, target type SELF included. Base fields are read first to
        /// match writeFields.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError error = MetaIoError.NONE;
            reset();
            error = base.readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            // A failed field read is logged with its qualified name, then the error is returned. A
            // failure in base.readFields above is returned without a log entry here.
            var err1 = target.read(reader);
            error = err1;
            if (err1 != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_ColorSetTemp.target', " + error);
                return error;
            }
            var err2 = color.read(reader);
            error = err2;
            if (err2 != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_ColorSetTemp.color', " + error);
                return error;
            }
            return error;
        }
        /// <summary>
        /// Counts only target and color, the two fields declared in this class; write passes this
        /// number to BeginArray as the array length.
        /// </summary>
        public override int getFieldsCount() { return 2; }
        // META_AUTOGEN_CODE
    }


    // ========================================================================== //
    public class Script_RimColorSetTemp : ScriptBase, IMetaStruct {
        public ConfTarget target = new ConfTarget();
        public ConfColor color = new ConfColor();
        /// <summary>
        /// ObscuredFloat, from the CodeStage AntiCheat library, converts to and from float
        /// implicitly. That is what allows the 0.0f initializer here and passing power straight to
        /// WriteFloat.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat power = 0.0f;
        /// <summary>
        /// Must stay equal to the literal returned by CLASS_ID() below.
        /// </summary>
        public static uint STATIC_CLASS_ID = 31857989;
        public uint CLASS_ID() { return 31857989; }
        public string CLASS_NAME() { return "Script_RimColorSetTemp"; }
        /// <summary>
        /// Besides the SELF default on target, this sets power back to 0.0f, which is the value
        /// power keeps if readFields fails before reaching it.
        /// </summary>
        public void reset() {
            base.reset();
            target.reset();            target.type = EnumTargetType.SELF;
            color.reset();            power = 0.0f;        }
        public override void copy(IMetaStruct other) {
            copyFrom((Script_RimColorSetTemp) other);
        }
        /// <summary>
        /// Same reset-then-copy order as the other classes; power is a value and is assigned
        /// directly, while target and color copy into objects this instance already owns.
        /// </summary>
        public void copyFrom(Script_RimColorSetTemp other) {
            reset();
            base.copyFrom(other);
            target.copyFrom(other.target);
            color.copyFrom(other.color);
            power = other.power;
        }
        public override IMetaStruct clone() {
            var t = new Script_RimColorSetTemp();
            t.copy(this);
            return t;
        }
        public override MetaIoError write(IDataWriter writer) {
            var ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.NONE)
                return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.NONE)
                return ioError;

            return writer.EndArray();
        }
        /// <summary>
        /// Order on the wire: base fields, target, color, then power as a float. readFields must
        /// consume them in this order.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            var error = MetaIoError.NONE;
            if ((error = base.writeFields(writer)) != MetaIoError.NONE) return error;
            if ((error = target.write(writer)) != MetaIoError.NONE) return error;
            if ((error = color.write(writer)) != MetaIoError.NONE) return error;
            if ((error = writer.WriteFloat(power)) != MetaIoError.NONE) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader) {
            var error = MetaIoError.NONE;
            error = reader.BeginArray();
            if (error != MetaIoError.NONE)
                return error == MetaIoError.ILLEGAL_TAG ? MetaIoError.ILLEGAL_FIELD_TYPE : error;
            error = readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.NONE)
                return error;
            return error;
        }
        /// <summary>
        /// Each step returns on the first error, so at most one field-level failure is logged per
        /// call.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            var error = MetaIoError.NONE;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.NONE)
                return error;
            if ((error = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_RimColorSetTemp.target', " + error);
                return error;
            }
            if ((error = color.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_RimColorSetTemp.color', " + error);
                return error;
            }
            // ReadFloat takes a ref float, and an ObscuredFloat field cannot be passed by ref as a
            // float, so the value lands in this local first. It is assigned to power only after a
            // successful read; on failure power stays at 0.0f from reset().
            float power__ = 0.0f;
            if ((error = reader.ReadFloat(ref power__)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_RimColorSetTemp.power', " + error);
                return error;
            }
            power = power__;
            return error;
        }
        /// <summary>
        /// 3 = target, color and power; base fields are not counted here.
        /// </summary>
        public override int getFieldsCount() { return 3; }
        // META_AUTOGEN_CODE
    }


    // ========================================================================== //
    public class Script_RimColorSet : ScriptBase, IMetaStruct {
        /// <summary>
        /// Fields, defaults and wire order are identical to Script_RimColorSetTemp; only the class
        /// id and name differ, so the serialized layouts of the two match.
        /// </summary>
        public ConfTarget target = new ConfTarget();
        public ConfColor color = new ConfColor();
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat power = 0.0f;
        /// <summary>
        /// Differs from Script_RimColorSetTemp's id, and must match CLASS_ID().
        /// </summary>
        public static uint STATIC_CLASS_ID = 85049131;
        public uint CLASS_ID() { return 85049131; }
        public string CLASS_NAME() { return "Script_RimColorSet"; }
        public void reset() {
            base.reset();
            target.reset();            target.type = EnumTargetType.SELF;
            color.reset();            power = 0.0f;        }
        public override void copy(IMetaStruct other) {
            // Casts to this exact type; a Script_RimColorSetTemp throws InvalidCastException
            // despite its identical fields, since the two classes share only ScriptBase.
            copyFrom((Script_RimColorSet) other);
        }
        public void copyFrom(Script_RimColorSet other) {
            reset();
            base.copyFrom(other);
            target.copyFrom(other.target);
            color.copyFrom(other.color);
            power = other.power;
        }
        /// <summary>
        /// Produces an independent copy: the new object has its own target and color, filled
        /// through copyFrom.
        /// </summary>
        public override IMetaStruct clone() {
            var t = new Script_RimColorSet();
            t.copy(this);
            return t;
        }
        public override MetaIoError write(IDataWriter writer) {
            var ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.NONE)
                return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.NONE)
                return ioError;

            return writer.EndArray();
        }
        /// <summary>
        /// A failed WriteFloat for power still leaves target and color already written; write then
        /// returns without calling EndArray.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            var error = MetaIoError.NONE;
            if ((error = base.writeFields(writer)) != MetaIoError.NONE) return error;
            if ((error = target.write(writer)) != MetaIoError.NONE) return error;
            if ((error = color.write(writer)) != MetaIoError.NONE) return error;
            if ((error = writer.WriteFloat(power)) != MetaIoError.NONE) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader) {
            var error = MetaIoError.NONE;
            error = reader.BeginArray();
            if (error != MetaIoError.NONE)
                return error == MetaIoError.ILLEGAL_TAG ? MetaIoError.ILLEGAL_FIELD_TYPE : error;
            error = readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.NONE)
                return error;
            return error;
        }
        /// <summary>
        /// Reads three fields after the base ones: target, color and a float for power.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            var error = MetaIoError.NONE;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.NONE)
                return error;
            if ((error = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_RimColorSet.target', " + error);
                return error;
            }
            if ((error = color.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_RimColorSet.color', " + error);
                return error;
            }
            // The read goes through a float local because ObscuredFloat cannot be a ref float
            // argument; power is assigned only after ReadFloat returns NONE.
            float power__ = 0.0f;
            if ((error = reader.ReadFloat(ref power__)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_RimColorSet.power', " + error);
                return error;
            }
            power = power__;
            return error;
        }
        /// <summary>
        /// Must equal the number of values writeFields emits after the base fields: target, color
        /// and power.
        /// </summary>
        public override int getFieldsCount() { return 3; }
        // META_AUTOGEN_CODE
    }


    // ========================================================================== //
    public class Script_OutlineColorSetTemp : ScriptBase, IMetaStruct {
        public ConfTarget target = new ConfTarget();
        public ConfColor color = new ConfColor();
        /// <summary>
        /// Stored as ObscuredFloat and converted implicitly to float for WriteFloat; its default is
        /// 0.0f both here and in reset().
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat width = 0.0f;
        /// <summary>
        /// Kept in step with CLASS_ID() below.
        /// </summary>
        public static uint STATIC_CLASS_ID = 51102983;
        public uint CLASS_ID() { return 51102983; }
        public string CLASS_NAME() { return "Script_OutlineColorSetTemp"; }
        public void reset() {
            base.reset();
            target.reset();            target.type = EnumTargetType.SELF;
            // width is cleared last, after the target SELF default and the color reset.
            color.reset();            width = 0.0f;        }
        public override void copy(IMetaStruct other) {
            copyFrom((Script_OutlineColorSetTemp) other);
        }
        /// <summary>
        /// Resets, copies base state, fills target and color in place, then assigns width directly.
        /// </summary>
        public void copyFrom(Script_OutlineColorSetTemp other) {
            reset();
            base.copyFrom(other);
            target.copyFrom(other.target);
            color.copyFrom(other.color);
            width = other.width;
        }
        public override IMetaStruct clone() {
            var t = new Script_OutlineColorSetTemp();
            t.copy(this);
            return t;
        }
        public override MetaIoError write(IDataWriter writer) {
            var ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.NONE)
                return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.NONE)
                return ioError;

            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            var error = MetaIoError.NONE;
            if ((error = base.writeFields(writer)) != MetaIoError.NONE) return error;
            if ((error = target.write(writer)) != MetaIoError.NONE) return error;
            if ((error = color.write(writer)) != MetaIoError.NONE) return error;
            // width is the last value in the array, after base fields, target and color.
            if ((error = writer.WriteFloat(width)) != MetaIoError.NONE) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader) {
            var error = MetaIoError.NONE;
            error = reader.BeginArray();
            if (error != MetaIoError.NONE)
                return error == MetaIoError.ILLEGAL_TAG ? MetaIoError.ILLEGAL_FIELD_TYPE : error;
            error = readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.NONE)
                return error;
            return error;
        }
        /// <summary>
        /// On any failure the log message names the field, such as
        /// 'Script_OutlineColorSetTemp.width', and the error value.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            var error = MetaIoError.NONE;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.NONE)
                return error;
            if ((error = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_OutlineColorSetTemp.target', " + error);
                return error;
            }
            if ((error = color.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_OutlineColorSetTemp.color', " + error);
                return error;
            }
            // The local float receives the value from ReadFloat; width changes only once the read
            // succeeds, otherwise it stays at 0.0f.
            float width__ = 0.0f;
            if ((error = reader.ReadFloat(ref width__)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_OutlineColorSetTemp.width', " + error);
                return error;
            }
            width = width__;
            return error;
        }
        /// <summary>
        /// 3 = target, color and width.
        /// </summary>
        public override int getFieldsCount() { return 3; }
        // META_AUTOGEN_CODE
    }


    // ========================================================================== //
    public class Script_OutlineColorSet : ScriptBase, IMetaStruct {
        /// <summary>
        /// Same fields, defaults and order as Script_OutlineColorSetTemp; only the id and name
        /// differ.
        /// </summary>
        public ConfTarget target = new ConfTarget();
        public ConfColor color = new ConfColor();
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat width = 0.0f;
        /// <summary>
        /// Must match CLASS_ID().
        /// </summary>
        public static uint STATIC_CLASS_ID = 151284051;
        public uint CLASS_ID() { return 151284051; }
        public string CLASS_NAME() { return "Script_OutlineColorSet"; }
        public void reset() {
            base.reset();
            target.reset();            target.type = EnumTargetType.SELF;
            color.reset();            width = 0.0f;        }
        public override void copy(IMetaStruct other) {
            // Throws InvalidCastException for any type other than Script_OutlineColorSet,
            // including Script_OutlineColorSetTemp.
            copyFrom((Script_OutlineColorSet) other);
        }
        public void copyFrom(Script_OutlineColorSet other) {
            reset();
            base.copyFrom(other);
            target.copyFrom(other.target);
            color.copyFrom(other.color);
            width = other.width;
        }
        public override IMetaStruct clone() {
            var t = new Script_OutlineColorSet();
            t.copy(this);
            return t;
        }
        public override MetaIoError write(IDataWriter writer) {
            var ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.NONE)
                return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.NONE)
                return ioError;

            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            var error = MetaIoError.NONE;
            if ((error = base.writeFields(writer)) != MetaIoError.NONE) return error;
            if ((error = target.write(writer)) != MetaIoError.NONE) return error;
            if ((error = color.write(writer)) != MetaIoError.NONE) return error;
            // width goes after color; readFields reads it last through a float local.
            if ((error = writer.WriteFloat(width)) != MetaIoError.NONE) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader) {
            var error = MetaIoError.NONE;
            error = reader.BeginArray();
            if (error != MetaIoError.NONE)
                return error == MetaIoError.ILLEGAL_TAG ? MetaIoError.ILLEGAL_FIELD_TYPE : error;
            error = readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.NONE)
                return error;
            return error;
        }
        public override MetaIoError readFields(IDataReader reader) {
            var error = MetaIoError.NONE;
            // Running reset() here also forces target.type back to SELF before target.read
            // overwrites it.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.NONE)
                return error;
            if ((error = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_OutlineColorSet.target', " + error);
                return error;
            }
            if ((error = color.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_OutlineColorSet.color', " + error);
                return error;
            }
            // Goes through a plain float because ReadFloat needs a ref float; width is assigned
            // only on success.
            float width__ = 0.0f;
            if ((error = reader.ReadFloat(ref width__)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_OutlineColorSet.width', " + error);
                return error;
            }
            width = width__;
            return error;
        }
        /// <summary>
        /// The array length is this count, taken from target, color and width.
        /// </summary>
        public override int getFieldsCount() { return 3; }
        // META_AUTOGEN_CODE
    }


    // ========================================================================== //
    public class Script_MaxHP : ScriptBase, IMetaStruct {
        /// <summary>
        /// Must match CLASS_ID(); this class declares no fields of its own.
        /// </summary>
        public static uint STATIC_CLASS_ID = 134587125;
        public uint CLASS_ID() { return 134587125; }
        public string CLASS_NAME() { return "Script_MaxHP"; }
        /// <summary>
        /// Only base state is reset, since no fields are declared here.
        /// </summary>
        public void reset() {
            base.reset();        }
        public override void copy(IMetaStruct other) {
            copyFrom((Script_MaxHP) other);
        }
        /// <summary>
        /// Resets, then copies base state only; nothing else is carried over.
        /// </summary>
        public void copyFrom(Script_MaxHP other) {
            reset();
            base.copyFrom(other);
        }
        public override IMetaStruct clone() {
            var t = new Script_MaxHP();
            t.copy(this);
            return t;
        }
        /// <summary>
        /// BeginArray is called with getFieldsCount(), which is 0 here, and writeFields then emits
        /// only base fields.
        /// </summary>
        public override MetaIoError write(IDataWriter writer) {
            var ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.NONE)
                return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.NONE)
                return ioError;

            return writer.EndArray();
        }
        /// <summary>
        /// Only base fields are written, and any error from them is returned.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            var error = MetaIoError.NONE;
            if ((error = base.writeFields(writer)) != MetaIoError.NONE) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader) {
            var error = MetaIoError.NONE;
            error = reader.BeginArray();
            if (error != MetaIoError.NONE)
                return error == MetaIoError.ILLEGAL_TAG ? MetaIoError.ILLEGAL_FIELD_TYPE : error;
            error = readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.NONE)
                return error;
            return error;
        }
        /// <summary>
        /// Resets and reads base fields; a base failure is returned without a log entry, as there
        /// is no field of this class to name.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            var error = MetaIoError.NONE;
            reset();
            var err1 = base.readFields(reader);
            error = err1;
            if (err1 != MetaIoError.NONE)
                return error;
            return error;
        }
        /// <summary>
        /// 0 because no fields are declared in this class.
        /// </summary>
        public override int getFieldsCount() { return 0; }
        // META_AUTOGEN_CODE
    }


    // ========================================================================== //
    public class Script_CritChanceTweakGuard : ScriptBase, IMetaStruct {
        /// <summary>
        /// Written as a float before persistent; ObscuredFloat converts implicitly to float for
        /// WriteFloat and is filled from a float local on read.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat value = 0.0f;
        /// <summary>
        /// A single byte, 0 to 255, written with WriteU8. Because its type matches ReadU8's ref
        /// byte parameter, it is read straight into the field with no local.
        /// </summary>
        public byte persistent = 0;
        /// <summary>
        /// Kept equal to the literal in CLASS_ID().
        /// </summary>
        public static uint STATIC_CLASS_ID = 35141153;
        public uint CLASS_ID() { return 35141153; }
        public string CLASS_NAME() { return "Script_CritChanceTweakGuard"; }
        /// <summary>
        /// Both fields go back to zero, the values they hold when readFields fails before reaching
        /// them.
        /// </summary>
        public void reset() {
            base.reset();
            value = 0.0f;            persistent = 0;        }
        public override void copy(IMetaStruct other) {
            copyFrom((Script_CritChanceTweakGuard) other);
        }
        public void copyFrom(Script_CritChanceTweakGuard other) {
            reset();
            base.copyFrom(other);
            // Both are plain assignments: value is an ObscuredFloat and persistent a byte, with no
            // nested objects to copy into.
            value = other.value;
            persistent = other.persistent;
        }
        public override IMetaStruct clone() {
            var t = new Script_CritChanceTweakGuard();
            t.copy(this);
            return t;
        }
        public override MetaIoError write(IDataWriter writer) {
            var ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.NONE)
                return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.NONE)
                return ioError;

            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            var error = MetaIoError.NONE;
            if ((error = base.writeFields(writer)) != MetaIoError.NONE) return error;
            if ((error = writer.WriteFloat(value)) != MetaIoError.NONE) return error;
            // persistent is the last value written, after base fields and value.
            if ((error = writer.WriteU8(persistent)) != MetaIoError.NONE) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader) {
            var error = MetaIoError.NONE;
            error = reader.BeginArray();
            if (error != MetaIoError.NONE)
                return error == MetaIoError.ILLEGAL_TAG ? MetaIoError.ILLEGAL_FIELD_TYPE : error;
            error = readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.NONE)
                return error;
            return error;
        }
        /// <summary>
        /// Reads base fields, then value, then persistent, the same order writeFields uses.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            var error = MetaIoError.NONE;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.NONE)
                return error;
            // ReadFloat needs a ref float and value is an ObscuredFloat, so the read goes into
            // this local, which is assigned to value only on success.
            float value__ = 0.0f;
            if ((error = reader.ReadFloat(ref value__)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_CritChanceTweakGuard.value', " + error);
                return error;
            }
            value = value__;
            // value is already set from the stream when this read runs, so a failure here leaves
            // value read and returns the error with a log entry naming persistent.
            if ((error = reader.ReadU8(ref persistent)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_CritChanceTweakGuard.persistent', " + error);
                return error;
            }
            return error;
        }
        /// <summary>
        /// 2 = value and persistent.
        /// </summary>
        public override int getFieldsCount() { return 2; }
        // META_AUTOGEN_CODE
    }


    // ========================================================================== //
    public class Script_MissChanceTweakGuard : ScriptBase, IMetaStruct {
        /// <summary>
        /// Same layout as in Script_CritChanceTweakGuard: a float value followed by a byte, under a
        /// different id and name.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat value = 0.0f;
        public byte persistent = 0;
        /// <summary>
        /// Kept in step with CLASS_ID().
        /// </summary>
        public static uint STATIC_CLASS_ID = 249641148;
        public uint CLASS_ID() { return 249641148; }
        public string CLASS_NAME() { return "Script_MissChanceTweakGuard"; }
        public void reset() {
            base.reset();
            value = 0.0f;            persistent = 0;        }
        public override void copy(IMetaStruct other) {
            // The cast accepts only Script_MissChanceTweakGuard; the other guard classes have the
            // same fields but still throw InvalidCastException.
            copyFrom((Script_MissChanceTweakGuard) other);
        }
        public void copyFrom(Script_MissChanceTweakGuard other) {
            reset();
            base.copyFrom(other);
            value = other.value;
            persistent = other.persistent;
        }
        public override IMetaStruct clone() {
            var t = new Script_MissChanceTweakGuard();
            t.copy(this);
            return t;
        }
        public override MetaIoError write(IDataWriter writer) {
            var ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.NONE)
                return ioError;
            ioError = writeFields(writer);
            if (ioError != MetaIoError.NONE)
                return ioError;

            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            var error = MetaIoError.NONE;
            if ((error = base.writeFields(writer)) != MetaIoError.NONE) return error;
            // value is written first, as a float converted from ObscuredFloat, and then persistent
            // as a U8.
            if ((error = writer.WriteFloat(value)) != MetaIoError.NONE) return error;
            if ((error = writer.WriteU8(persistent)) != MetaIoError.NONE) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader) {
            var error = MetaIoError.NONE;
            error = reader.BeginArray();
            if (error != MetaIoError.NONE)
                return error == MetaIoError.ILLEGAL_TAG ? MetaIoError.ILLEGAL_FIELD_TYPE : error;
            error = readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.NONE)
                return error;
            return error;
        }
        /// <summary>
        /// Reset first, so a read that fails part way leaves the later fields at zero.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            var error = MetaIoError.NONE;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.NONE)
                return error;
            float value__ = 0.0f;
            if ((error = reader.ReadFloat(ref value__)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_MissChanceTweakGuard.value', " + error);
                return error;
            }
            value = value__;
            // ReadU8 fills persistent through its ref parameter, with no local needed because the
            // field is already a byte.
            if ((error = reader.ReadU8(ref persistent)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_MissChanceTweakGuard.persistent', " + error);
                return error;
            }
            return error;
        }
        /// <summary>
        /// Counts value and persistent.
        /// </summary>
        public override int getFieldsCount() { return 2; }
        // META_AUTOGEN_CODE
    }


    // ========================================================================== //
    public class Script_SpeedTweakGuard : ScriptBase, IMetaStruct {
        /// <summary>
        /// Float read through a local and written through the implicit float conversion; its
        /// default is 0.0f.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat value = 0.0f;
        public byte persistent = 0;
        /// <summary>
        /// Must equal the value CLASS_ID() returns.
        /// </summary>
        public static uint STATIC_CLASS_ID = 266704926;
        public uint CLASS_ID() { return 266704926; }
        public string CLASS_NAME() { return "Script_SpeedTweakGuard"; }
        public void reset() {
            base.reset();
            // Clears value to 0.0f and persistent to 0 after the base reset.
            value = 0.0f;            persistent = 0;        }
        public override void copy(IMetaStruct other) {
            copyFrom((Script_SpeedTweakGuard) other);
        }
        public void copyFrom(Script_SpeedTweakGuard other) {
            reset();
            base.copyFrom(other);
            value = other.value;
            persistent = other.persistent;
        }
        public override IMetaStruct clone() {
            var t = new Script_SpeedTweakGuard();
            t.copy(this);
            return t;
        }
        public override MetaIoError write(IDataWriter writer) {
            var ioError = writer.BeginArray(getFieldsCount());
            if (ioError != MetaIoError.NONE)
                return ioError;
            // If writeFields fails, EndArray is not called and the error from writeFields is
            // returned.
            ioError = writeFields(writer);
            if (ioError != MetaIoError.NONE)
                return ioError;

            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            var error = MetaIoError.NONE;
            if ((error = base.writeFields(writer)) != MetaIoError.NONE) return error;
            if ((error = writer.WriteFloat(value)) != MetaIoError.NONE) return error;
            // persistent is written last, and readFields must read it last.
            if ((error = writer.WriteU8(persistent)) != MetaIoError.NONE) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader) {
            var error = MetaIoError.NONE;
            error = reader.BeginArray();
            if (error != MetaIoError.NONE)
                return error == MetaIoError.ILLEGAL_TAG ? MetaIoError.ILLEGAL_FIELD_TYPE : error;
            error = readFields(reader);
            if (error != MetaIoError.NONE)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.NONE)
                return error;
            return error;
        }
        /// <summary>
        /// Same read order as the other guards: base fields, the float value, then the byte
        /// persistent.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            var error = MetaIoError.NONE;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.NONE)
                return error;
            float value__ = 0.0f;
            if ((error = reader.ReadFloat(ref value__)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_SpeedTweakGuard.value', " + error);
                return error;
            }
            value = value__;
            // Logs 'Script_SpeedTweakGuard.persistent' with the error when the byte cannot be
            // read.
            if ((error = reader.ReadU8(ref persistent)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_SpeedTweakGuard.persistent', " + error);
                return error;
            }
            return error;
        }
        /// <summary>
        /// 2 = value and persistent; this is the length write passes to BeginArray.
        /// </summary>
        public override int getFieldsCount() { return 2; }
        // META_AUTOGEN_CODE
    }

}
