/*
 * Defines seven script step classes that each hold a few parameters and can reset, deep-copy,
 * clone and serialize them through the ScriptBase and IMetaStruct methods. Every class follows the
 * same path: write opens an array sized by getFieldsCount, writeFields emits the ScriptBase fields
 * and then the class's own fields in a fixed order, and read with readFields consumes them in that
 * same order. readFields always calls reset() first, so after a failed read the fields past the
 * failure point keep their defaults. copyFrom also resets first and then copies the base and own
 * fields, and clone builds a fresh instance and copies into it. Float parameters are held as
 * ObscuredFloat and pass through plain float locals when read.
 */
namespace game {
    /// <summary>
    /// Holds a translation mode, two variable names and a distance; after reset they are FWD_DIST,
    /// two reset names and 0.
    /// </summary>
    public class Script_KeepTranslating : ScriptBase, IMetaStruct {
        public EnumTranslate type;
        /// <summary>
        /// Both ConfVarName members are created at construction, so copyFrom and readFields can
        /// call into them without a null check; reset recreates either one if it has been set to
        /// null.
        /// </summary>
        public ConfVarName param_var = new ConfVarName();
        public ConfVarName param_var2 = new ConfVarName();
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat distance
      = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        public Script_KeepTranslating() {
        }

        /// <summary>
        /// CLASS_ID returns the literal itself and does not read this static field, so the two
        /// agree only while both hold the same number.
        /// </summary>
        public static uint STATIC_CLASS_ID = 2703836u;
        public uint CLASS_ID() {
            return 2703836u;
        }

        public string CLASS_NAME() {
            return "Script_KeepTranslating";
        }

        /// <summary>
        /// The nested ConfVarName objects are kept and reset in place rather than replaced, except
        /// when null, so the same instances are used before and after a reset.
        /// </summary>
        public void reset() {
            base.reset();
            type = EnumTranslate.FWD_DIST;
            if (param_var == null) {
                param_var = new ConfVarName();
            }

            param_var.reset();
            if (param_var2 == null) {
                param_var2 = new ConfVarName();
            }

            param_var2.reset();
            distance = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is a different IMetaStruct type, so copy
        /// only works between two Script_KeepTranslating instances.
        /// </summary>
        public override void copy(IMetaStruct other) {
            copyFrom((Script_KeepTranslating) other);
        }

        /// <summary>
        /// reset runs before the copy so nothing from this object's earlier state survives. The
        /// names are copied with copyFrom into this object's own ConfVarName instances, so the two
        /// objects do not end up sharing those instances.
        /// </summary>
        public void copyFrom(Script_KeepTranslating other) {
            reset();
            base.copyFrom(other);
            type = other.type;
            param_var.copyFrom(other.param_var);
            param_var2.copyFrom(other.param_var2);
            distance = other.distance;
        }

        /// <summary>
        /// Starts from a fresh instance, whose field initializers give it its own ConfVarName
        /// objects, and fills it through copy, so the clone and the source hold separate name
        /// objects.
        /// </summary>
        public override IMetaStruct clone() {
            Script_KeepTranslating release = new Script_KeepTranslating();
            release.copy((IMetaStruct) this);
            return release;
        }

        /// <summary>
        /// The array's declared length comes from getFieldsCount, here 4. The first result other
        /// than NO_ERROR from BeginArray or writeFields is returned at once, and EndArray is then
        /// not called.
        /// </summary>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError result = writer.BeginArray(getFieldsCount());
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// This is the wire order: ScriptBase fields, type as a 32-bit int, param_var, param_var2,
        /// then distance as a float. readFields reads the same sequence, so reordering or inserting
        /// a field on only one side shifts every later value.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError result = MetaIoError.NO_ERROR;
            result = base.writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteI32((int)type);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = param_var.write(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = param_var2.write(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteFloat(distance);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return result;
        }

        /// <summary>
        /// A WRONG_TYPE_PARSING result from BeginArray is reported as NO_ARRAY, so callers can tell
        /// that the value at this position is not an array. Any other BeginArray error, and any
        /// readFields or EndArray error, is passed back unchanged.
        /// </summary>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError error = MetaIoError.NO_ERROR;
            error = reader.BeginArray();
            if (error != MetaIoError.NO_ERROR) {
                return (error == MetaIoError.WRONG_TYPE_PARSING ? MetaIoError.NO_ARRAY : error);
            }

            error = readFields(reader);
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Because reset runs first, a failure keeps the values read so far and leaves the rest at
        /// their defaults. For example, if reading distance fails, type and both names hold the
        /// read data while distance stays 0. Each failure on an own field is logged with the field
        /// name before returning. A base failure is returned here without logging.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError result = MetaIoError.NO_ERROR;
            reset();
            result = base.readFields(reader);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            // ReadI32 fills an int through ref, and a ref argument must be exactly int, so the
            // enum is read into this local first.
            int type_raw_EnumTranslate = 0;
            result = reader.ReadI32(ref type_raw_EnumTranslate);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_KeepTranslating.type', " +
                                    result);
                return result;
            }

