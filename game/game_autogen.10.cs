/*
 * Nine ScriptBase subclasses each hold a few configuration values (positions, rotations, targets,
 * variable names, matchers, a radius, a count, a flag or an id) and implement the same IMetaStruct
 * contract of reset, copy, clone, write and read. Writing opens an array sized by getFieldsCount,
 * lets writeFields emit the ScriptBase fields and then this class's fields in a fixed order, and
 * closes the array. Reading mirrors that path: readFields resets the object, reads the base fields
 * and then the own fields in the same order, and stops at the first error after logging it. copy
 * casts to the concrete type and calls copyFrom, which resets, copies the base and then each
 * field. clone builds a fresh instance and runs copy on it, so writeFields, readFields, copyFrom
 * and getFieldsCount must all be changed together when a field is added.
 */
#pragma warning disable 414, 108, 114, 162, 219, 206

namespace game
{
    /// <summary>
    /// Holds a position and a rotation whose types reset to NONE, and serializes them after the
    /// ScriptBase fields.
    /// </summary>
    public class Script_TurnToNow : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Created once per instance and never replaced: reset and copyFrom change its contents in
        /// place, so any reference to this object keeps seeing this instance's position.
        /// </summary>
        public ConfPosition pos = new ConfPosition();
        public ConfRotation rot = new ConfRotation();


        public Script_TurnToNow() { }
        /* static */
        public static uint STATIC_CLASS_ID = 74538882;
        /// <summary>
        /// Returns the same literal as STATIC_CLASS_ID, so the type can be identified with or
        /// without an instance; the two values must be edited together or they will disagree.
        /// </summary>
        public uint CLASS_ID()
        {
            return 74538882;
        }

        /// <summary>
        /// The name is a string literal, so renaming the class does not change what this returns.
        /// </summary>
        public System.String CLASS_NAME()
        {
            return "Script_TurnToNow";
        }

        /// <summary>
        /// Declared with new, so it hides rather than overrides the base reset: a call made through
        /// a ScriptBase reference runs only the base version and leaves pos and rot untouched.
        /// </summary>
        new public void reset()
        {
            base.reset();


            pos.reset();
            // Setting the type after pos.reset() makes NONE the final value whatever reset left
            // there; swapping the two lines would let reset's value win.
            pos.type = EnumPositionType.NONE;
            rot.reset();
            rot.type = EnumRotationType.NONE;


        }

        /// <summary>
        /// Override entry point for the IMetaStruct copy; the cast throws InvalidCastException when
        /// other is a different IMetaStruct type, before anything in this object changes.
        /// </summary>
        override public void copy(IMetaStruct other)
        {
            copyFrom((Script_TurnToNow)other);
        }


        /// <summary>
        /// Copies in a fixed order: reset to defaults, base fields, then each field through its own
        /// copyFrom into the objects this instance already owns.
        /// </summary>
        new public void copyFrom(Script_TurnToNow other)
        {
            // Resetting first means anything the copies below do not cover ends at its default
            // instead of keeping this object's old value.
            reset();
            base.copyFrom(other);
            pos.copyFrom(other.pos);
            rot.copyFrom(other.rot);
        }


        /// <summary>
        /// The new instance starts with constructor defaults, then copy resets it again and fills
        /// it from this object, so the clone owns its own pos and rot objects, filled through their
        /// copyFrom.
        /// </summary>
        override public IMetaStruct clone()
        {
            var clone = new Script_TurnToNow();
            clone.copy(this);
            return clone;
        }


        /// <summary>
        /// Frames the fields as one array: BeginArray, writeFields, EndArray. The first failing
        /// step's error is returned and later steps are skipped, so after a failure the array may
        /// have been opened without being closed.
        /// </summary>
        override public MetaIoError write(IDataWriter writer)
        {
            MetaIoError error;
            // The size passed here comes from getFieldsCount, which is 2 for this class: the pos
            // and rot it declares.
            error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            return writer.EndArray();
        }

        /// <summary>
        /// Emits the base fields first, then pos, then rot; readFields consumes them in exactly
        /// this order, so reordering one side without the other would misread every later value.
        /// </summary>
        override public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Ok;

