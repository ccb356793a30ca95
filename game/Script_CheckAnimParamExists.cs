/*
 * Holds a script record made of the ScriptBase fields plus a single string, name, and moves it
 * between objects and a serialized array. clone creates a new object and fills it through copy and
 * copyFrom, which reset the object before copying the base fields and name. write frames base
 * fields and name inside one array. read opens that array and uses readFields, which resets, reads
 * the base fields, then reads name, and stops at the first error after logging it.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_CheckAnimParamExists : ScriptBase, IMetaStruct
    {
        public Script_CheckAnimParamExists()
        {
        }

        public string name = string.Empty;

        /// <summary>
        /// CLASS_ID returns the literal itself, not this static, so changing the static at run time
        /// does not affect CLASS_ID.
        /// </summary>
        public static uint STATIC_CLASS_ID = 261185434;
        public UInt32 CLASS_ID()
        {
            return 261185434;
        }

        public string CLASS_NAME()
        {
            return "Script_CheckAnimParamExists";
        }

        /// <summary>
        /// This hides ScriptBase.reset instead of overriding it, so it runs only when called on
        /// this type, as copyFrom and readFields do.
        /// </summary>
        public new void reset()
        {
            base.reset();

            name = string.Empty;
        }

        public override void copy(IMetaStruct other)
        {
            // Any other IMetaStruct type fails the cast with InvalidCastException.
            copyFrom((Script_CheckAnimParamExists)other);
        }

        public void copyFrom(Script_CheckAnimParamExists other)
        {
            reset();

            base.copyFrom(other);

            // Only the string reference is copied, which is enough because strings are immutable.
            name = other.name;
        }

        public override IMetaStruct clone()
        {
            Script_CheckAnimParamExists clone = new Script_CheckAnimParamExists();

            clone.copy(this);

            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The array count comes from getFieldsCount, which counts name alone even though base
            // fields are written first.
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
                // A missing entry turns into EndOfArray; any other failure is returned as is.
                return error == MetaIoError.NotAnEntry ? MetaIoError.EndOfArray : error;
            }

            // When readFields fails, EndArray is skipped and its error goes straight back to the
            // caller.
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

            // Resetting first means name is string.Empty if the read stops before it.
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.Success)
                return error;

            // name is read last, after the base fields, mirroring the order in writeFields.
            if ((error = reader.ReadString(ref name)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_CheckAnimParamExists.name', " + error);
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
