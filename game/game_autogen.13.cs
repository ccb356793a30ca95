/*
 * Defines script step records for status effects (checking whether one is active, stopping one or
 * all, waiting, and setting or resetting immunity), plus a say record, each a ScriptBase subclass
 * that can be reset to defaults, deep-copied and serialized. Serialization writes one array per
 * object: write opens it with the size from getFieldsCount, writeFields emits base fields and then
 * the class's own fields in a fixed order, and read and readFields consume them in that same
 * order. readFields always resets first, so a failed read leaves every field it has not reached at
 * its default. copy and clone both go through copyFrom, which also resets before copying. Input
 * and output failures come back as MetaIoError codes.
 */
namespace game {
    /// <summary>
    /// Holds one status effect and the target to check it on; target's type is SELF after reset.
    /// </summary>
    public class Script_StatusEffectIsActive : ScriptBase, IMetaStruct {
        /// <summary>
        /// Carried on the wire as a 32-bit integer; NONE after reset.
        /// </summary>
        public EnumStatusEffect effect;
        /// <summary>
        /// reset sets this to type SELF, so a fresh or reset record never keeps another target
        /// kind.
        /// </summary>
        public ConfTarget target;

        /// <summary>
        /// CLASS_ID returns the same number as a literal rather than reading this field, so
        /// changing one without the other makes them disagree.
        /// </summary>
        static public uint STATIC_CLASS_ID = 212618674;
        public uint CLASS_ID() { return 212618674; }
        public string CLASS_NAME() { return "Script_StatusEffectIsActive"; }
        public void reset() {
            base.reset();
            effect = EnumStatusEffect.NONE;
            // target.reset() runs before type is assigned, so SELF replaces whatever type
            // ConfTarget.reset leaves behind.
            target.reset(); target.type = EnumTargetType.SELF;
        }
        /// <summary>
        /// The explicit cast throws InvalidCastException for an IMetaStruct of another class,
        /// before any field is touched.
        /// </summary>
        public override void copy(IMetaStruct other) {
            copyFrom((Script_StatusEffectIsActive)(other));
        }
        /// <summary>
        /// Resets first so nothing from this instance survives, then copies base fields and then
        /// own fields; target is copied through its own copyFrom rather than by assignment.
        /// </summary>
        public void copyFrom(Script_StatusEffectIsActive other) {
            reset();
            base.copyFrom(other);
            effect = other.effect;
            target.copyFrom(other.target);
        }
        /// <summary>
        /// Fills the new instance through copy, so a clone follows exactly the same path as
        /// copyFrom.
        /// </summary>
        public override IMetaStruct clone() {
            var result = new Script_StatusEffectIsActive();
            result.copy(this);
            return result;
        }
        override public MetaIoError write(IDataWriter writer) {
            // write array with all fields.
            MetaIoError err;
            // The size given here is getFieldsCount, which counts effect and target;
            // base.writeFields writes into this same array ahead of them.
            err = writer.BeginArray(getFieldsCount());
            if(err != MetaIoError.NONE) return err;
            err = writeFields(writer);
            if(err != MetaIoError.NONE) return err;
            // The EndArray result becomes this method's result, so a failure closing the array is
            // still reported.
            return writer.EndArray();
        }
        override public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.NONE;
            // Base fields go first and any nonzero code from the base stops before this class
            // writes anything; the order here must match readFields exactly.
            if((err = base.writeFields(writer)) != 0) { return err; }
            // The enum goes out as its underlying Int32 value; for example a member with value 3
            // is written as 3.
            if((err = writer.WriteI32((System.Int32)effect)) != MetaIoError.NONE) { return err; }
            // target serializes itself through its own write, inside this object's array.
            if((err = target.write(writer)) != MetaIoError.NONE) { return err; }
            return err;
        }
        override public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // read array with all fields
            err = reader.BeginArray();
            // Only an error from opening the array reaches this branch; NONE continues to the
            // fields.
            if(err != MetaIoError.NONE) {
                // An empty array is reported as UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY, so the
                // caller can tell an empty object from an empty list; every other code passes
                // through unchanged.
                return (err == MetaIoError.UNEXPECTED_ARRAY_IS_EMPTY) ? MetaIoError.UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY : err;
            }
            // Fields are read before EndArray so the reader finishes positioned after this
            // object's array.
            err = readFields(reader);
            if(err != MetaIoError.NONE) return err;
            err = reader.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // Clearing first means that if a later read fails, fields before the failure keep the
            // values read and fields after it keep defaults.
            reset();
            if((err = base.readFields(reader)) != 0) { return err; }
            // Read into an Int32 local and then cast; the cast does not check that the number
            // names a defined EnumStatusEffect member, so any stored integer is accepted.
            System.Int32 __effect = 0;
            if((err = reader.ReadI32(ref __effect)) != MetaIoError.NONE) {
                // Each failure is logged with class and field name before the code is returned, so
                // the log shows which field broke.
                MetaHelper.LogError("Failed read 'Script_StatusEffectIsActive.effect', " + err);
                return err;
            }
            effect = (EnumStatusEffect)__effect;
            // target reads itself; its own read decides how much of the stream it consumes.
            if((err = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectIsActive.target', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Counts the two fields this class adds, not those written by the base.
        /// </summary>
        override public int getFieldsCount() { return 2; }
    }
    /// <summary>
    /// Carries one status effect and no target; the wire form is the base fields followed by a
    /// single Int32.
    /// </summary>
    public class Script_StatusEffectStop : ScriptBase, IMetaStruct {
        public EnumStatusEffect effect;

        /// <summary>
        /// Must stay equal to the literal returned by CLASS_ID below.
        /// </summary>
        static public uint STATIC_CLASS_ID = 160108525;
        public uint CLASS_ID() { return 160108525; }
        public string CLASS_NAME() { return "Script_StatusEffectStop"; }
        public void reset() {
            base.reset();
            // No target here, so reset only needs to set effect back to NONE.
            effect = EnumStatusEffect.NONE;
        }
        public override void copy(IMetaStruct other) {
            // A mismatched IMetaStruct type throws InvalidCastException at this cast.
            copyFrom((Script_StatusEffectStop)(other));
        }
        /// <summary>
        /// reset runs before base.copyFrom, so the result depends only on other, never on earlier
        /// state.
        /// </summary>
        public void copyFrom(Script_StatusEffectStop other) {
            reset();
            base.copyFrom(other);
            effect = other.effect;
        }
        public override IMetaStruct clone() {
            var result = new Script_StatusEffectStop();
            result.copy(this);
            return result;
        }
        override public MetaIoError write(IDataWriter writer) {
            // write array with all fields.
            MetaIoError err;
            // Size comes from getFieldsCount, which is 1 here.
            err = writer.BeginArray(getFieldsCount());
            if(err != MetaIoError.NONE) return err;
            err = writeFields(writer);
            if(err != MetaIoError.NONE) return err;
            return writer.EndArray();
        }
        override public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.NONE;
            // Base fields first; a nonzero code from the base returns before effect is written.
            if((err = base.writeFields(writer)) != 0) { return err; }
            // effect is the only own field, written as its Int32 value.
            if((err = writer.WriteI32((System.Int32)effect)) != MetaIoError.NONE) { return err; }
            return err;
        }
        override public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // read array with all fields
            err = reader.BeginArray();
            if(err != MetaIoError.NONE) {
                // Same remapping as the other records: an empty array becomes the object-specific
                // empty error.
                return (err == MetaIoError.UNEXPECTED_ARRAY_IS_EMPTY) ? MetaIoError.UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY : err;
            }
            err = readFields(reader);
            if(err != MetaIoError.NONE) return err;
            err = reader.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // Resets so that a failed effect read leaves effect at NONE.
            reset();
            if((err = base.readFields(reader)) != 0) { return err; }
            System.Int32 __effect = 0;
            if((err = reader.ReadI32(ref __effect)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectStop.effect', " + err);
                return err;
            }
            // Any Int32 read becomes an EnumStatusEffect value, defined member or not.
            effect = (EnumStatusEffect)__effect;
            return err;
        }
        /// <summary>
        /// One own field: effect.
        /// </summary>
        override public int getFieldsCount() { return 1; }
    }
    /// <summary>
    /// Has no fields of its own; reset, copy, write and read all do only the base work, but still
    /// wrap it in this class's array.
    /// </summary>
    public class Script_StatusEffectStopAll : ScriptBase, IMetaStruct {

