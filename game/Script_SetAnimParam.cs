/*
 * Holds a script record made of the ScriptBase fields plus a parameter name and an ObscuredFloat
 * val, and serializes them as one array after the base fields. copy, copyFrom and clone produce an
 * object whose base fields, name and val match the source, starting from a reset state. readFields
 * resets, reads the base fields, then reads name and val, logging and returning the first failure.
 * val goes to the stream as a plain float.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_SetAnimParam : ScriptBase, IMetaStruct
    {
        public Script_SetAnimParam()
        {
        }

        public string name = string.Empty;
        public ObscuredFloat val = 0f;

        /// <summary>
        /// CLASS_ID returns the literal, not this static, so reassigning the static leaves CLASS_ID
        /// unchanged.
        /// </summary>
        public static uint STATIC_CLASS_ID = 94361350;
        public UInt32 CLASS_ID()
        {
            return 94361350;
        }

        public string CLASS_NAME()
        {
            return "Script_SetAnimParam";
        }

        /// <summary>
        /// This hides ScriptBase.reset, so it runs when called on this type, as copyFrom and
        /// readFields do, but not through a ScriptBase reference.
        /// </summary>
        public new void reset()
        {
            base.reset();

            name = string.Empty;
            val = 0f;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast fails with InvalidCastException when other is another script type.
            copyFrom((Script_SetAnimParam)other);
        }

        public void copyFrom(Script_SetAnimParam other)
        {
            reset();

            base.copyFrom(other);

            name = other.name;
            // val is an ObscuredFloat struct, so assignment copies its value.
            val = other.val;
        }

        public override IMetaStruct clone()
        {
            Script_SetAnimParam clone = new Script_SetAnimParam();

            clone.copy(this);

            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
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

            // WriteFloat receives val converted implicitly to float.
            if ((error = writer.WriteFloat(val)) != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            error = reader.BeginArray();
            if (error != MetaIoError.Success)
            {
                // NotAnEntry from BeginArray is turned into EndOfArray; other codes pass through.
                return error == MetaIoError.NotAnEntry ? MetaIoError.EndOfArray : error;
            }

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

            // After reset, a read that stops early leaves the unread fields empty or zero.
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.Success)
                return error;

            if ((error = reader.ReadString(ref name)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_SetAnimParam.name', " + error);
                return error;
            }

            // val is read through a float temporary because ReadFloat fills a float by ref. The
            // ObscuredFloat is assigned only after a successful read.
            float valTmp = 0;
            if ((error = reader.ReadFloat(ref valTmp)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_SetAnimParam.val', " + error);
                return error;
            }
            val = valTmp;

            return error;
        }

        /// <summary>
        /// Two values follow the base fields: name and val.
        /// </summary>
        public override int getFieldsCount()
        {
            return 2;
        }
    }
}
