/*
 * Declares a script with no fields of its own; its serialized array holds only what
 * ScriptBase.writeFields puts there. Copying and reading reset this object and then defer to
 * ScriptBase.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_IsStuck : ScriptBase, IMetaStruct
    {
        #region class_factory

        /// <summary>
        /// CLASS_ID() repeats this number as a literal, so the two are kept equal only by editing
        /// both.
        /// </summary>
        public static uint STATIC_CLASS_ID = 205621238u;

        public uint CLASS_ID() { return 205621238u; }
        public string CLASS_NAME() { return "Script_IsStuck"; }

        #endregion

        public Script_IsStuck()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException when other is an IMetaStruct of a different type.
            copyFrom((Script_IsStuck) other);
        }

        public void copyFrom(Script_IsStuck other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            var result = new Script_IsStuck();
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
            // The conversion means read never hands LastEntry back to its caller; it arrives as
            // IllegalFormat.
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
            // Zero because the class declares no fields; the count passed to BeginArray in write
            // does not include the ScriptBase fields written through base.writeFields.
            return 0;
        }

        #endregion
    }
}
