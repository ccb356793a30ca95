/*
 * Holds a script record made of the ScriptBase fields plus one unsigned integer, wait. The record
 * supports reset, copy, clone and serialization inside one array. copyFrom and readFields start
 * from reset, so any value that is not copied or read in ends up at its default. Note that the
 * default for wait is 1, not 0. The base fields always come before wait, both when writing and
 * when reading.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_CancelAnim : ScriptBase, IMetaStruct
    {
        public Script_CancelAnim()
        {
        }

        /// <summary>
        /// The default is 1 in both the initializer and reset. As a result, a new, reset, or partly
        /// read object reports wait = 1 rather than 0.
        /// </summary>
        public uint wait = 1;

        /// <summary>
        /// This static can be reassigned, but CLASS_ID does not read it and keeps returning its
        /// literal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 164120085;
        public UInt32 CLASS_ID()
        {
            return 164120085;
        }

        public string CLASS_NAME()
        {
            return "Script_CancelAnim";
        }

        public new void reset()
        {
            base.reset();

            // This restores 1, not 0. If base.readFields fails, wait is left at 1.
            wait = 1;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_CancelAnim)other);
        }

        /// <summary>
        /// reset runs before the base copy, so the result depends only on other.
        /// </summary>
        public void copyFrom(Script_CancelAnim other)
        {
            reset();

            base.copyFrom(other);

            wait = other.wait;
        }

        public override IMetaStruct clone()
        {
            Script_CancelAnim clone = new Script_CancelAnim();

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

            // wait is stored as an unsigned 32-bit value. readFields must therefore use ReadU32 to
            // match it, for example so that 4000000000 round-trips unchanged.
            if ((error = writer.WriteU32(wait)) != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            error = reader.BeginArray();
            if (error != MetaIoError.Success)
            {
                // A missing entry is reported as EndOfArray; any other error from BeginArray is
                // returned as it is.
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

            reset();

            if ((error = base.readFields(reader)) != MetaIoError.Success)
                return error;

            // A failed read is logged with the field name, and the error code is returned. wait
            // keeps the reset value unless ReadU32 altered it through ref.
            if ((error = reader.ReadU32(ref wait)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_CancelAnim.wait', " + error);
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
