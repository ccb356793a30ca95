/*
 * Defines ten script records derived from ScriptBase. Each holds a few parameters and converts
 * them to and from an array-shaped stream through IDataWriter and IDataReader. Every class follows
 * one pattern: write opens an array sized by getFieldsCount, writeFields emits the base fields and
 * then the class's own fields in declaration order, and write then closes the array. read mirrors
 * this, and readFields resets the object before it consumes values in the same order. copy casts
 * its argument to the concrete type, copyFrom resets and then copies base and own fields, and
 * clone builds a fresh instance and copies into it. Field order on the stream, not field names,
 * binds a written record to its reader, so any change to the order in writeFields needs the same
 * change in readFields.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    /// <summary>
    /// Carries no parameters of its own. Everything it stores and serializes comes from ScriptBase,
    /// so its record is just the base fields inside an array header of size 0.
    /// </summary>
    public class Script_IsUnitUnderProjectilesAttack : ScriptBase, IMetaStruct
    {
        public Script_IsUnitUnderProjectilesAttack() { }

        // MetaStruct
        public static uint STATIC_CLASS_ID = 6788161;
        /// <summary>
        /// Returns the literal rather than reading STATIC_CLASS_ID, so the two numbers stay equal
        /// only while both are edited together.
        /// </summary>
        public uint CLASS_ID() { return 6788161; }
        public string CLASS_NAME() { return "Script_IsUnitUnderProjectilesAttack"; }
        /// <summary>
        /// With no fields of its own, resetting clears only the base state.
        /// </summary>
        public void reset()
        {
            base.reset();
        }
        /// <summary>
        /// Casts to the concrete type, so passing any other IMetaStruct throws InvalidCastException
        /// before anything is changed.
        /// </summary>
        public override void copy(IMetaStruct other) { copyFrom((Script_IsUnitUnderProjectilesAttack)other); }
        public void copyFrom(Script_IsUnitUnderProjectilesAttack other)
        {
            // Resetting first means no value from this object survives the copy; the result is
            // exactly the base copy of other.
            reset();
            base.copyFrom(other);
        }
        /// <summary>
        /// Builds the copy through the virtual copy method, so the new instance goes through the
        /// same reset-then-copy path as copyFrom.
        /// </summary>
        public override IMetaStruct clone()
        {
            var res = new Script_IsUnitUnderProjectilesAttack();
            res.copy(this);
            return res;
        }
        /// <summary>
        /// The array's declared size comes from getFieldsCount. The first writer error is returned
        /// at once, and the later steps, including EndArray, are not run.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        /// <summary>
        /// Emits only base fields, because this class declares none to append after them.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            return res;
        }

        /// <summary>
        /// A null where this struct is expected becomes UnexpectedNullValue; any other BeginArray
        /// error is passed through unchanged.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        /// <summary>
        /// Resets before reading, so a read that fails part-way leaves defaults instead of values
        /// from an earlier use of the object.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            reset();
            MetaIoError read_res = base.readFields(reader);
            res = read_res;
            if (read_res != MetaIoError.NoError)
                return res;
            return res;
        }
        /// <summary>
        /// Counts only fields declared in this class; write places this number in the array header.
        /// </summary>
        public override int getFieldsCount() { return 0; }

    }

    /// <summary>
    /// Holds party, a ConfVarName pos_var, radius and ttl, and streams them in that order after the
    /// base fields.
    /// </summary>
    public class Script_AddAttackIntentionCircle : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// The constructor does not call reset, so a freshly built object holds default(EnumParty)
        /// here until reset or readFields runs.
        /// </summary>
        public EnumParty party; /* default: QUERY_SELF */
	public ConfVarName pos_var = new ConfVarName(); /* default:  */
	/// <summary>
	/// Kept as ObscuredFloat; writeFields and readFields convert it to and from a plain float with
	/// explicit casts.
	/// </summary>
	public ObscuredFloat radius = 0; /* default: 0 */
	public ObscuredFloat ttl = 0; /* default: 0 */
	public Script_AddAttackIntentionCircle() { }
		
        // MetaStruct
		        public static uint STATIC_CLASS_ID = 154773361;
		        public uint CLASS_ID() { return 154773361; }
		        public string CLASS_NAME() { return "Script_AddAttackIntentionCircle"; }
        public void reset()
        {
            base.reset();
            party = EnumParty.QUERY_SELF;
            // Recreates the nested name if the field was set to null, then always resets it in
            // place. After this, copyFrom and readFields can call into pos_var without a null
            // check.
            if (pos_var == null) pos_var = new ConfVarName(); pos_var.reset();
            radius = 0;
            ttl = 0;
        }
		public override void copy(IMetaStruct other) { copyFrom((Script_AddAttackIntentionCircle)other); }
        public void copyFrom(Script_AddAttackIntentionCircle other)
        {
            reset();
		 base.copyFrom(other);
 party = other.party;
 // Copies into the existing ConfVarName instead of assigning the reference, so this object and
 // other never share one pos_var instance.
 pos_var.copyFrom(other.pos_var);
 radius = other.radius;
 ttl = other.ttl;
        }
        public override IMetaStruct clone()
        {
            var res = new Script_AddAttackIntentionCircle();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            // The enum goes out as its int value, not its name. Renumbering EnumParty members
            // would change how records already written are read back.
            if ((res = writer.WriteI32((int)party)) != MetaIoError.NoError)
                return res;
            // pos_var serializes itself as a nested value between party and radius, so the reader
            // must consume it in that same slot.
            if ((res = pos_var.write(writer)) != MetaIoError.NoError)
                return res;
            // The ObscuredFloat is cast to float before writing; for example, a radius of 2.5 goes
            // out as the float 2.5.
            if ((res = writer.WriteFloat((float)radius)) != MetaIoError.NoError)
                return res;
            if ((res = writer.WriteFloat((float)ttl)) != MetaIoError.NoError)
                return res;
            return res;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            // Reset runs before the base fields are read, so values from a previous use never leak
            // into fields the stream does not reach.
            reset();
            MetaIoError read_res;
            // A base-field error is returned without logging. The own-field errors below are each
            // logged with the qualified field name before returning.
            if ((read_res = base.readFields(reader)) != MetaIoError.NoError)
                 return read_res;
             // ReadI32 needs a ref int, which an enum field cannot supply, so the value lands in a
             // local first. It is then cast with no range check, so an int that matches no
             // EnumParty member is stored as is.
             int party_val = 0;
            if ((res = reader.ReadI32(ref party_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddAttackIntentionCircle.party', " + res);
                return res;
            }
            party = (EnumParty) party_val;
            if ((res = pos_var.read(reader)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddAttackIntentionCircle.pos_var', " + res);
                return res;
            }
             // Reads into a plain float and wraps it only on success; if ReadFloat fails, radius
             // keeps its reset default of 0 and ttl is not read.
             float radius_val = 0;
            if ((res = reader.ReadFloat(ref radius_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddAttackIntentionCircle.radius', " + res);
                return res;
            }
            radius = (ObscuredFloat)radius_val;
             float ttl_val = 0;
            if ((res = reader.ReadFloat(ref ttl_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddAttackIntentionCircle.ttl', " + res);
                return res;
            }
            ttl = (ObscuredFloat)ttl_val;
            return res;
        }
        /// <summary>
        /// Four own fields: party, pos_var, radius and ttl.
        /// </summary>
        public override int getFieldsCount() { return 4; }
		

    }

    /// <summary>
    /// Same parameterless shape as Script_IsUnitUnderProjectilesAttack: its record is only base
    /// fields under a zero-size header.
    /// </summary>
    public class Script_IsUnitUnderAttackIntention : ScriptBase, IMetaStruct
    {
        public Script_IsUnitUnderAttackIntention() { }

        // MetaStruct
        public static uint STATIC_CLASS_ID = 152565392;
        public uint CLASS_ID() { return 152565392; }
        public string CLASS_NAME() { return "Script_IsUnitUnderAttackIntention"; }
        public void reset()
        {
            base.reset();
        }
        /// <summary>
        /// The cast throws InvalidCastException for any other IMetaStruct, including the similarly
        /// shaped parameterless classes in this file.
        /// </summary>
        public override void copy(IMetaStruct other) { copyFrom((Script_IsUnitUnderAttackIntention)other); }
        public void copyFrom(Script_IsUnitUnderAttackIntention other)
        {
            reset();
            base.copyFrom(other);
        }
        public override IMetaStruct clone()
        {
            var res = new Script_IsUnitUnderAttackIntention();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            return res;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        /// <summary>
        /// Returns the base read result unchanged: NoError when the base fields read cleanly,
        /// otherwise the base's error.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            reset();
            MetaIoError read_res = base.readFields(reader);
            res = read_res;
            if (read_res != MetaIoError.NoError)
                return res;
            return res;
        }
        public override int getFieldsCount() { return 0; }

    }

    /// <summary>
    /// Holds a ConfVarName named var and two step bounds, streamed after the base fields as var,
    /// min_step, max_step. Neither reset nor readFields compares the bounds; each is stored as
    /// given or as read.
    /// </summary>
    public class Script_GetAttacksIntentionsAvoidPos : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Legal as a field name because var is only a contextual keyword. The var in clone still
        /// means an implicitly typed local, since a field is not a type.
        /// </summary>
        public ConfVarName var = new ConfVarName(); /* default:  */
	public ObscuredFloat min_step = 1; /* default: 1 */
	public ObscuredFloat max_step = 4; /* default: 4 */
	public Script_GetAttacksIntentionsAvoidPos() { }
		
        // MetaStruct
		        public static uint STATIC_CLASS_ID = 100788296;
		        public uint CLASS_ID() { return 100788296; }
		        public string CLASS_NAME() { return "Script_GetAttacksIntentionsAvoidPos"; }
        public void reset()
        {
            base.reset();
            // Same null guard as pos_var elsewhere: ensures the nested name exists, then always
            // resets it so later reads and copies can use it directly.
            if (var == null) var = new ConfVarName(); var.reset();
            // These defaults match the field initializers, 1 and 4, so a reset object equals a
            // freshly built one in both bounds.
            min_step = 1;
            max_step = 4;
        }
		public override void copy(IMetaStruct other) { copyFrom((Script_GetAttacksIntentionsAvoidPos)other); }
        public void copyFrom(Script_GetAttacksIntentionsAvoidPos other)
        {
            reset();
		 base.copyFrom(other);
 // Copies into the existing ConfVarName rather than taking other's reference.
 var.copyFrom(other.var);
 min_step = other.min_step;
 max_step = other.max_step;
        }
        public override IMetaStruct clone()
        {
            var res = new Script_GetAttacksIntentionsAvoidPos();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            // The nested name is written first among the own fields, ahead of both floats.
            if ((res = var.write(writer)) != MetaIoError.NoError)
                return res;
            if ((res = writer.WriteFloat((float)min_step)) != MetaIoError.NoError)
                return res;
            if ((res = writer.WriteFloat((float)max_step)) != MetaIoError.NoError)
                return res;
            return res;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            reset();
            MetaIoError read_res;
            if ((read_res = base.readFields(reader)) != MetaIoError.NoError)
                 return read_res;
            // A failed var read is logged and returned before either bound is touched, so both
            // bounds keep their reset values of 1 and 4.
            if ((res = var.read(reader)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_GetAttacksIntentionsAvoidPos.var', " + res);
                return res;
            }
             float min_step_val = 0;
            if ((res = reader.ReadFloat(ref min_step_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_GetAttacksIntentionsAvoidPos.min_step', " + res);
                return res;
            }
            min_step = (ObscuredFloat)min_step_val;
             // If this read fails, min_step keeps the value just read while max_step stays at 4
             // from reset; for example, a stream holding only 2.0 leaves min_step 2 and max_step
             // 4.
             float max_step_val = 0;
            if ((res = reader.ReadFloat(ref max_step_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_GetAttacksIntentionsAvoidPos.max_step', " + res);
                return res;
            }
            max_step = (ObscuredFloat)max_step_val;
            return res;
        }
        /// <summary>
        /// Three own fields: var, min_step and max_step.
        /// </summary>
        public override int getFieldsCount() { return 3; }
		

    }

    /// <summary>
    /// Like the circle record, but with angle where pos_var was. All four fields are scalars, so
    /// copyFrom needs no nested copy.
    /// </summary>
    public class Script_AddAttackIntentionSector : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Until reset runs, this holds default(EnumParty); reset sets QUERY_SELF.
        /// </summary>
        public EnumParty party; /* default: QUERY_SELF */
	public ObscuredFloat radius = 0; /* default: 0 */
	public ObscuredFloat angle = 0; /* default: 0 */
	public ObscuredFloat ttl = 0; /* default: 0 */
	public Script_AddAttackIntentionSector() { }
		
        // MetaStruct
		        public static uint STATIC_CLASS_ID = 103619552;
		        public uint CLASS_ID() { return 103619552; }
		        public string CLASS_NAME() { return "Script_AddAttackIntentionSector"; }
        public void reset()
        {
            base.reset();
            // Resets every own field, so a reused object starts from the same state as after
            // construction plus reset.
            party = EnumParty.QUERY_SELF;
            radius = 0;
            angle = 0;
            ttl = 0;
        }
		public override void copy(IMetaStruct other) { copyFrom((Script_AddAttackIntentionSector)other); }
        public void copyFrom(Script_AddAttackIntentionSector other)
        {
            reset();
		 base.copyFrom(other);
 party = other.party;
 radius = other.radius;
 angle = other.angle;
 ttl = other.ttl;
        }
        public override IMetaStruct clone()
        {
            var res = new Script_AddAttackIntentionSector();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            // Written as an int. The reader casts it back without checking that it names a defined
            // member.
            if ((res = writer.WriteI32((int)party)) != MetaIoError.NoError)
                return res;
            if ((res = writer.WriteFloat((float)radius)) != MetaIoError.NoError)
                return res;
            // angle sits between radius and ttl on the stream; readFields reads it in the same
            // position.
            if ((res = writer.WriteFloat((float)angle)) != MetaIoError.NoError)
                return res;
            if ((res = writer.WriteFloat((float)ttl)) != MetaIoError.NoError)
                return res;
            return res;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            reset();
            MetaIoError read_res;
            if ((read_res = base.readFields(reader)) != MetaIoError.NoError)
                 return read_res;
             // A local int is needed because ReadI32 takes a ref int. The cast afterwards accepts
             // any value read.
             int party_val = 0;
            if ((res = reader.ReadI32(ref party_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddAttackIntentionSector.party', " + res);
                return res;
            }
            party = (EnumParty) party_val;
             float radius_val = 0;
            if ((res = reader.ReadFloat(ref radius_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddAttackIntentionSector.radius', " + res);
                return res;
            }
            radius = (ObscuredFloat)radius_val;
             // On failure, angle and ttl both keep their reset default of 0, while party and
             // radius hold the values already read.
             float angle_val = 0;
            if ((res = reader.ReadFloat(ref angle_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddAttackIntentionSector.angle', " + res);
                return res;
            }
            angle = (ObscuredFloat)angle_val;
             float ttl_val = 0;
            if ((res = reader.ReadFloat(ref ttl_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddAttackIntentionSector.ttl', " + res);
                return res;
            }
            ttl = (ObscuredFloat)ttl_val;
            return res;
        }
        /// <summary>
        /// Four own fields: party, radius, angle and ttl.
        /// </summary>
        public override int getFieldsCount() { return 4; }
		

    }

    /// <summary>
    /// Holds a single byte named value, so it ranges from 0 to 255 and is written with WriteU8
    /// after the base fields.
    /// </summary>
    public class Script_SetLighting : ScriptBase, IMetaStruct
    {
        public byte value; /* default: 0 */
	public Script_SetLighting() { }
		
        // MetaStruct
		        public static uint STATIC_CLASS_ID = 118151301;
		        public uint CLASS_ID() { return 118151301; }
		        public string CLASS_NAME() { return "Script_SetLighting"; }
        public void reset()
        {
            base.reset();
            value = 0;
        }
		public override void copy(IMetaStruct other) { copyFrom((Script_SetLighting)other); }
        public void copyFrom(Script_SetLighting other)
        {
            reset();
		 base.copyFrom(other);
 value = other.value;
        }
        public override IMetaStruct clone()
        {
            var res = new Script_SetLighting();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            // Written unsigned, so values 128 to 255 keep their magnitude on the stream.
            if ((res = writer.WriteU8(value)) != MetaIoError.NoError)
                return res;
            return res;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            reset();
            MetaIoError read_res;
            if ((read_res = base.readFields(reader)) != MetaIoError.NoError)
                 return read_res;
            // The stream type matches the field type, so ReadU8 fills the field directly by ref
            // with no conversion step.
            if ((res = reader.ReadU8(ref value)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_SetLighting.value', " + res);
                return res;
            }
            return res;
        }
        /// <summary>
        /// One own field: value.
        /// </summary>
        public override int getFieldsCount() { return 1; }
		

    }

    /// <summary>
    /// Pairs an unsigned 32-bit stamp with a one-byte field named universal; both are streamed
    /// unsigned, stamp first.
    /// </summary>
    public class Script_DateReached : ScriptBase, IMetaStruct
    {
        public uint stamp; /* default: 0 */
	public byte universal; /* default: 0 */
	public Script_DateReached() { }
		
        // MetaStruct
		        public static uint STATIC_CLASS_ID = 56127352;
		        public uint CLASS_ID() { return 56127352; }
		        public string CLASS_NAME() { return "Script_DateReached"; }
        public void reset()
        {
            base.reset();
            stamp = 0;
            universal = 0;
        }
		public override void copy(IMetaStruct other) { copyFrom((Script_DateReached)other); }
        public void copyFrom(Script_DateReached other)
        {
            reset();
		 base.copyFrom(other);
 stamp = other.stamp;
 universal = other.universal;
        }
        public override IMetaStruct clone()
        {
            var res = new Script_DateReached();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            // stamp goes out before universal. readFields consumes them in that order, so swapping
            // only one side would pair each value with the wrong field.
            if ((res = writer.WriteU32(stamp)) != MetaIoError.NoError)
                return res;
            if ((res = writer.WriteU8(universal)) != MetaIoError.NoError)
                return res;
            return res;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            reset();
            MetaIoError read_res;
            if ((read_res = base.readFields(reader)) != MetaIoError.NoError)
                 return read_res;
            // Both fields are read by ref straight into the object. If stamp fails, universal is
            // not read and stays 0 from reset.
            if ((res = reader.ReadU32(ref stamp)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_DateReached.stamp', " + res);
                return res;
            }
            if ((res = reader.ReadU8(ref universal)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_DateReached.universal', " + res);
                return res;
            }
            return res;
        }
        /// <summary>
        /// Two own fields: stamp and universal.
        /// </summary>
        public override int getFieldsCount() { return 2; }
		

    }

    /// <summary>
    /// Holds a list of ConfPromoEvent records, streamed as one nested array whose elements each go
    /// through MetaHelper's generic writer and reader.
    /// </summary>
    public class Script_AddPromoEvent : ScriptBase, IMetaStruct
    {
        public List<ConfPromoEvent> events = new List<ConfPromoEvent>(); /* default:  */
	public Script_AddPromoEvent() { }
		
        // MetaStruct
		        public static uint STATIC_CLASS_ID = 199817663;
		        public uint CLASS_ID() { return 199817663; }
		        public string CLASS_NAME() { return "Script_AddPromoEvent"; }
        public void reset()
        {
            base.reset();
            // Creates the list if null, then empties it, so copyFrom and readFields append to an
            // empty list after this call.
            if (events == null) events = new List<ConfPromoEvent>(); events.Clear();
        }
		public override void copy(IMetaStruct other) { copyFrom((Script_AddPromoEvent)other); }
        public void copyFrom(Script_AddPromoEvent other)
        {
            reset();
		 base.copyFrom(other);
 // Clones each element instead of sharing references, so later edits to one object's events do not
 // reach the other. A null source list copies as empty, and a source with 2 events yields 2 new
 // ConfPromoEvent objects.
 for (int events_idx = 0; other.events != null && events_idx < other.events.Count; ++events_idx)
            {
                var events_var = (ConfPromoEvent)other.events[events_idx].clone();
                events.Add(events_var);
            }
        }
        public override IMetaStruct clone()
        {
            var res = new Script_AddPromoEvent();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            // A null list is written as a nested array of size 0, the same shape as an empty list,
            // so the reader cannot tell the two apart.
            if ((res = writer.BeginArray(events != null ? events.Count : 0)) != MetaIoError.NoError)
                return res;
            // Each element goes through MetaHelper.writeGeneric, which readGeneric mirrors on the
            // read side. The first element that fails ends the write with that error.
            for (int i = 0; events != null && i < events.Count; ++i)
                if ((res = MetaHelper.writeGeneric(writer, events[i])) != MetaIoError.NoError)
                    return res;
            // Closes the nested events array. The outer record array is closed afterwards by
            // write.
            if ((res = writer.EndArray()) != MetaIoError.NoError)
                return res;
            return res;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            reset();
            MetaIoError read_res;
            if ((read_res = base.readFields(reader)) != MetaIoError.NoError)
                 return read_res;
            // The list is its own array nested inside the record. Its BeginArray and EndArray
            // failures are logged with a suffix naming which call failed.
            if ((res = reader.BeginArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddPromoEvent.events.BeginArray', " + res);
                return res;
            }
             int events_Count = 0;
            // The element count comes from the reader after BeginArray. A failure here is returned
            // without a log entry.
            if ((res = reader.GetArraySize(ref events_Count)) != MetaIoError.NoError)
                return res;
            // Grows capacity once, up front. For example, 50 incoming events against a capacity of
            // 4 raise it to 50, so the adds below do not reallocate.
            if (events.Capacity < events_Count)
                events.Capacity = events_Count;
            // Counts down from the array size and reads one element per pass. A size of 3 makes
            // three readGeneric calls and appends three events in stream order.
            while (events_Count > 0)
            {
                --events_Count;
                var events_var = new ConfPromoEvent();
                // The freshly constructed object is discarded and replaced by readGeneric's
                // result, which is cast to ConfPromoEvent; an element of another reference type
                // throws InvalidCastException. Elements read before a failing one stay in the
                // list.
                if ((events_var = (ConfPromoEvent)MetaHelper.readGeneric(reader, ref res)) == null || res != MetaIoError.NoError)
                    return res;
                events.Add(events_var);
            }
            if ((res = reader.EndArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_AddPromoEvent.events.EndArray', " + res);
                return res;
            }
            return res;
        }
        /// <summary>
        /// The events list counts as one field regardless of how many elements it holds.
        /// </summary>
        public override int getFieldsCount() { return 1; }
		

    }

    /// <summary>
    /// Holds one int, tag, written with WriteI32 after the base fields.
    /// </summary>
    public class Script_RemovePromoEvent : ScriptBase, IMetaStruct
    {
        public int tag; /* default: 0 */
	public Script_RemovePromoEvent() { }
		
        // MetaStruct
		        public static uint STATIC_CLASS_ID = 23769140;
		        public uint CLASS_ID() { return 23769140; }
		        public string CLASS_NAME() { return "Script_RemovePromoEvent"; }
        public void reset()
        {
            base.reset();
            tag = 0;
        }
		public override void copy(IMetaStruct other) { copyFrom((Script_RemovePromoEvent)other); }
        public void copyFrom(Script_RemovePromoEvent other)
        {
            reset();
		 base.copyFrom(other);
 // A plain value copy; there is nothing nested to clone.
 tag = other.tag;
        }
        public override IMetaStruct clone()
        {
            var res = new Script_RemovePromoEvent();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            if ((res = writer.WriteI32(tag)) != MetaIoError.NoError)
                return res;
            return res;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            reset();
            MetaIoError read_res;
            if ((read_res = base.readFields(reader)) != MetaIoError.NoError)
                 return read_res;
            // Reads straight into the field by ref, because the stream type and the field type are
            // both int.
            if ((res = reader.ReadI32(ref tag)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_RemovePromoEvent.tag', " + res);
                return res;
            }
            return res;
        }
        /// <summary>
        /// One own field: tag.
        /// </summary>
        public override int getFieldsCount() { return 1; }
		

    }

    /// <summary>
    /// Pairs an EnumLimit, streamed as an int, with an unsigned 32-bit arg.
    /// </summary>
    public class Script_LimitIsReached : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Until reset runs, this holds default(EnumLimit); reset sets EnumLimit.dummy.
        /// </summary>
        public EnumLimit limit; /* default: dummy */
	public uint arg; /* default: 0 */
	public Script_LimitIsReached() { }
		
        // MetaStruct
		        public static uint STATIC_CLASS_ID = 114520378;
		        public uint CLASS_ID() { return 114520378; }
		        public string CLASS_NAME() { return "Script_LimitIsReached"; }
        public void reset()
        {
            base.reset();
            limit = EnumLimit.dummy;
            arg = 0;
        }
		public override void copy(IMetaStruct other) { copyFrom((Script_LimitIsReached)other); }
        public void copyFrom(Script_LimitIsReached other)
        {
            reset();
		 base.copyFrom(other);
 limit = other.limit;
 arg = other.arg;
        }
        public override IMetaStruct clone()
        {
            var res = new Script_LimitIsReached();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NoError)
                return res;
            res = writeFields(writer);
            if (res != MetaIoError.NoError)
                return res;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError res = MetaIoError.NoError;
            if ((res = base.writeFields(writer)) != MetaIoError.NoError)
                return res;
            // The enum's numeric value is written, so renumbering EnumLimit members would change
            // the meaning of records already written.
            if ((res = writer.WriteI32((int)limit)) != MetaIoError.NoError)
                return res;
            // arg goes out unsigned after limit; readFields reads it back by ref in the same
            // position.
            if ((res = writer.WriteU32(arg)) != MetaIoError.NoError)
                return res;
            return res;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            res = reader.BeginArray();
            if (res != MetaIoError.NoError)
                return res == MetaIoError.NullValue ? MetaIoError.UnexpectedNullValue : res;
            res = readFields(reader);
            if (res != MetaIoError.NoError)
                return res;
            res = reader.EndArray();
            if (res != MetaIoError.NoError)
                return res;
            return res;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError res = MetaIoError.NoError;
            reset();
            MetaIoError read_res;
            if ((read_res = base.readFields(reader)) != MetaIoError.NoError)
                 return read_res;
             // A local int carries the value, which is then cast with no range check, so an
             // undefined number is stored as is.
             int limit_val = 0;
            if ((res = reader.ReadI32(ref limit_val)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_LimitIsReached.limit', " + res);
                return res;
            }
            limit = (EnumLimit) limit_val;
            // If the limit read failed, this line is never reached and arg stays 0 from reset.
            if ((res = reader.ReadU32(ref arg)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_LimitIsReached.arg', " + res);
                return res;
            }
            return res;
        }
        /// <summary>
        /// Two own fields: limit and arg.
        /// </summary>
        public override int getFieldsCount() { return 2; }
		

    }

}
