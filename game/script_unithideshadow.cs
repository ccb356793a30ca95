/*
 * Declares a script type with no fields beyond ScriptBase; it differs from its siblings only in
 * its class id and name. write puts the base fields in an array with a count of 0, and copy and
 * read reset the object and then defer to ScriptBase.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_UnitHideShadow : ScriptBase, IMetaStruct
    {
        #region class_factory

        /// <summary>
        /// Duplicated as a literal in CLASS_ID(), so the two stay equal only while both are edited.
        /// </summary>
        public static uint STATIC_CLASS_ID = 215309180u;

        public uint CLASS_ID() { return 215309180u; }
        public string CLASS_NAME() { return "Script_UnitHideShadow"; }

        #endregion

        public Script_UnitHideShadow()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException when other has a different type.
            copyFrom((Script_UnitHideShadow) other);
        }

        public void copyFrom(Script_UnitHideShadow other)
        {
            // Reset happens before the ScriptBase copy, so that copy starts from reset values.
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            var result = new Script_UnitHideShadow();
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
            // LastEntry becomes IllegalFormat here, so read never returns LastEntry; other errors
            // are returned unchanged.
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
            // Fields of ScriptBase that a failed base.readFields has not reached keep their reset
            // values.
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;

            return error;
        }

        public override int getFieldsCount()
        {
            // Zero because nothing is declared here; ScriptBase fields are outside this count.
            return 0;
        }

        #endregion
    }
}
