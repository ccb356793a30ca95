/*
 * Defines a field-less script type whose copy, clone and serialization are carried by ScriptBase.
 * Its array carries only the base fields, and reading resets the object before delegating.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_PlayerClearMeAsTarget : ScriptBase, IMetaStruct
    {
        #region class_factory

        /// <summary>
        /// Kept equal to the literal in CLASS_ID() by hand; neither reads the other.
        /// </summary>
        public static uint STATIC_CLASS_ID = 250958053u;

        public uint CLASS_ID() { return 250958053u; }
        public string CLASS_NAME() { return "Script_PlayerClearMeAsTarget"; }

        #endregion

        public Script_PlayerClearMeAsTarget()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // An argument of another IMetaStruct type makes this cast throw InvalidCastException.
            copyFrom((Script_PlayerClearMeAsTarget) other);
        }

        public void copyFrom(Script_PlayerClearMeAsTarget other)
        {
            // reset runs before base.copyFrom, so the base copy starts from reset values.
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            var result = new Script_PlayerClearMeAsTarget();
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
            // Resetting first means any base field that a failed base.readFields has not reached
            // holds its reset value rather than a leftover from an earlier read.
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
}
