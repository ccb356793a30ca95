/*
 * Declares a script type with a class id and name of its own and no fields beyond ScriptBase.
 * Serialization wraps the base fields in an array announced with a count of 0, and copy and read
 * reset the object before handing over to ScriptBase.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_UnitGoalPos2NavPath : ScriptBase, IMetaStruct
    {
        #region class_factory

        /// <summary>
        /// The same number is returned as a literal by CLASS_ID(); both are edited together to stay
        /// equal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 147140063u;

        public uint CLASS_ID() { return 147140063u; }
        public string CLASS_NAME() { return "Script_UnitGoalPos2NavPath"; }

        #endregion

        public Script_UnitGoalPos2NavPath()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException when other is some other IMetaStruct type.
            copyFrom((Script_UnitGoalPos2NavPath) other);
        }

        public void copyFrom(Script_UnitGoalPos2NavPath other)
        {
            reset();
            // Runs after reset, so the ScriptBase copy starts from cleared base state.
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            var result = new Script_UnitGoalPos2NavPath();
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
            // A LastEntry result here is returned as IllegalFormat; every other error keeps its
            // value.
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
            // The reset before base.readFields leaves base fields not yet reached at their reset
            // values if that read fails.
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;

            return error;
        }

        public override int getFieldsCount()
        {
            // No fields of its own, so the array count given to BeginArray is 0.
            return 0;
        }

        #endregion
    }
}