            // The cast accepts any int, so a value with no matching EnumTranslate member is stored
            // unchanged rather than rejected.
            type = (EnumTranslate) type_raw_EnumTranslate;
            result = param_var.read(reader);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(
                    "Failed read 'Script_KeepTranslating.param_var', " + result);
                return result;
            }

            result = param_var2.read(reader);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(
                    "Failed read 'Script_KeepTranslating.param_var2', " + result);
                return result;
            }

            // ReadFloat needs a float variable by ref, which an ObscuredFloat field is not. The
            // value goes through this local and is assigned to distance only after the read
            // succeeds, so on failure distance keeps its reset value of 0.
            float distance_raw_float = 0;
            result = reader.ReadFloat(ref distance_raw_float);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(
                    "Failed read 'Script_KeepTranslating.distance', " + result);
                return result;
            }

            distance = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)
                distance_raw_float;
            return result;
        }

        /// <summary>
        /// Counts only the four fields declared in this class: type, param_var, param_var2 and
        /// distance. write passes this number to BeginArray.
        /// </summary>
        public override int getFieldsCount() {
            return 4;
        }
    }

    /// <summary>
    /// Holds a destination on the x and z axes and a time, all floats that are 0 after reset. The
    /// class follows the same reset, copy and serialize pattern with no nested objects.
    /// </summary>
    public class Script_TweenMove : ScriptBase, IMetaStruct {
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat dest_x
      = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat dest_z
      = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat time
      = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        public Script_TweenMove() {
        }

        public static uint STATIC_CLASS_ID = 242628969u;
        public uint CLASS_ID() {
            return 242628969u;
        }

        public string CLASS_NAME() {
            return "Script_TweenMove";
        }

        /// <summary>
        /// Only value fields are declared here, so after the base reset they are simply zeroed and
        /// there is nothing to recreate.
        /// </summary>
        public void reset() {
            base.reset();
            dest_x = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
            dest_z = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
            time = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        }

        public override void copy(IMetaStruct other) {
            copyFrom((Script_TweenMove) other);
        }

        /// <summary>
        /// Every own field is overwritten by assignment, so after base.copyFrom this instance
        /// matches other field for field.
        /// </summary>
        public void copyFrom(Script_TweenMove other) {
            reset();
            base.copyFrom(other);
            dest_x = other.dest_x;
            dest_z = other.dest_z;
            time = other.time;
        }

        public override IMetaStruct clone() {
            Script_TweenMove release = new Script_TweenMove();
            release.copy((IMetaStruct) this);
            return release;
        }

        /// <summary>
        /// Declares an array of 3 from getFieldsCount. A failure in BeginArray or writeFields
        /// returns before EndArray.
        /// </summary>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError result = writer.BeginArray(getFieldsCount());
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Wire order is the base fields, then dest_x, dest_z and time. readFields must consume
        /// them in this same order.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError result = MetaIoError.NO_ERROR;
            result = base.writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteFloat(dest_x);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteFloat(dest_z);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteFloat(time);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return result;
        }

        /// <summary>
        /// Uses the same array unwrapping as the other script classes, with WRONG_TYPE_PARSING from
        /// BeginArray reported as NO_ARRAY.
        /// </summary>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError error = MetaIoError.NO_ERROR;
            error = reader.BeginArray();
            if (error != MetaIoError.NO_ERROR) {
                return (error == MetaIoError.WRONG_TYPE_PARSING ? MetaIoError.NO_ARRAY : error);
            }

            error = readFields(reader);
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Partial-read example: if dest_z fails, dest_x holds the read value, dest_z and time stay
        /// 0 from reset, and the logged message names dest_z.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError result = MetaIoError.NO_ERROR;
            reset();
            result = base.readFields(reader);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            // Each float is read into a plain local because ReadFloat takes a float by ref. The
            // ObscuredFloat field is assigned only after its read succeeds.
            float dest_x_raw_float = 0;
            result = reader.ReadFloat(ref dest_x_raw_float);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_TweenMove.dest_x', " +
                                    result);
                return result;
            }

            dest_x = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)
                dest_x_raw_float;
            float dest_z_raw_float = 0;
            result = reader.ReadFloat(ref dest_z_raw_float);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_TweenMove.dest_z', " +
                                    result);
                return result;
            }

            dest_z = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)
                dest_z_raw_float;
            float time_raw_float = 0;
            result = reader.ReadFloat(ref time_raw_float);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_TweenMove.time', " +
                                    result);
                return result;
            }

            time = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)
                time_raw_float;
            return result;
        }

        /// <summary>
        /// Three own fields. The ScriptBase fields are not included in this count.
        /// </summary>
        public override int getFieldsCount() {
            return 3;
        }
    }

    /// <summary>
    /// Carries one unsigned integer, enable, which is 0 after reset. It follows the same copy and
    /// serialize pattern as the classes above.
    /// </summary>
    public class Script_BakeGround : ScriptBase, IMetaStruct {
        public uint enable;
        public Script_BakeGround() {
        }

        public static uint STATIC_CLASS_ID = 244130132u;
        public uint CLASS_ID() {
            return 244130132u;
        }

        public string CLASS_NAME() {
            return "Script_BakeGround";
        }

        public void reset() {
            base.reset();
            enable = 0;
        }

        public override void copy(IMetaStruct other) {
            copyFrom((Script_BakeGround) other);
        }

        /// <summary>
        /// Resets, copies the base fields, then takes enable by value from other.
        /// </summary>
        public void copyFrom(Script_BakeGround other) {
            reset();
            base.copyFrom(other);
            enable = other.enable;
        }

        public override IMetaStruct clone() {
            Script_BakeGround release = new Script_BakeGround();
            release.copy((IMetaStruct) this);
            return release;
        }

        public override MetaIoError write(IDataWriter writer) {
            MetaIoError result = writer.BeginArray(getFieldsCount());
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Writes the base fields, then enable as an unsigned 32-bit value. This is the order
        /// readFields expects.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError result = MetaIoError.NO_ERROR;
            result = base.writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteU32(enable);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return result;
        }

        public override MetaIoError read(IDataReader reader) {
            MetaIoError error = MetaIoError.NO_ERROR;
            error = reader.BeginArray();
            if (error != MetaIoError.NO_ERROR) {
                return (error == MetaIoError.WRONG_TYPE_PARSING ? MetaIoError.NO_ARRAY : error);
            }

            error = readFields(reader);
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            return error;
        }

        /// <summary>
        /// enable is a plain uint, so it is read by ref directly into the field, with no local as
        /// the float fields need. reset has already set it to 0 before the read.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError result = MetaIoError.NO_ERROR;
            reset();
            result = base.readFields(reader);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = reader.ReadU32(ref enable);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_BakeGround.enable', " +
                                    result);
                return result;
            }

            return result;
        }

        /// <summary>
        /// One own field, enable.
        /// </summary>
        public override int getFieldsCount() {
            return 1;
        }
    }

    /// <summary>
    /// Holds a single variable name in a nested ConfVarName that is created at construction.
    /// </summary>
    public class Script_GetCameraSize : ScriptBase, IMetaStruct {
        public ConfVarName var = new ConfVarName();
        public Script_GetCameraSize() {
        }

        public static uint STATIC_CLASS_ID = 128019149u;
        public uint CLASS_ID() {
            return 128019149u;
        }

        public string CLASS_NAME() {
            return "Script_GetCameraSize";
        }

        /// <summary>
        /// var is recreated when null, so the copyFrom and read calls that follow always have an
        /// object to work on.
        /// </summary>
        public void reset() {
            base.reset();
            if (var == null) {
                var = new ConfVarName();
            }

            var.reset();
        }

        public override void copy(IMetaStruct other) {
            copyFrom((Script_GetCameraSize) other);
        }

        /// <summary>
        /// The name is copied into this object's own ConfVarName through copyFrom, not shared by
        /// reference.
        /// </summary>
        public void copyFrom(Script_GetCameraSize other) {
            reset();
            base.copyFrom(other);
            var.copyFrom(other.var);
        }

        public override IMetaStruct clone() {
            Script_GetCameraSize release = new Script_GetCameraSize();
            release.copy((IMetaStruct) this);
            return release;
        }

        /// <summary>
        /// Declares an array of one own field and writes it. An error from BeginArray or
        /// writeFields skips EndArray.
        /// </summary>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError result = writer.BeginArray(getFieldsCount());
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Wire order is the base fields, then var.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError result = MetaIoError.NO_ERROR;
            result = base.writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = var.write(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return result;
        }

        /// <summary>
        /// A non-array value at this position is reported as NO_ARRAY. Other errors pass through
        /// unchanged.
        /// </summary>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError error = MetaIoError.NO_ERROR;
            error = reader.BeginArray();
            if (error != MetaIoError.NO_ERROR) {
                return (error == MetaIoError.WRONG_TYPE_PARSING ? MetaIoError.NO_ARRAY : error);
            }

            error = readFields(reader);
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            return error;
        }

        /// <summary>
        /// The base and var results are kept in their own locals before being copied to result, but
        /// the outcome is the same as in the other classes. A base error returns without logging,
        /// while a var error is logged and then returned.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError result = MetaIoError.NO_ERROR;
            reset();
            MetaIoError r_result_base = base.readFields(reader);
            result = r_result_base;
            if (r_result_base != MetaIoError.NO_ERROR) {
                return result;
            }

            MetaIoError r_result_var = var.read(reader);
            result = r_result_var;
            if (r_result_var != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_GetCameraSize.var', " +
                                    result);
                return result;
            }

            return result;
        }

        /// <summary>
        /// One own field, var.
        /// </summary>
        public override int getFieldsCount() {
            return 1;
        }
    }

    /// <summary>
    /// Holds a size and a time as floats, both 0 after reset.
    /// </summary>
    public class Script_TweenCamera : ScriptBase, IMetaStruct {
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat size
      = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat time
      = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        public Script_TweenCamera() {
        }

        public static uint STATIC_CLASS_ID = 259895642u;
        public uint CLASS_ID() {
            return 259895642u;
        }

        public string CLASS_NAME() {
            return "Script_TweenCamera";
        }

        public void reset() {
            base.reset();
            size = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
            time = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        }

        public override void copy(IMetaStruct other) {
            copyFrom((Script_TweenCamera) other);
        }

        /// <summary>
        /// Both floats are assigned directly after the reset and the base copy.
        /// </summary>
        public void copyFrom(Script_TweenCamera other) {
            reset();
            base.copyFrom(other);
            size = other.size;
            time = other.time;
        }

        public override IMetaStruct clone() {
            Script_TweenCamera release = new Script_TweenCamera();
            release.copy((IMetaStruct) this);
            return release;
        }

        /// <summary>
        /// Declares an array of 2 and writes the fields. EndArray is reached only if everything
        /// before it succeeded.
        /// </summary>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError result = writer.BeginArray(getFieldsCount());
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Wire order is the base fields, then size and time, each as a float.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError result = MetaIoError.NO_ERROR;
            result = base.writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteFloat(size);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteFloat(time);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return result;
        }

        /// <summary>
        /// Maps WRONG_TYPE_PARSING from BeginArray to NO_ARRAY, then reads the fields and closes
        /// the array.
        /// </summary>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError error = MetaIoError.NO_ERROR;
            error = reader.BeginArray();
            if (error != MetaIoError.NO_ERROR) {
                return (error == MetaIoError.WRONG_TYPE_PARSING ? MetaIoError.NO_ARRAY : error);
            }

            error = readFields(reader);
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            return error;
        }

        /// <summary>
        /// If size fails to read, both size and time stay 0. If only time fails, size keeps the
        /// value that was read.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError result = MetaIoError.NO_ERROR;
            reset();
            result = base.readFields(reader);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            // The local float exists because ReadFloat writes through a float ref. The field is
            // set only once the read succeeds.
            float size_raw_float = 0;
            result = reader.ReadFloat(ref size_raw_float);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_TweenCamera.size', " +
                                    result);
                return result;
            }

            size = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)
                size_raw_float;
            float time_raw_float = 0;
            result = reader.ReadFloat(ref time_raw_float);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_TweenCamera.time', " +
                                    result);
                return result;
            }

            time = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)
                time_raw_float;
            return result;
        }

        /// <summary>
        /// Two own fields, size and time.
        /// </summary>
        public override int getFieldsCount() {
            return 2;
        }
    }

    /// <summary>
    /// Holds a target, a bone name string and a variable name. After reset the target type is SELF,
    /// the bone is empty and the name is reset.
    /// </summary>
    public class Script_GetBoneRef : ScriptBase, IMetaStruct {
        public ConfTarget unit = default(ConfTarget);
        public string bone = string.Empty;
        public ConfVarName var = new ConfVarName();
        public Script_GetBoneRef() {
        }

        public static uint STATIC_CLASS_ID = 191064759u;
        public uint CLASS_ID() {
            return 191064759u;
        }

        public string CLASS_NAME() {
            return "Script_GetBoneRef";
        }

        /// <summary>
        /// unit.reset() runs before type is set to SELF, so SELF is the resulting default. Swapping
        /// the two lines would let the reset overwrite SELF with whatever default ConfTarget.reset
        /// gives.
        /// </summary>
        public void reset() {
            base.reset();
            unit.reset();
            unit.type = EnumTargetType.SELF;
            bone = string.Empty;
            if (var == null) {
                var = new ConfVarName();
            }

            var.reset();
        }

        public override void copy(IMetaStruct other) {
            copyFrom((Script_GetBoneRef) other);
        }

        /// <summary>
        /// bone is a string, so assignment shares the immutable value. unit and var are copied
        /// through copyFrom into this object's own members.
        /// </summary>
        public void copyFrom(Script_GetBoneRef other) {
            reset();
            base.copyFrom(other);
            unit.copyFrom(other.unit);
            bone = other.bone;
            var.copyFrom(other.var);
        }

        public override IMetaStruct clone() {
            Script_GetBoneRef release = new Script_GetBoneRef();
            release.copy((IMetaStruct) this);
            return release;
        }

        /// <summary>
        /// Declares an array of 3 and writes the fields. A failure before EndArray returns that
        /// error.
        /// </summary>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError result = writer.BeginArray(getFieldsCount());
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Wire order is the base fields, then unit, bone as a string, and var.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError result = MetaIoError.NO_ERROR;
            result = base.writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = unit.write(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteString(bone);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = var.write(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return result;
        }

        /// <summary>
        /// Non-array data is reported as NO_ARRAY. Field and EndArray errors are returned as they
        /// are.
        /// </summary>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError error = MetaIoError.NO_ERROR;
            error = reader.BeginArray();
            if (error != MetaIoError.NO_ERROR) {
                return (error == MetaIoError.WRONG_TYPE_PARSING ? MetaIoError.NO_ARRAY : error);
            }

            error = readFields(reader);
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Because reset has already set unit.type to SELF, a failed unit read leaves bone empty
        /// and var reset. A failure at var keeps the unit and bone that were read.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError result = MetaIoError.NO_ERROR;
            reset();
            result = base.readFields(reader);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = unit.read(reader);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_GetBoneRef.unit', " +
                                    result);
                return result;
            }

            // bone is already a string, so ReadString can fill the field directly by ref without a
            // local.
            result = reader.ReadString(ref bone);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_GetBoneRef.bone', " +
                                    result);
                return result;
            }

            result = var.read(reader);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_GetBoneRef.var', " +
                                    result);
                return result;
            }

            return result;
        }

        /// <summary>
        /// Three own fields: unit, bone and var.
        /// </summary>
        public override int getFieldsCount() {
            return 3;
        }
    }

    /// <summary>
    /// Holds a prefab name, a source target, a destination position and a tiling multiplier float.
    /// </summary>
    public class Script_LightningRayToPos : ScriptBase, IMetaStruct {
        public string prefab = string.Empty;
        public ConfTarget from = default(ConfTarget);
        public ConfPosition dest = default(ConfPosition);
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat dist_tiling_multiplier
      = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        public Script_LightningRayToPos() {
        }

        public static uint STATIC_CLASS_ID = 21557507u;
        public uint CLASS_ID() {
            return 21557507u;
        }

        public string CLASS_NAME() {
            return "Script_LightningRayToPos";
        }

        /// <summary>
        /// Unlike Script_GetBoneRef, this reset sets no target type after from.reset(), so from
        /// keeps whatever ConfTarget.reset leaves in it.
        /// </summary>
        public void reset() {
            base.reset();
            prefab = string.Empty;
            from.reset();
            dest.reset();
            dist_tiling_multiplier = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
        }

        public override void copy(IMetaStruct other) {
            copyFrom((Script_LightningRayToPos) other);
        }

        /// <summary>
        /// prefab is shared as an immutable string. from and dest are copied with copyFrom, and the
        /// multiplier is copied by assignment.
        /// </summary>
        public void copyFrom(Script_LightningRayToPos other) {
            reset();
            base.copyFrom(other);
            prefab = other.prefab;
            from.copyFrom(other.from);
            dest.copyFrom(other.dest);
            dist_tiling_multiplier = other.dist_tiling_multiplier;
        }

        public override IMetaStruct clone() {
            Script_LightningRayToPos release = new Script_LightningRayToPos();
            release.copy((IMetaStruct) this);
            return release;
        }

        /// <summary>
        /// Declares an array of 4 own fields and writes them. EndArray is skipped if any earlier
        /// step fails.
        /// </summary>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError result = writer.BeginArray(getFieldsCount());
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Wire order is the base fields, then prefab, from, dest and dist_tiling_multiplier. These
        /// are the four fields that getFieldsCount reports.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError result = MetaIoError.NO_ERROR;
            result = base.writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteString(prefab);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = from.write(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = dest.write(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteFloat(dist_tiling_multiplier);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return result;
        }

        /// <summary>
        /// Maps WRONG_TYPE_PARSING from BeginArray to NO_ARRAY. Other errors come back unchanged.
        /// </summary>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError error = MetaIoError.NO_ERROR;
            error = reader.BeginArray();
            if (error != MetaIoError.NO_ERROR) {
                return (error == MetaIoError.WRONG_TYPE_PARSING ? MetaIoError.NO_ARRAY : error);
            }

            error = readFields(reader);
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Reads follow the writeFields order. For example, a failure at dest leaves prefab and
        /// from as read, while dest and the multiplier keep their reset values.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError result = MetaIoError.NO_ERROR;
            reset();
            result = base.readFields(reader);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = reader.ReadString(ref prefab);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(
                    "Failed read 'Script_LightningRayToPos.prefab', " + result);
                return result;
            }

            result = from.read(reader);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(
                    "Failed read 'Script_LightningRayToPos.from', " + result);
                return result;
            }

            result = dest.read(reader);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(
                    "Failed read 'Script_LightningRayToPos.dest', " + result);
                return result;
            }

            // The multiplier goes through a float local because ReadFloat takes a float by ref. It
            // is converted to ObscuredFloat only after the read succeeds.
            float dist_tiling_multiplier_raw_float = 0;
            result = reader.ReadFloat(ref dist_tiling_multiplier_raw_float);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(
                    "Failed read 'Script_LightningRayToPos.dist_tiling_multiplier', "
                    + result);
                return result;
            }

            dist_tiling_multiplier = (CodeStage.AntiCheat.ObscuredTypes
                .ObscuredFloat)dist_tiling_multiplier_raw_float;
            return result;
        }

        /// <summary>
        /// Four own fields.
        /// </summary>
        public override int getFieldsCount() {
            return 4;
        }
    }

    /// <summary>
    /// Holds a prefab name and two targets. It is shaped like Script_LightningRayToPos, but the
    /// destination is a ConfTarget instead of a position and there is no multiplier.
    /// </summary>
    public class Script_MagicRay : ScriptBase, IMetaStruct {
        public string prefab = string.Empty;
        public ConfTarget from = default(ConfTarget);
        public ConfTarget dest = default(ConfTarget);
        public Script_MagicRay() {
        }

        public static uint STATIC_CLASS_ID = 112052800u;
        public uint CLASS_ID() {
            return 112052800u;
        }

        public string CLASS_NAME() {
            return "Script_MagicRay";
        }

        /// <summary>
        /// Both targets are reset without a target type being set afterwards.
        /// </summary>
        public void reset() {
            base.reset();
            prefab = string.Empty;
            from.reset();
            dest.reset();
        }

        public override void copy(IMetaStruct other) {
            copyFrom((Script_MagicRay) other);
        }

        /// <summary>
        /// prefab is assigned directly. Both targets are copied into this object's own members with
        /// copyFrom.
        /// </summary>
        public void copyFrom(Script_MagicRay other) {
            reset();
            base.copyFrom(other);
            prefab = other.prefab;
            from.copyFrom(other.from);
            dest.copyFrom(other.dest);
        }

        public override IMetaStruct clone() {
            Script_MagicRay release = new Script_MagicRay();
            release.copy((IMetaStruct) this);
            return release;
        }

        /// <summary>
        /// Declares an array of 3 and writes the fields. Any failure before EndArray returns that
        /// error.
        /// </summary>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError result = writer.BeginArray(getFieldsCount());
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return writer.EndArray();
        }

        /// <summary>
        /// Wire order is the base fields, then prefab, from and dest.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError result = MetaIoError.NO_ERROR;
            result = base.writeFields(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = writer.WriteString(prefab);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = from.write(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = dest.write(writer);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            return result;
        }

        /// <summary>
        /// Non-array data is reported as NO_ARRAY. Other errors pass through.
        /// </summary>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError error = MetaIoError.NO_ERROR;
            error = reader.BeginArray();
            if (error != MetaIoError.NO_ERROR) {
                return (error == MetaIoError.WRONG_TYPE_PARSING ? MetaIoError.NO_ARRAY : error);
            }

            error = readFields(reader);
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            error = reader.EndArray();
            if (error != MetaIoError.NO_ERROR) {
                return error;
            }

            return error;
        }

        /// <summary>
        /// A failure at from leaves prefab as read and both targets at their reset state. A failure
        /// at dest keeps prefab and from as read.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError result = MetaIoError.NO_ERROR;
            reset();
            result = base.readFields(reader);
            if (result != MetaIoError.NO_ERROR) {
                return result;
            }

            result = reader.ReadString(ref prefab);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_MagicRay.prefab', " +
                                    result);
                return result;
            }

            result = from.read(reader);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_MagicRay.from', " +
                                    result);
                return result;
            }

            result = dest.read(reader);
            if (result != MetaIoError.NO_ERROR) {
                MetaHelper.LogError("Failed read 'Script_MagicRay.dest', " +
                                    result);
                return result;
            }

            return result;
        }

        /// <summary>
        /// Three own fields: prefab, from and dest.
        /// </summary>
        public override int getFieldsCount() {
            return 3;
        }
    }
}
