/*
 * Declares three field-less script types, Script_CheckUnitInterrupt, Script_UnitInterrupt and
 * Script_UnitWasInterrupted, each with its own class id and name. All three serialize as an array
 * announced with a count of 0 around the ScriptBase fields. Their copy, clone and read paths reset
 * the object and then delegate to ScriptBase, and they differ only in the id and name they report.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_CheckUnitInterrupt : ScriptBase, IMetaStruct
    {
        #region class_factory

        /// <summary>
        /// CLASS_ID() returns its own copy of this number, so both are edited together to stay
        /// equal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 82872719u;

        public uint CLASS_ID() { return 82872719u; }
        public string CLASS_NAME() { return "Script_CheckUnitInterrupt"; }

        #endregion

        public Script_CheckUnitInterrupt()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException if other is not a Script_CheckUnitInterrupt.
            copyFrom((Script_CheckUnitInterrupt) other);
        }

        public void copyFrom(Script_CheckUnitInterrupt other)
        {
            // Reset precedes the base copy, so the base copy starts from reset values.
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            var result = new Script_CheckUnitInterrupt();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None)
                return error;
            error = writeFields(writer);
            if (error != MetaIoError.None)
                return error;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var error = MetaIoError.None;

            {
                if ((error = base.writeFields(writer)) != MetaIoError.None)
                    return error;
            }

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            error = reader.BeginArray();
            // LastEntry is returned as IllegalFormat; any other BeginArray error passes through as
            // is.
            if (error != MetaIoError.None)
                return error == MetaIoError.LastEntry ? MetaIoError.IllegalFormat : error;
            error = readFields(reader);
            if (error != MetaIoError.None)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.None)
                return error;
            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            // The reset keeps values from an earlier read from surviving a failed base.readFields.
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;

            return error;
        }

        public override int getFieldsCount()
        {
            // Zero own fields; ScriptBase fields go into the array but are not counted here.
            return 0;
        }

        #endregion
    }

    /// <summary>
    /// Same shape as Script_CheckUnitInterrupt above, separated only by its class id and name.
    /// </summary>
    public class Script_UnitInterrupt : ScriptBase, IMetaStruct
    {
        #region class_factory

        /// <summary>
        /// Mirrored by the literal in CLASS_ID(); the two agree only while both are edited
        /// together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 257226939u;

        public uint CLASS_ID() { return 257226939u; }
        public string CLASS_NAME() { return "Script_UnitInterrupt"; }

        #endregion

        public Script_UnitInterrupt()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException when other is any other IMetaStruct type.
            copyFrom((Script_UnitInterrupt) other);
        }

        public void copyFrom(Script_UnitInterrupt other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            // clone runs the virtual copy on a fresh instance, so it takes the
            // reset-then-base-copy path.
            var result = new Script_UnitInterrupt();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None)
                return error;
            error = writeFields(writer);
            if (error != MetaIoError.None)
                return error;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var error = MetaIoError.None;

            {
                if ((error = base.writeFields(writer)) != MetaIoError.None)
                    return error;
            }

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            error = reader.BeginArray();
            // Turns LastEntry into IllegalFormat; other failures are returned unchanged.
            if (error != MetaIoError.None)
                return error == MetaIoError.LastEntry ? MetaIoError.IllegalFormat : error;
            error = readFields(reader);
            if (error != MetaIoError.None)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.None)
                return error;
            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;

            return error;
        }

        public override int getFieldsCount()
        {
            // No fields are declared here, so write announces the array with a count of 0.
            return 0;
        }

        #endregion
    }

    /// <summary>
    /// Same field-less shape as the two classes above, with its own class id and name.
    /// </summary>
    public class Script_UnitWasInterrupted : ScriptBase, IMetaStruct
    {
        #region class_factory

        /// <summary>
        /// CLASS_ID() repeats this number as a literal and does not read this field.
        /// </summary>
        public static uint STATIC_CLASS_ID = 98568533u;

        public uint CLASS_ID() { return 98568533u; }
        public string CLASS_NAME() { return "Script_UnitWasInterrupted"; }

        #endregion

        public Script_UnitWasInterrupted()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException for a source of another type.
            copyFrom((Script_UnitWasInterrupted) other);
        }

        public void copyFrom(Script_UnitWasInterrupted other)
        {
            reset();
            base.copyFrom(other);
        }

        /// <summary>
        /// The new instance is filled through the virtual copy, so reset and base.copyFrom both
        /// run.
        /// </summary>
        public override IMetaStruct clone()
        {
            var result = new Script_UnitWasInterrupted();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None)
                return error;
            error = writeFields(writer);
            if (error != MetaIoError.None)
                return error;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var error = MetaIoError.None;

            {
                if ((error = base.writeFields(writer)) != MetaIoError.None)
                    return error;
            }

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            error = reader.BeginArray();
            // read reports LastEntry from BeginArray as IllegalFormat and passes other errors
            // through.
            if (error != MetaIoError.None)
                return error == MetaIoError.LastEntry ? MetaIoError.IllegalFormat : error;
            error = readFields(reader);
            if (error != MetaIoError.None)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.None)
                return error;
            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            // Resetting first leaves unread base fields at reset values if base.readFields fails.
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;

            return error;
        }

        public override int getFieldsCount()
        {
            // Zero own fields; the array still holds the ScriptBase fields written by
            // base.writeFields.
            return 0;
        }

        #endregion
    }
}