            //Begin writeFields
            if ((error = base.writeFields(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = pos.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = rot.write(writer)) != MetaIoError.Ok) { return error; }
            //End writeFields


            return error;
        }

        /// <summary>
        /// Mirrors write: opens the array, reads the fields, then checks that the array ends. An
        /// error from any step is returned as is, except the case mapped below.
        /// </summary>
        override public MetaIoError read(IDataReader reader)
        {
            MetaIoError error;
            error = reader.BeginArray();
            if (error != MetaIoError.Ok)
            {
                // Example: when the reader finds no array where this struct should start, the
                // caller gets InvalidType instead of MissingArray; any other BeginArray error
                // passes through unchanged.
                return (error == MetaIoError.MissingArray) ? MetaIoError.InvalidType : error;
            }
            error = readFields(reader);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != MetaIoError.Ok)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Reads base fields, then pos, then rot, stopping at the first error. A base failure is
        /// returned without a log line here; own-field failures are logged with the class and field
        /// name plus the error value.
        /// </summary>
        override public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Ok;
            // Because reset runs first, every read starts from defaults: if pos fails to read, rot
            // is never read and stays at its reset value with type NONE.
            reset();
            MetaIoError __error;

            //Begin readFields
            if ((__error = base.readFields(reader)) != MetaIoError.Ok) { return error = __error; }
            //Read field
            if ((__error = pos.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_TurnToNow.pos', " + __error); return error = __error; }
            //Read field
            if ((__error = rot.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_TurnToNow.rot', " + __error); return error = __error; }
            //End readFields


            return error;
        }

        /// <summary>
        /// Counts only the fields this class writes in writeFields, pos and rot, giving 2; it must
        /// grow with each field added there.
        /// </summary>
        override public int getFieldsCount()
        {
            return 2;
        }

    }
    /// <summary>
    /// Holds a target whose type resets to SELF, a position and a variable name, serialized after
    /// the base fields in that order.
    /// </summary>
    public class Script_Pos2Var : ScriptBase, IMetaStruct
    {
        public ConfTarget target = new ConfTarget();
        public ConfPosition pos = new ConfPosition();
        /// <summary>
        /// The only member that reset recreates when null, so a null assigned here is replaced by
        /// the next reset, copyFrom or readFields.
        /// </summary>
        public ConfVarName var = new ConfVarName();


        public Script_Pos2Var() { }
        /* static */
        public static uint STATIC_CLASS_ID = 167478805;
        public uint CLASS_ID()
        {
            return 167478805;
        }

        public System.String CLASS_NAME()
        {
            return "Script_Pos2Var";
        }

        /// <summary>
        /// target gets SELF after its reset; pos keeps whatever type ConfPosition.reset gives it,
        /// since no type is assigned here, unlike Script_TurnToNow.
        /// </summary>
        new public void reset()
        {
            base.reset();


            target.reset();
            target.type = EnumTargetType.SELF;
            pos.reset();
            // Only var has this guard; if target or pos were null, the calls above would throw
            // before reaching here.
            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();


        }

        override public void copy(IMetaStruct other)
        {
            copyFrom((Script_Pos2Var)other);
        }


        /// <summary>
        /// The reset at the start runs the null guard for var, so var.copyFrom below always has an
        /// object to copy into.
        /// </summary>
        new public void copyFrom(Script_Pos2Var other)
        {
            reset();
            base.copyFrom(other);
            target.copyFrom(other.target);
            pos.copyFrom(other.pos);
            var.copyFrom(other.var);
        }


        override public IMetaStruct clone()
        {
            var clone = new Script_Pos2Var();
            clone.copy(this);
            return clone;
        }


        /// <summary>
        /// Same framing as the other classes: the array size is getFieldsCount, 3 here, followed by
        /// the base and own fields.
        /// </summary>
        override public MetaIoError write(IDataWriter writer)
        {
            MetaIoError error;
            error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            return writer.EndArray();
        }

        /// <summary>
        /// Order on the wire is base, target, pos, var; readFields relies on the same sequence.
        /// </summary>
        override public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Ok;

            //Begin writeFields
            if ((error = base.writeFields(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = target.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = pos.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = var.write(writer)) != MetaIoError.Ok) { return error; }
            //End writeFields


            return error;
        }

        /// <summary>
        /// Errors other than MissingArray from BeginArray, and all errors from readFields and
        /// EndArray, reach the caller unchanged.
        /// </summary>
        override public MetaIoError read(IDataReader reader)
        {
            MetaIoError error;
            error = reader.BeginArray();
            if (error != MetaIoError.Ok)
            {
                return (error == MetaIoError.MissingArray) ? MetaIoError.InvalidType : error;
            }
            error = readFields(reader);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != MetaIoError.Ok)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// After reset, fields are read in write order; if target fails, pos and var stay at their
        /// reset values, and if pos fails, only var does.
        /// </summary>
        override public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Ok;
            reset();
            MetaIoError __error;

            //Begin readFields
            if ((__error = base.readFields(reader)) != MetaIoError.Ok) { return error = __error; }
            //Read field
            if ((__error = target.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_Pos2Var.target', " + __error); return error = __error; }
            //Read field
            if ((__error = pos.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_Pos2Var.pos', " + __error); return error = __error; }
            //Read field
            if ((__error = var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_Pos2Var.var', " + __error); return error = __error; }
            //End readFields


            return error;
        }

        /// <summary>
        /// One count each for target, pos and var gives 3.
        /// </summary>
        override public int getFieldsCount()
        {
            return 3;
        }

    }
    /// <summary>
    /// Holds a target, which resets to SELF, and a variable name; it is Script_Pos2Var without the
    /// position.
    /// </summary>
    public class Script_Tag2Var : ScriptBase, IMetaStruct
    {
        public ConfTarget target = new ConfTarget();
        public ConfVarName var = new ConfVarName();


        public Script_Tag2Var() { }
        /* static */
        public static uint STATIC_CLASS_ID = 48165428;
        public uint CLASS_ID()
        {
            return 48165428;
        }

        public System.String CLASS_NAME()
        {
            return "Script_Tag2Var";
        }

        /// <summary>
        /// Resets target to SELF after its own reset and recreates var if it is null before
        /// resetting it.
        /// </summary>
        new public void reset()
        {
            base.reset();


            target.reset();
            target.type = EnumTargetType.SELF;
            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();


        }

        override public void copy(IMetaStruct other)
        {
            copyFrom((Script_Tag2Var)other);
        }


        /// <summary>
        /// Reset first, which also guarantees a non-null var, then base, target and var are copied
        /// in that order.
        /// </summary>
        new public void copyFrom(Script_Tag2Var other)
        {
            reset();
            base.copyFrom(other);
            target.copyFrom(other.target);
            var.copyFrom(other.var);
        }


        /// <summary>
        /// Creates a fresh instance and fills it through copy, so the result is reset and then
        /// copied exactly as copyFrom describes.
        /// </summary>
        override public IMetaStruct clone()
        {
            var clone = new Script_Tag2Var();
            clone.copy(this);
            return clone;
        }


        override public MetaIoError write(IDataWriter writer)
        {
            MetaIoError error;
            error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            return writer.EndArray();
        }

        /// <summary>
        /// Writes base fields, then target, then var; readFields expects the same two fields in the
        /// same order.
        /// </summary>
        override public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Ok;

            //Begin writeFields
            if ((error = base.writeFields(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = target.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = var.write(writer)) != MetaIoError.Ok) { return error; }
            //End writeFields


            return error;
        }

        override public MetaIoError read(IDataReader reader)
        {
            MetaIoError error;
            error = reader.BeginArray();
            if (error != MetaIoError.Ok)
            {
                return (error == MetaIoError.MissingArray) ? MetaIoError.InvalidType : error;
            }
            error = readFields(reader);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != MetaIoError.Ok)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// A failure reading target leaves var at its reset value; both own-field failures are
        /// logged before returning.
        /// </summary>
        override public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Ok;
            reset();
            MetaIoError __error;

            //Begin readFields
            if ((__error = base.readFields(reader)) != MetaIoError.Ok) { return error = __error; }
            //Read field
            if ((__error = target.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_Tag2Var.target', " + __error); return error = __error; }
            //Read field
            if ((__error = var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_Tag2Var.var', " + __error); return error = __error; }
            //End readFields


            return error;
        }

        /// <summary>
        /// target and var give 2.
        /// </summary>
        override public int getFieldsCount()
        {
            return 2;
        }

    }
    /// <summary>
    /// Holds two targets, a variable name and a one-byte flag; only from is forced to SELF on
    /// reset.
    /// </summary>
    public class Script_Var2Var : ScriptBase, IMetaStruct
    {
        public ConfTarget from = new ConfTarget();
        public ConfTarget to = new ConfTarget();
        public ConfVarName var = new ConfVarName();
        /// <summary>
        /// Stored and serialized as a single unsigned byte, so any value from 0 to 255 round-trips;
        /// reset and the initializer both set 1.
        /// </summary>
        public byte var_must_exist = 1;


        public Script_Var2Var() { }
        /* static */
        public static uint STATIC_CLASS_ID = 222428143;
        public uint CLASS_ID()
        {
            return 222428143;
        }

        public System.String CLASS_NAME()
        {
            return "Script_Var2Var";
        }

        /// <summary>
        /// from is set to SELF after its reset, while to keeps whatever type ConfTarget.reset
        /// gives; the flag goes back to 1.
        /// </summary>
        new public void reset()
        {
            base.reset();


            from.reset();
            from.type = EnumTargetType.SELF;
            to.reset();
            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();
            var_must_exist = 1;


        }

        override public void copy(IMetaStruct other)
        {
            copyFrom((Script_Var2Var)other);
        }


        /// <summary>
        /// The flag is a value type and is assigned directly after the three object fields have
        /// copied their contents.
        /// </summary>
        new public void copyFrom(Script_Var2Var other)
        {
            reset();
            base.copyFrom(other);
            from.copyFrom(other.from);
            to.copyFrom(other.to);
            var.copyFrom(other.var);
            var_must_exist = other.var_must_exist;
        }


        override public IMetaStruct clone()
        {
            var clone = new Script_Var2Var();
            clone.copy(this);
            return clone;
        }


        /// <summary>
        /// The array size written here is 4: from, to, var and the flag.
        /// </summary>
        override public MetaIoError write(IDataWriter writer)
        {
            MetaIoError error;
            error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            return writer.EndArray();
        }

        /// <summary>
        /// The flag is written last, with WriteU8, after from, to and var; readFields reads it last
        /// with ReadU8.
        /// </summary>
        override public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Ok;

            //Begin writeFields
            if ((error = base.writeFields(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = from.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = to.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = var.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = writer.WriteU8(var_must_exist)) != MetaIoError.Ok) { return error; }
            //End writeFields


            return error;
        }

        override public MetaIoError read(IDataReader reader)
        {
            MetaIoError error;
            error = reader.BeginArray();
            if (error != MetaIoError.Ok)
            {
                return (error == MetaIoError.MissingArray) ? MetaIoError.InvalidType : error;
            }
            error = readFields(reader);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != MetaIoError.Ok)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// The flag is read by ref straight into the field. If an earlier field fails, the flag is
        /// never read and stays at the 1 set by reset.
        /// </summary>
        override public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Ok;
            reset();
            MetaIoError __error;

            //Begin readFields
            if ((__error = base.readFields(reader)) != MetaIoError.Ok) { return error = __error; }
            //Read field
            if ((__error = from.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_Var2Var.from', " + __error); return error = __error; }
            //Read field
            if ((__error = to.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_Var2Var.to', " + __error); return error = __error; }
            //Read field
            if ((__error = var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_Var2Var.var', " + __error); return error = __error; }
            //Read field
            if ((__error = reader.ReadU8(ref var_must_exist)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_Var2Var.var_must_exist', " + __error); return error = __error; }
            //End readFields


            return error;
        }

        /// <summary>
        /// from, to, var and var_must_exist give 4.
        /// </summary>
        override public int getFieldsCount()
        {
            return 4;
        }

    }
    /// <summary>
    /// Holds a target and a variable name; unlike its siblings, no target type is forced on reset.
    /// </summary>
    public class Script_TargetId2Var : ScriptBase, IMetaStruct
    {
        public ConfTarget target = new ConfTarget();
        public ConfVarName var = new ConfVarName();


        public Script_TargetId2Var() { }
        /* static */
        public static uint STATIC_CLASS_ID = 85999070;
        public uint CLASS_ID()
        {
            return 85999070;
        }

        public System.String CLASS_NAME()
        {
            return "Script_TargetId2Var";
        }

        /// <summary>
        /// target keeps whatever type ConfTarget.reset gives, where Script_Tag2Var, with the same
        /// fields, sets SELF; var is recreated if null.
        /// </summary>
        new public void reset()
        {
            base.reset();


            target.reset();
            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();


        }

        override public void copy(IMetaStruct other)
        {
            copyFrom((Script_TargetId2Var)other);
        }


        /// <summary>
        /// Reset, base, target, then var, the same order as the other classes' copyFrom.
        /// </summary>
        new public void copyFrom(Script_TargetId2Var other)
        {
            reset();
            base.copyFrom(other);
            target.copyFrom(other.target);
            var.copyFrom(other.var);
        }


        override public IMetaStruct clone()
        {
            var clone = new Script_TargetId2Var();
            clone.copy(this);
            return clone;
        }


        override public MetaIoError write(IDataWriter writer)
        {
            MetaIoError error;
            error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            return writer.EndArray();
        }

        /// <summary>
        /// Wire order is base, target, var, matching readFields below.
        /// </summary>
        override public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Ok;

            //Begin writeFields
            if ((error = base.writeFields(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = target.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = var.write(writer)) != MetaIoError.Ok) { return error; }
            //End writeFields


            return error;
        }

        override public MetaIoError read(IDataReader reader)
        {
            MetaIoError error;
            error = reader.BeginArray();
            if (error != MetaIoError.Ok)
            {
                return (error == MetaIoError.MissingArray) ? MetaIoError.InvalidType : error;
            }
            error = readFields(reader);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != MetaIoError.Ok)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Reads target then var after the base fields; the first failure is logged with its field
        /// name and returned.
        /// </summary>
        override public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Ok;
            reset();
            MetaIoError __error;

            //Begin readFields
            if ((__error = base.readFields(reader)) != MetaIoError.Ok) { return error = __error; }
            //Read field
            if ((__error = target.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_TargetId2Var.target', " + __error); return error = __error; }
            //Read field
            if ((__error = var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_TargetId2Var.var', " + __error); return error = __error; }
            //End readFields


            return error;
        }

        /// <summary>
        /// target and var give 2.
        /// </summary>
        override public int getFieldsCount()
        {
            return 2;
        }

    }
    /// <summary>
    /// Holds a numeric id, a target that resets to SELF and a variable name.
    /// </summary>
    public class Script_ProtoId2Var : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Declared first but serialized second: writeFields and readFields put it between target
        /// and var, so the wire order does not follow declaration order.
        /// </summary>
        public uint proto = 0;
        public ConfTarget target = new ConfTarget();
        public ConfVarName var = new ConfVarName();


        public Script_ProtoId2Var() { }
        /* static */
        public static uint STATIC_CLASS_ID = 61624676;
        public uint CLASS_ID()
        {
            return 61624676;
        }

        public System.String CLASS_NAME()
        {
            return "Script_ProtoId2Var";
        }

        /// <summary>
        /// target is set to SELF and proto to 0 before var is recreated if null and reset.
        /// </summary>
        new public void reset()
        {
            base.reset();


            target.reset();
            target.type = EnumTargetType.SELF;
            proto = 0;
            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();


        }

        override public void copy(IMetaStruct other)
        {
            copyFrom((Script_ProtoId2Var)other);
        }


        /// <summary>
        /// proto is copied by value between the target and var copies.
        /// </summary>
        new public void copyFrom(Script_ProtoId2Var other)
        {
            reset();
            base.copyFrom(other);
            target.copyFrom(other.target);
            proto = other.proto;
            var.copyFrom(other.var);
        }


        override public IMetaStruct clone()
        {
            var clone = new Script_ProtoId2Var();
            clone.copy(this);
            return clone;
        }


        /// <summary>
        /// Frames target, proto and var as a 3-entry array after the base fields.
        /// </summary>
        override public MetaIoError write(IDataWriter writer)
        {
            MetaIoError error;
            error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            return writer.EndArray();
        }

        /// <summary>
        /// proto goes out as an unsigned 32-bit value between target and var; moving it in either
        /// writeFields or readFields alone would shift every later field.
        /// </summary>
        override public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Ok;

            //Begin writeFields
            if ((error = base.writeFields(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = target.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = writer.WriteU32(proto)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = var.write(writer)) != MetaIoError.Ok) { return error; }
            //End writeFields


            return error;
        }

        override public MetaIoError read(IDataReader reader)
        {
            MetaIoError error;
            error = reader.BeginArray();
            if (error != MetaIoError.Ok)
            {
                return (error == MetaIoError.MissingArray) ? MetaIoError.InvalidType : error;
            }
            error = readFields(reader);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != MetaIoError.Ok)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// ReadU32 fills proto by ref in the same slot writeFields used; a failure there leaves var
        /// at its reset value.
        /// </summary>
        override public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Ok;
            reset();
            MetaIoError __error;

            //Begin readFields
            if ((__error = base.readFields(reader)) != MetaIoError.Ok) { return error = __error; }
            //Read field
            if ((__error = target.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_ProtoId2Var.target', " + __error); return error = __error; }
            //Read field
            if ((__error = reader.ReadU32(ref proto)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_ProtoId2Var.proto', " + __error); return error = __error; }
            //Read field
            if ((__error = var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_ProtoId2Var.var', " + __error); return error = __error; }
            //End readFields


            return error;
        }

        /// <summary>
        /// target, proto and var give 3.
        /// </summary>
        override public int getFieldsCount()
        {
            return 3;
        }

    }
    /// <summary>
    /// Holds a matcher, a variable name and a radius kept in the library's obscured float type.
    /// </summary>
    public class Script_GetUnitForMotivation : ScriptBase, IMetaStruct
    {
        public ConfMatcher matcher = new ConfMatcher();
        public ConfVarName var = new ConfVarName();
        /// <summary>
        /// Converted to and from a plain float at serialization time: passed to WriteFloat on write
        /// and assigned from a float local on read.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat radius = 0;


        public Script_GetUnitForMotivation() { }
        /* static */
        public static uint STATIC_CLASS_ID = 136576584;
        public uint CLASS_ID()
        {
            return 136576584;
        }

        public System.String CLASS_NAME()
        {
            return "Script_GetUnitForMotivation";
        }

        /// <summary>
        /// The matcher is reset with no further setting, var is recreated if null, and radius goes
        /// back to 0.
        /// </summary>
        new public void reset()
        {
            base.reset();


            matcher.reset();
            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();
            radius = 0;


        }

        override public void copy(IMetaStruct other)
        {
            copyFrom((Script_GetUnitForMotivation)other);
        }


        /// <summary>
        /// radius is assigned directly after the matcher and var copies.
        /// </summary>
        new public void copyFrom(Script_GetUnitForMotivation other)
        {
            reset();
            base.copyFrom(other);
            matcher.copyFrom(other.matcher);
            var.copyFrom(other.var);
            radius = other.radius;
        }


        override public IMetaStruct clone()
        {
            var clone = new Script_GetUnitForMotivation();
            clone.copy(this);
            return clone;
        }


        /// <summary>
        /// The array is sized 3 for matcher, var and radius.
        /// </summary>
        override public MetaIoError write(IDataWriter writer)
        {
            MetaIoError error;
            error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            return writer.EndArray();
        }

        /// <summary>
        /// Order on the wire is base, matcher, var, radius; radius goes through WriteFloat.
        /// </summary>
        override public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Ok;

            //Begin writeFields
            if ((error = base.writeFields(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = matcher.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = var.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = writer.WriteFloat(radius)) != MetaIoError.Ok) { return error; }
            //End writeFields


            return error;
        }

        override public MetaIoError read(IDataReader reader)
        {
            MetaIoError error;
            error = reader.BeginArray();
            if (error != MetaIoError.Ok)
            {
                return (error == MetaIoError.MissingArray) ? MetaIoError.InvalidType : error;
            }
            error = readFields(reader);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != MetaIoError.Ok)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Reads matcher and var, then the radius through a float local, stopping and logging at
        /// the first failure.
        /// </summary>
        override public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Ok;
            reset();
            MetaIoError __error;

            //Begin readFields
            if ((__error = base.readFields(reader)) != MetaIoError.Ok) { return error = __error; }
            //Read field
            if ((__error = matcher.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetUnitForMotivation.matcher', " + __error); return error = __error; }
            //Read field
            if ((__error = var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetUnitForMotivation.var', " + __error); return error = __error; }
            {
                // A ref argument must be a variable of the parameter's type, so the value is read
                // into this float and then assigned to radius; if the read fails, radius keeps the
                // 0 from reset.
                float _ = 0;
                //Read field
                if ((__error = reader.ReadFloat(ref _)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetUnitForMotivation.radius', " + __error); return error = __error; }
                radius = _;
            }
            //End readFields


            return error;
        }

        /// <summary>
        /// matcher, var and radius give 3.
        /// </summary>
        override public int getFieldsCount()
        {
            return 3;
        }

    }
    /// <summary>
    /// Holds a matcher, a variable name, a radius and a position whose type resets to CURRENT.
    /// </summary>
    public class Script_GetAliveUnitInArea : ScriptBase, IMetaStruct
    {
        public ConfMatcher matcher = new ConfMatcher();
        public ConfVarName var = new ConfVarName();
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat radius = 0;
        public ConfPosition pos = new ConfPosition();


        public Script_GetAliveUnitInArea() { }
        /* static */
        public static uint STATIC_CLASS_ID = 166156332;
        public uint CLASS_ID()
        {
            return 166156332;
        }

        public System.String CLASS_NAME()
        {
            return "Script_GetAliveUnitInArea";
        }

        /// <summary>
        /// Resets matcher, recreates var if null, zeroes radius and gives pos the CURRENT type,
        /// where Script_TurnToNow uses NONE.
        /// </summary>
        new public void reset()
        {
            base.reset();


            matcher.reset();
            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();
            radius = 0;
            pos.reset();
            // Assigned after pos.reset() so CURRENT is what remains whatever reset set.
            pos.type = EnumPositionType.CURRENT;


        }

        override public void copy(IMetaStruct other)
        {
            copyFrom((Script_GetAliveUnitInArea)other);
        }


        /// <summary>
        /// Copies after reset in the order matcher, var, radius, pos.
        /// </summary>
        new public void copyFrom(Script_GetAliveUnitInArea other)
        {
            reset();
            base.copyFrom(other);
            matcher.copyFrom(other.matcher);
            var.copyFrom(other.var);
            radius = other.radius;
            pos.copyFrom(other.pos);
        }


        override public IMetaStruct clone()
        {
            var clone = new Script_GetAliveUnitInArea();
            clone.copy(this);
            return clone;
        }


        override public MetaIoError write(IDataWriter writer)
        {
            MetaIoError error;
            error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            return writer.EndArray();
        }

        /// <summary>
        /// Order on the wire is base, matcher, var, radius, pos; pos comes after the float, and
        /// readFields follows the same order.
        /// </summary>
        override public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Ok;

            //Begin writeFields
            if ((error = base.writeFields(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = matcher.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = var.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = writer.WriteFloat(radius)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = pos.write(writer)) != MetaIoError.Ok) { return error; }
            //End writeFields


            return error;
        }

        override public MetaIoError read(IDataReader reader)
        {
            MetaIoError error;
            error = reader.BeginArray();
            if (error != MetaIoError.Ok)
            {
                return (error == MetaIoError.MissingArray) ? MetaIoError.InvalidType : error;
            }
            error = readFields(reader);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != MetaIoError.Ok)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// The float radius is read through a local between var and pos; a failure at any step
        /// leaves the later fields at their reset values.
        /// </summary>
        override public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Ok;
            reset();
            MetaIoError __error;

            //Begin readFields
            if ((__error = base.readFields(reader)) != MetaIoError.Ok) { return error = __error; }
            //Read field
            if ((__error = matcher.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetAliveUnitInArea.matcher', " + __error); return error = __error; }
            //Read field
            if ((__error = var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetAliveUnitInArea.var', " + __error); return error = __error; }
            {
                // Reads into a plain float because radius is not a float variable that can be
                // passed by ref; the assignment below converts it.
                float _ = 0;
                //Read field
                if ((__error = reader.ReadFloat(ref _)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetAliveUnitInArea.radius', " + __error); return error = __error; }
                radius = _;
            }
            //Read field
            if ((__error = pos.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetAliveUnitInArea.pos', " + __error); return error = __error; }
            //End readFields


            return error;
        }

        /// <summary>
        /// matcher, var, radius and pos give 4.
        /// </summary>
        override public int getFieldsCount()
        {
            return 4;
        }

    }
    /// <summary>
    /// Holds a count, a variable name, a radius and a position whose type resets to NONE.
    /// </summary>
    public class Script_GetPositionsAroundPointInRadius : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Signed 32-bit and written with WriteI32; nothing here checks its range, so negative
        /// values round-trip unchanged.
        /// </summary>
        public int count = 0;
        public ConfVarName var = new ConfVarName();
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat radius = 0;
        public ConfPosition pos = new ConfPosition();


        public Script_GetPositionsAroundPointInRadius() { }
        /* static */
        public static uint STATIC_CLASS_ID = 52062439;
        public uint CLASS_ID()
        {
            return 52062439;
        }

        public System.String CLASS_NAME()
        {
            return "Script_GetPositionsAroundPointInRadius";
        }

        /// <summary>
        /// var is recreated if null and reset, count and radius go to 0, and pos gets the NONE type
        /// after its reset.
        /// </summary>
        new public void reset()
        {
            base.reset();


            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();
            count = 0;
            radius = 0;
            pos.reset();
            pos.type = EnumPositionType.NONE;


        }

        override public void copy(IMetaStruct other)
        {
            copyFrom((Script_GetPositionsAroundPointInRadius)other);
        }


        /// <summary>
        /// Copies var, count, radius and pos after reset, following the wire order rather than the
        /// declaration order.
        /// </summary>
        new public void copyFrom(Script_GetPositionsAroundPointInRadius other)
        {
            reset();
            base.copyFrom(other);
            var.copyFrom(other.var);
            count = other.count;
            radius = other.radius;
            pos.copyFrom(other.pos);
        }


        override public IMetaStruct clone()
        {
            var clone = new Script_GetPositionsAroundPointInRadius();
            clone.copy(this);
            return clone;
        }


        override public MetaIoError write(IDataWriter writer)
        {
            MetaIoError error;
            error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = writeFields(writer);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            return writer.EndArray();
        }

        /// <summary>
        /// Wire order is var, count, radius, pos, although count is declared before var; readFields
        /// must keep this order.
        /// </summary>
        override public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Ok;

            //Begin writeFields
            if ((error = base.writeFields(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = var.write(writer)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = writer.WriteI32(count)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = writer.WriteFloat(radius)) != MetaIoError.Ok) { return error; }
            //Write field
            if ((error = pos.write(writer)) != MetaIoError.Ok) { return error; }
            //End writeFields


            return error;
        }

        override public MetaIoError read(IDataReader reader)
        {
            MetaIoError error;
            error = reader.BeginArray();
            if (error != MetaIoError.Ok)
            {
                return (error == MetaIoError.MissingArray) ? MetaIoError.InvalidType : error;
            }
            error = readFields(reader);
            if (error != MetaIoError.Ok)
            {
                return error;
            }
            error = reader.EndArray();
            if (error != MetaIoError.Ok)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Reads var first, then count by ref, then radius through a float local, then pos,
        /// matching writeFields.
        /// </summary>
        override public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Ok;
            reset();
            MetaIoError __error;

            //Begin readFields
            if ((__error = base.readFields(reader)) != MetaIoError.Ok) { return error = __error; }
            //Read field
            if ((__error = var.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetPositionsAroundPointInRadius.var', " + __error); return error = __error; }
            //Read field
            if ((__error = reader.ReadI32(ref count)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetPositionsAroundPointInRadius.count', " + __error); return error = __error; }
            {
                // Same float-local pattern as the other radius reads; a failure here leaves radius
                // at 0 and pos at its NONE reset.
                float _ = 0;
                //Read field
                if ((__error = reader.ReadFloat(ref _)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetPositionsAroundPointInRadius.radius', " + __error); return error = __error; }
                radius = _;
            }
            //Read field
            if ((__error = pos.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'Script_GetPositionsAroundPointInRadius.pos', " + __error); return error = __error; }
            //End readFields


            return error;
        }

        /// <summary>
        /// var, count, radius and pos give 4.
        /// </summary>
        override public int getFieldsCount()
        {
            return 4;
        }

    }
}
