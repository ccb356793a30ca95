/*
 * Gives a distinct class id and name to a script that stores nothing beyond ScriptBase. write
 * wraps the base fields in an array announced with a count of 0, and read expects that same shape
 * back.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_UnitFollowNavPath : ScriptBase, IMetaStruct
    {
        #region class_factory

        /// <summary>
        /// CLASS_ID() returns this number as its own literal; changing one without the other makes
        /// them disagree.
        /// </summary>
        public static uint STATIC_CLASS_ID = 198039421u;

        public uint CLASS_ID() { return 198039421u; }
        public string CLASS_NAME() { return "Script_UnitFollowNavPath"; }

        #endregion

        public Script_UnitFollowNavPath()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // A source of any other IMetaStruct type makes the cast throw InvalidCastException.
            copyFrom((Script_UnitFollowNavPath) other);
        }

        public void copyFrom(Script_UnitFollowNavPath other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            // The fresh instance goes through the virtual copy, and so through reset and
            // base.copyFrom, like any other copy.
            var result = new Script_UnitFollowNavPath();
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
            // BeginArray failures end the read at once; LastEntry is rewritten as IllegalFormat
            // and other errors pass through.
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
            // Zero fields are declared here; the base fields written by base.writeFields are not
            // part of this count.
            return 0;
        }

        #endregion
    }
}
