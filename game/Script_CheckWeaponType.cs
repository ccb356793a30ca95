/*
 * Holds a script record made of the ScriptBase fields plus a ConfTarget target and an
 * EnumWeaponType type, and serializes them as one array. The target is handled in place: reset,
 * copyFrom, write and read all call methods on the existing target field and never replace it.
 * type goes to the stream as an Int32, is read back through a temporary, and is cast without any
 * range check. copyFrom and readFields both start from reset, so anything that is not copied or
 * read keeps the reset defaults.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_CheckWeaponType : ScriptBase, IMetaStruct
    {
        public Script_CheckWeaponType()
        {
        }

        /// <summary>
        /// The initializer is default(ConfTarget). reset, copyFrom and read then all work on this
        /// same field through its own methods.
        /// </summary>
        public ConfTarget target = default(ConfTarget);
        /// <summary>
        /// This field has no initializer, so a new object holds the enum's zero value until reset
        /// sets it to NONE.
        /// </summary>
        public EnumWeaponType type;

        public static uint STATIC_CLASS_ID = 109140925;
        public UInt32 CLASS_ID()
        {
            return 109140925;
        }

        public string CLASS_NAME()
        {
            return "Script_CheckWeaponType";
        }

        public new void reset()
        {
            base.reset();

            // Both target and type are reset in place: target through ConfTarget.reset and type by
            // setting NONE.
            target.reset();
            type = EnumWeaponType.NONE;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_CheckWeaponType)other);
        }

        public void copyFrom(Script_CheckWeaponType other)
        {
            reset();

            base.copyFrom(other);

            // The value is copied through target.copyFrom instead of assigning other.target.
            target.copyFrom(other.target);
            type = other.type;
        }

        public override IMetaStruct clone()
        {
            Script_CheckWeaponType clone = new Script_CheckWeaponType();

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

            // target writes itself before type. A failure there stops the write, and type is never
            // emitted.
            if ((error = target.write(writer)) != MetaIoError.Success)
                return error;

            if ((error = writer.WriteI32((Int32)type)) != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            error = reader.BeginArray();
            if (error != MetaIoError.Success)
            {
                // NotAnEntry from BeginArray is reported as EndOfArray; other errors are returned
                // unchanged.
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

            // target must be read first, mirroring writeFields. Its failure is logged with the
            // field name and the error is returned.
            if ((error = target.read(reader)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_CheckWeaponType.target', " + error);
                return error;
            }

            // The integer goes through a temporary and is cast without validation, so a stored 99
            // becomes (EnumWeaponType)99 whether or not a member has that value.
            Int32 typeTmp = 0;
            if ((error = reader.ReadI32(ref typeTmp)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_CheckWeaponType.type', " + error);
                return error;
            }
            type = (EnumWeaponType)typeTmp;

            return error;
        }

        /// <summary>
        /// Two values follow the base fields: target and type.
        /// </summary>
        public override int getFieldsCount()
        {
            return 2;
        }
    }
}