        static public uint STATIC_CLASS_ID = 261960192;
        public uint CLASS_ID() { return 261960192; }
        public string CLASS_NAME() { return "Script_StatusEffectStopAll"; }
        /// <summary>
        /// Only base state exists, so reset delegates entirely.
        /// </summary>
        public void reset() {
            base.reset();
        }
        public override void copy(IMetaStruct other) {
            copyFrom((Script_StatusEffectStopAll)(other));
        }
        /// <summary>
        /// Resets and then copies base fields; there is nothing else to copy.
        /// </summary>
        public void copyFrom(Script_StatusEffectStopAll other) {
            reset();
            base.copyFrom(other);
        }
        public override IMetaStruct clone() {
            // Cloning still produces this concrete type, so CLASS_ID and CLASS_NAME stay correct
            // on the copy.
            var result = new Script_StatusEffectStopAll();
            result.copy(this);
            return result;
        }
        override public MetaIoError write(IDataWriter writer) {
            // write array with all fields.
            MetaIoError err;
            // The size passed is 0, the number of fields this class adds.
            err = writer.BeginArray(getFieldsCount());
            if(err != MetaIoError.NONE) return err;
            err = writeFields(writer);
            if(err != MetaIoError.NONE) return err;
            return writer.EndArray();
        }
        override public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.NONE;
            // Only base fields are written; the returned code is whatever the base reported.
            if((err = base.writeFields(writer)) != 0) { return err; }
            return err;
        }
        override public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // read array with all fields
            err = reader.BeginArray();
            if(err != MetaIoError.NONE) {
                // An empty array still maps to UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY here.
                return (err == MetaIoError.UNEXPECTED_ARRAY_IS_EMPTY) ? MetaIoError.UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY : err;
            }
            err = readFields(reader);
            if(err != MetaIoError.NONE) return err;
            err = reader.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            reset();
            // reset then base fields; the method reads nothing else.
            if((err = base.readFields(reader)) != 0) { return err; }
            return err;
        }
        /// <summary>
        /// No own fields.
        /// </summary>
        override public int getFieldsCount() { return 0; }
    }
    /// <summary>
    /// Pairs a status effect with a float duration; the wire form is base fields, an Int32 effect,
    /// then a float.
    /// </summary>
    public class Script_StatusEffectWait : ScriptBase, IMetaStruct {
        public EnumStatusEffect effect;
        /// <summary>
        /// Held as the anti-cheat library's ObscuredFloat and converted to a plain float only when
        /// written, then wrapped again when read; 0 after reset.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat sec = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(0.0f);

        static public uint STATIC_CLASS_ID = 221485758;
        public uint CLASS_ID() { return 221485758; }
        public string CLASS_NAME() { return "Script_StatusEffectWait"; }
        public void reset() {
            base.reset();
            effect = EnumStatusEffect.NONE;
            // sec is set back through the same cast from 0.0f used at declaration.
            sec = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(0.0f);
        }
        public override void copy(IMetaStruct other) {
            copyFrom((Script_StatusEffectWait)(other));
        }
        public void copyFrom(Script_StatusEffectWait other) {
            reset();
            base.copyFrom(other);
            effect = other.effect;
            // sec is assigned directly, without going through a plain float.
            sec = other.sec;
        }
        public override IMetaStruct clone() {
            var result = new Script_StatusEffectWait();
            result.copy(this);
            return result;
        }
        override public MetaIoError write(IDataWriter writer) {
            // write array with all fields.
            MetaIoError err;
            // Size is 2, for effect and sec.
            err = writer.BeginArray(getFieldsCount());
            if(err != MetaIoError.NONE) return err;
            err = writeFields(writer);
            if(err != MetaIoError.NONE) return err;
            return writer.EndArray();
        }
        override public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.NONE;
            if((err = base.writeFields(writer)) != 0) { return err; }
            // effect is written before sec; readFields must read them in the same order.
            if((err = writer.WriteI32((System.Int32)effect)) != MetaIoError.NONE) { return err; }
            // The Single cast unwraps the ObscuredFloat, so a sec of 2.5 is written as the float
            // 2.5.
            if((err = writer.WriteFloat((System.Single)sec)) != MetaIoError.NONE) { return err; }
            return err;
        }
        override public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // read array with all fields
            err = reader.BeginArray();
            if(err != MetaIoError.NONE) {
                // Non-empty errors from BeginArray pass through unchanged.
                return (err == MetaIoError.UNEXPECTED_ARRAY_IS_EMPTY) ? MetaIoError.UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY : err;
            }
            err = readFields(reader);
            if(err != MetaIoError.NONE) return err;
            err = reader.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // A failure reading sec leaves sec at 0 while effect keeps the value already read.
            reset();
            if((err = base.readFields(reader)) != 0) { return err; }
            System.Int32 __effect = 0;
            if((err = reader.ReadI32(ref __effect)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectWait.effect', " + err);
                return err;
            }
            effect = (EnumStatusEffect)__effect;
            // Read into a plain float local because ReadFloat cannot write into an ObscuredFloat
            // by ref.
            System.Single __sec = 0;
            if((err = reader.ReadFloat(ref __sec)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectWait.sec', " + err);
                return err;
            }
            // Wrapping happens only after a successful read, so a failed read never half-sets sec.
            sec = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(__sec);
            return err;
        }
        /// <summary>
        /// Two own fields: effect and sec.
        /// </summary>
        override public int getFieldsCount() { return 2; }
    }
    /// <summary>
    /// Same shape as Script_StatusEffectIsActive: an effect plus a target that reset sets to SELF.
    /// </summary>
    public class Script_StatusEffectSetImmunity : ScriptBase, IMetaStruct {
        public EnumStatusEffect effect;
        public ConfTarget target;

        /// <summary>
        /// Keep in step with the literal returned by CLASS_ID.
        /// </summary>
        static public uint STATIC_CLASS_ID = 86988983;
        public uint CLASS_ID() { return 86988983; }
        public string CLASS_NAME() { return "Script_StatusEffectSetImmunity"; }
        public void reset() {
            base.reset();
            effect = EnumStatusEffect.NONE;
            // SELF is set after target.reset(), so it wins over the ConfTarget default.
            target.reset(); target.type = EnumTargetType.SELF;
        }
        public override void copy(IMetaStruct other) {
            // Throws InvalidCastException when other is a different record type.
            copyFrom((Script_StatusEffectSetImmunity)(other));
        }
        public void copyFrom(Script_StatusEffectSetImmunity other) {
            reset();
            base.copyFrom(other);
            effect = other.effect;
            // target is copied through its own copyFrom, not by assigning the field.
            target.copyFrom(other.target);
        }
        public override IMetaStruct clone() {
            var result = new Script_StatusEffectSetImmunity();
            result.copy(this);
            return result;
        }
        override public MetaIoError write(IDataWriter writer) {
            // write array with all fields.
            MetaIoError err;
            // Size is 2, for effect and target.
            err = writer.BeginArray(getFieldsCount());
            if(err != MetaIoError.NONE) return err;
            err = writeFields(writer);
            if(err != MetaIoError.NONE) return err;
            return writer.EndArray();
        }
        override public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.NONE;
            if((err = base.writeFields(writer)) != 0) { return err; }
            // effect goes out as Int32 before target; the read side expects that order.
            if((err = writer.WriteI32((System.Int32)effect)) != MetaIoError.NONE) { return err; }
            if((err = target.write(writer)) != MetaIoError.NONE) { return err; }
            return err;
        }
        override public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // read array with all fields
            err = reader.BeginArray();
            if(err != MetaIoError.NONE) {
                // Empty arrays are reported with the object-specific error code.
                return (err == MetaIoError.UNEXPECTED_ARRAY_IS_EMPTY) ? MetaIoError.UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY : err;
            }
            err = readFields(reader);
            if(err != MetaIoError.NONE) return err;
            err = reader.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // Reset first so fields not reached after a failure keep defaults.
            reset();
            if((err = base.readFields(reader)) != 0) { return err; }
            System.Int32 __effect = 0;
            if((err = reader.ReadI32(ref __effect)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectSetImmunity.effect', " + err);
                return err;
            }
            effect = (EnumStatusEffect)__effect;
            // target consumes its own part of the stream; a failure is logged with this class's
            // name.
            if((err = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectSetImmunity.target', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Two own fields: effect and target.
        /// </summary>
        override public int getFieldsCount() { return 2; }
    }
    /// <summary>
    /// Same fields and wire layout as Script_StatusEffectSetImmunity, but with its own class ID and
    /// name, which is what tells the two apart.
    /// </summary>
    public class Script_StatusEffectResetImmunity : ScriptBase, IMetaStruct {
        public EnumStatusEffect effect;
        public ConfTarget target;

        /// <summary>
        /// Must match the literal in CLASS_ID.
        /// </summary>
        static public uint STATIC_CLASS_ID = 96725714;
        public uint CLASS_ID() { return 96725714; }
        public string CLASS_NAME() { return "Script_StatusEffectResetImmunity"; }
        public void reset() {
            base.reset();
            effect = EnumStatusEffect.NONE;
            // target ends up with type SELF after every reset.
            target.reset(); target.type = EnumTargetType.SELF;
        }
        public override void copy(IMetaStruct other) {
            // A mismatched type throws InvalidCastException before anything is copied.
            copyFrom((Script_StatusEffectResetImmunity)(other));
        }
        public void copyFrom(Script_StatusEffectResetImmunity other) {
            reset();
            base.copyFrom(other);
            effect = other.effect;
            // Deep-copies target through ConfTarget.copyFrom.
            target.copyFrom(other.target);
        }
        public override IMetaStruct clone() {
            var result = new Script_StatusEffectResetImmunity();
            result.copy(this);
            return result;
        }
        override public MetaIoError write(IDataWriter writer) {
            // write array with all fields.
            MetaIoError err;
            // Size is 2.
            err = writer.BeginArray(getFieldsCount());
            if(err != MetaIoError.NONE) return err;
            err = writeFields(writer);
            if(err != MetaIoError.NONE) return err;
            return writer.EndArray();
        }
        override public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.NONE;
            if((err = base.writeFields(writer)) != 0) { return err; }
            // Order is effect then target, mirrored by readFields.
            if((err = writer.WriteI32((System.Int32)effect)) != MetaIoError.NONE) { return err; }
            if((err = target.write(writer)) != MetaIoError.NONE) { return err; }
            return err;
        }
        override public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // read array with all fields
            err = reader.BeginArray();
            if(err != MetaIoError.NONE) {
                // Maps the generic empty-array code to the object-specific one.
                return (err == MetaIoError.UNEXPECTED_ARRAY_IS_EMPTY) ? MetaIoError.UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY : err;
            }
            err = readFields(reader);
            if(err != MetaIoError.NONE) return err;
            err = reader.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // reset comes before base.readFields, so base fields are cleared too.
            reset();
            if((err = base.readFields(reader)) != 0) { return err; }
            System.Int32 __effect = 0;
            if((err = reader.ReadI32(ref __effect)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectResetImmunity.effect', " + err);
                return err;
            }
            // The integer read is cast without checking that it names a defined member.
            effect = (EnumStatusEffect)__effect;
            // The log message names this class, so a failure here is told apart from the other
            // immunity records.
            if((err = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectResetImmunity.target', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Two own fields.
        /// </summary>
        override public int getFieldsCount() { return 2; }
    }
    /// <summary>
    /// Another effect-plus-target record with the same layout as the immunity records; only the
    /// class ID and name differ.
    /// </summary>
    public class Script_StatusEffectSetImmunityTemp : ScriptBase, IMetaStruct {
        public EnumStatusEffect effect;
        public ConfTarget target;

        /// <summary>
        /// Must match the literal in CLASS_ID.
        /// </summary>
        static public uint STATIC_CLASS_ID = 111869785;
        public uint CLASS_ID() { return 111869785; }
        public string CLASS_NAME() { return "Script_StatusEffectSetImmunityTemp"; }
        public void reset() {
            base.reset();
            effect = EnumStatusEffect.NONE;
            // Leaves target with type SELF after resetting it.
            target.reset(); target.type = EnumTargetType.SELF;
        }
        public override void copy(IMetaStruct other) {
            // A mismatched type throws InvalidCastException at this cast.
            copyFrom((Script_StatusEffectSetImmunityTemp)(other));
        }
        public void copyFrom(Script_StatusEffectSetImmunityTemp other) {
            reset();
            base.copyFrom(other);
            effect = other.effect;
            // target copied by its own copyFrom.
            target.copyFrom(other.target);
        }
        public override IMetaStruct clone() {
            var result = new Script_StatusEffectSetImmunityTemp();
            result.copy(this);
            return result;
        }
        override public MetaIoError write(IDataWriter writer) {
            // write array with all fields.
            MetaIoError err;
            // Size is 2, for effect and target.
            err = writer.BeginArray(getFieldsCount());
            if(err != MetaIoError.NONE) return err;
            err = writeFields(writer);
            if(err != MetaIoError.NONE) return err;
            return writer.EndArray();
        }
        override public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.NONE;
            if((err = base.writeFields(writer)) != 0) { return err; }
            // effect first, as Int32, then target.
            if((err = writer.WriteI32((System.Int32)effect)) != MetaIoError.NONE) { return err; }
            if((err = target.write(writer)) != MetaIoError.NONE) { return err; }
            return err;
        }
        override public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // read array with all fields
            err = reader.BeginArray();
            if(err != MetaIoError.NONE) {
                // Same empty-array remapping as the other records.
                return (err == MetaIoError.UNEXPECTED_ARRAY_IS_EMPTY) ? MetaIoError.UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY : err;
            }
            err = readFields(reader);
            if(err != MetaIoError.NONE) return err;
            err = reader.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // Fields read before a failure keep their values; later ones stay at defaults.
            reset();
            if((err = base.readFields(reader)) != 0) { return err; }
            System.Int32 __effect = 0;
            if((err = reader.ReadI32(ref __effect)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectSetImmunityTemp.effect', " + err);
                return err;
            }
            effect = (EnumStatusEffect)__effect;
            // A target read failure is logged and returned; effect keeps the value already read.
            if((err = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectSetImmunityTemp.target', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Two own fields.
        /// </summary>
        override public int getFieldsCount() { return 2; }
    }
    /// <summary>
    /// Effect-plus-target record with the same layout; it is identified only by its own class ID
    /// and name.
    /// </summary>
    public class Script_StatusEffectSetImmunityGuard : ScriptBase, IMetaStruct {
        public EnumStatusEffect effect;
        public ConfTarget target;

        /// <summary>
        /// Must match the literal in CLASS_ID.
        /// </summary>
        static public uint STATIC_CLASS_ID = 103360584;
        public uint CLASS_ID() { return 103360584; }
        public string CLASS_NAME() { return "Script_StatusEffectSetImmunityGuard"; }
        public void reset() {
            base.reset();
            effect = EnumStatusEffect.NONE;
            // target type is SELF after reset.
            target.reset(); target.type = EnumTargetType.SELF;
        }
        public override void copy(IMetaStruct other) {
            // A mismatched type throws InvalidCastException at this cast.
            copyFrom((Script_StatusEffectSetImmunityGuard)(other));
        }
        public void copyFrom(Script_StatusEffectSetImmunityGuard other) {
            reset();
            base.copyFrom(other);
            effect = other.effect;
            // target copied through ConfTarget.copyFrom.
            target.copyFrom(other.target);
        }
        public override IMetaStruct clone() {
            var result = new Script_StatusEffectSetImmunityGuard();
            result.copy(this);
            return result;
        }
        override public MetaIoError write(IDataWriter writer) {
            // write array with all fields.
            MetaIoError err;
            // Size is 2.
            err = writer.BeginArray(getFieldsCount());
            if(err != MetaIoError.NONE) return err;
            err = writeFields(writer);
            if(err != MetaIoError.NONE) return err;
            return writer.EndArray();
        }
        override public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.NONE;
            if((err = base.writeFields(writer)) != 0) { return err; }
            // effect as Int32, then target.
            if((err = writer.WriteI32((System.Int32)effect)) != MetaIoError.NONE) { return err; }
            if((err = target.write(writer)) != MetaIoError.NONE) { return err; }
            return err;
        }
        override public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // read array with all fields
            err = reader.BeginArray();
            if(err != MetaIoError.NONE) {
                // Empty arrays get the object-specific error code.
                return (err == MetaIoError.UNEXPECTED_ARRAY_IS_EMPTY) ? MetaIoError.UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY : err;
            }
            err = readFields(reader);
            if(err != MetaIoError.NONE) return err;
            err = reader.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // Clears all fields, base included, before reading.
            reset();
            if((err = base.readFields(reader)) != 0) { return err; }
            System.Int32 __effect = 0;
            if((err = reader.ReadI32(ref __effect)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectSetImmunityGuard.effect', " + err);
                return err;
            }
            effect = (EnumStatusEffect)__effect;
            // On failure, effect has already been set from the stream.
            if((err = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_StatusEffectSetImmunityGuard.target', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Two own fields.
        /// </summary>
        override public int getFieldsCount() { return 2; }
    }
    /// <summary>
    /// Holds a target, a byte type, message text in two forms, two floats and a reference position;
    /// it is the only record here with a nested list on the wire.
    /// </summary>
    public class Script_Say : ScriptBase, IMetaStruct {
        /// <summary>
        /// One unsigned byte, 0 after reset; it is declared before target but written after it.
        /// </summary>
        public byte type;
        public ConfTarget target;
        /// <summary>
        /// Raw text written and read as is; when non-empty, msg passes it through MetaHelper.L_T.
        /// </summary>
        public string _msg = "";
        /// <summary>
        /// ObscuredFloat in memory, plain float on the wire; 0 after reset.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat ttl = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(0.0f);
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat dir = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(0.0f);
        /// <summary>
        /// reset sets its type to CURRENT.
        /// </summary>
        public ConfPosition ref_pos;
        /// <summary>
        /// Used by msg only when _msg is empty; serialized as a nested array of strings after every
        /// other field.
        /// </summary>
        public System.Collections.Generic.List<System.String> __msg = new System.Collections.Generic.List<System.String>();

        static public uint STATIC_CLASS_ID = 197599274;
        /// <summary>
        /// The getter picks _msg when it has any characters and __msg otherwise; for example with
        /// _msg "" and two list entries it returns MetaHelper.L_FromList(__msg). The setter touches
        /// only _msg, so assigning "" switches reads to the list, and _msg must be non-null when
        /// the getter runs.
        /// </summary>
        public string msg { get { return _msg.Length>0 ? MetaHelper.L_T(_msg) : MetaHelper.L_FromList(__msg); } set { _msg = value; } }
        public uint CLASS_ID() { return 197599274; }
        public string CLASS_NAME() { return "Script_Say"; }
        public void reset() {
            base.reset();
            // target and ref_pos each get a fixed type after their own reset, SELF and CURRENT.
            target.reset(); target.type = EnumTargetType.SELF;
            type = (byte)(0);
            _msg = "";
            ttl = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(0.0f);
            dir = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(0.0f);
            ref_pos.reset(); ref_pos.type = EnumPositionType.CURRENT;
            // Recreates the list if it is null, then clears it, so after every reset __msg is
            // empty and non-null; copyFrom and readFields append to it relying on that.
            if(__msg == null) __msg = new System.Collections.Generic.List<System.String>();
            __msg.Clear();
        }
        public override void copy(IMetaStruct other) {
            copyFrom((Script_Say)(other));
        }
        /// <summary>
        /// reset empties __msg first, so the loop below appends into an empty list instead of
        /// adding to old entries.
        /// </summary>
        public void copyFrom(Script_Say other) {
            reset();
            base.copyFrom(other);
            target.copyFrom(other.target);
            type = other.type;
            _msg = other._msg;
            ttl = other.ttl;
            dir = other.dir;
            ref_pos.copyFrom(other.ref_pos);
            // A null other.__msg ends the loop at once and leaves this list empty; otherwise each
            // string is added in order into this instance's own list.
            for(int i = 0; other.__msg != null && i<other.__msg.Count; ++i){
                __msg.Add(other.__msg[i]);
            }
        }
        public override IMetaStruct clone() {
            var result = new Script_Say();
            result.copy(this);
            return result;
        }
        override public MetaIoError write(IDataWriter writer) {
            // write array with all fields.
            MetaIoError err;
            // Size is 7, the own fields, with __msg counted as one entry.
            err = writer.BeginArray(getFieldsCount());
            if(err != MetaIoError.NONE) return err;
            err = writeFields(writer);
            if(err != MetaIoError.NONE) return err;
            return writer.EndArray();
        }
        override public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.NONE;
            if((err = base.writeFields(writer)) != 0) { return err; }
            // Wire order is target, type, _msg, ttl, dir, ref_pos, then __msg; it differs from
            // declaration order and readFields must follow it exactly.
            if((err = target.write(writer)) != MetaIoError.NONE) { return err; }
            if((err = writer.WriteU8(type)) != MetaIoError.NONE) { return err; }
            // Writes the raw _msg, not the msg getter's result.
            if((err = writer.WriteString(_msg)) != MetaIoError.NONE) { return err; }
            // ttl and dir are unwrapped to plain floats when written.
            if((err = writer.WriteFloat((System.Single)ttl)) != MetaIoError.NONE) { return err; }
            if((err = writer.WriteFloat((System.Single)dir)) != MetaIoError.NONE) { return err; }
            if((err = ref_pos.write(writer)) != MetaIoError.NONE) { return err; }
            // A null list is written as a nested array of size 0, so the reader always finds an
            // array here.
            if((err = writer.BeginArray(__msg != null ? __msg.Count : 0)) != MetaIoError.NONE) return err;
            // Stops at the first string that fails to write, leaving the nested array open and
            // returning the error.
            for(int i=0; __msg != null && i<__msg.Count; i++){
                if((err = writer.WriteString(__msg[i])) != MetaIoError.NONE) { return err; }
            }
            if((err = writer.EndArray()) != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // read array with all fields
            err = reader.BeginArray();
            if(err != MetaIoError.NONE) {
                // Empty object array reported with the object-specific code.
                return (err == MetaIoError.UNEXPECTED_ARRAY_IS_EMPTY) ? MetaIoError.UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY : err;
            }
            err = readFields(reader);
            if(err != MetaIoError.NONE) return err;
            err = reader.EndArray();
            if(err != MetaIoError.NONE) return err;
            return err;
        }
        override public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.NONE;
            // reset clears __msg, so the strings read below are the only entries.
            reset();
            if((err = base.readFields(reader)) != 0) { return err; }
            if((err = target.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_Say.target', " + err);
                return err;
            }
            // type and _msg are read straight into the fields by ref; the floats go through locals
            // because the fields are ObscuredFloat.
            if((err = reader.ReadU8(ref type)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_Say.type', " + err);
                return err;
            }
            if((err = reader.ReadString(ref _msg)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_Say._msg', " + err);
                return err;
            }
            System.Single __ttl = 0;
            if((err = reader.ReadFloat(ref __ttl)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_Say.ttl', " + err);
                return err;
            }
            ttl = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(__ttl);
            System.Single __dir = 0;
            if((err = reader.ReadFloat(ref __dir)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_Say.dir', " + err);
                return err;
            }
            dir = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)(__dir);
            // ref_pos reads itself, in the same spot write put it.
            if((err = ref_pos.read(reader)) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_Say.ref_pos', " + err);
                return err;
            }
            // Opens the nested array written for __msg; a failure is logged under the __msg name.
            if((err = reader.BeginArray()) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_Say.__msg.BeginArray', " + err);
                return err;
            }
            int count___msg = 0;
            // Gives the element count of the nested array just opened.
            err = reader.GetArraySize(ref count___msg);
            if(err != MetaIoError.NONE) return err;
            // Capacity is raised once up front to fit every element; it is never lowered, so a
            // list with more room is left as it is.
            if(__msg.Capacity < count___msg) __msg.Capacity = count___msg;
            // Counts down to zero; for example a size of 3 reads three strings and appends them in
            // wire order.
            for(; count___msg>0; count___msg--) {
                // Each element starts as an empty string before being read into.
                System.String __msg___ = "";
                if((err = reader.ReadString(ref __msg___)) != MetaIoError.NONE) {
                    MetaHelper.LogError("Failed read 'Script_Say.__msg.[]', " + err);
                    return err;
                }
                __msg.Add((System.String)(__msg___));
            }
            // Closes the nested array; the outer object array is closed by read after this
            // returns.
            if((err = reader.EndArray()) != MetaIoError.NONE) {
                MetaHelper.LogError("Failed read 'Script_Say.__msg.EndArray', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Counts the seven own fields, with the __msg list counted once as a nested array.
        /// </summary>
        override public int getFieldsCount() { return 7; }
    }
}
