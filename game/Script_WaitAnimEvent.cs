/*
 * Holds a script record made of the ScriptBase fields plus one string, name, and supports reset,
 * copy, clone and serialization inside one array. copyFrom resets this object and then copies the
 * base fields and name from the source. write and writeFields emit the base fields first and name
 * last. read and readFields take them back in that same order, after resetting, and log the field
 * name on failure.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_WaitAnimEvent : ScriptBase, IMetaStruct
    {
        public Script_WaitAnimEvent()
        {
        }

        public string name = string.Empty;

        /// <summary>
        /// The static is not read by CLASS_ID, which returns its own literal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 135946388;
        public UInt32 CLASS_ID()
        {
            return 135946388;
        }

        public string CLASS_NAME()
        {
            return "Script_WaitAnimEvent";
        }

        /// <summary>
        /// Declared with new, so it hides ScriptBase.reset and is reached only through this type.
        /// </summary>
        public new void reset()
        {
            base.reset();

            name = string.Empty;
        }

        public override void copy(IMetaStruct other)
        {
            // Passing any other IMetaStruct type throws InvalidCastException at this cast.
            copyFrom((Script_WaitAnimEvent)other);
        }

        public void copyFrom(Script_WaitAnimEvent other)
        {
            reset();

            base.copyFrom(other);

            // The string reference is shared with other, which is enough because strings are
            // immutable.
            name = other.name;
        }

        public override IMetaStruct clone()
        {
            Script_WaitAnimEvent clone = new Script_WaitAnimEvent();

            clone.copy(this);

            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount reports only name; the base fields written by base.writeFields are
            // not part of that count.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Success)
                return error;
            error = writeFields(writer);
            if (error != MetaIoError.Success)
                return error;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Success;
            if ((error = base.writeFields(writer)) != MetaIoError.Success)
                return error;

            if ((error = writer.WriteString(name)) != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            error = reader.BeginArray();
            if (error != MetaIoError.Success)
            {
                // A missing entry becomes EndOfArray; other errors are returned unchanged.
                return error == MetaIoError.NotAnEntry ? MetaIoError.EndOfArray : error;
            }

            // A failure in readFields returns at once, without calling EndArray.
            error = readFields(reader);
            if (error != MetaIoError.Success)
                return error;

            error = reader.EndArray();
            if (error != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            // Resetting first leaves name as string.Empty if the base fields fail to read.
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.Success)
                return error;

            // name comes after the base fields, mirroring writeFields.
            if ((error = reader.ReadString(ref name)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_WaitAnimEvent.name', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount()
        {
            return 1;
        }
    }
}
