/*
 * Stores an unsigned tag and an EnumScriptState after the ScriptBase fields and serializes them in
 * one array, the tag as U32 and the state as its underlying int via I32. reset zeroes the tag and
 * sets the state to NONE, and readFields restores both in write order, converting the int back to
 * the enum.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_UnitSetState : ScriptBase, IMetaStruct
    {
        public uint tag;
        /// <summary>
        /// Stored by its numeric value rather than by name, so renumbering enum members changes
        /// what already written data means.
        /// </summary>
        public EnumScriptState state;

        #region class_factory

        public static uint STATIC_CLASS_ID = 95267742u;

        public uint CLASS_ID() { return 95267742u; }
        public string CLASS_NAME() { return "Script_UnitSetState"; }

        #endregion

        public Script_UnitSetState()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();

            tag = 0;
            state = EnumScriptState.NONE;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_UnitSetState) other);
        }

        public void copyFrom(Script_UnitSetState other)
        {
            reset();
            base.copyFrom(other);

            // Both values are copied after the base copy, replacing the 0 and NONE set by reset.
            tag = other.tag;
            state = other.state;
        }

        public override IMetaStruct clone()
        {
            var result = new Script_UnitSetState();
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

            {
                if ((error = writer.WriteU32(tag)) != MetaIoError.None)
                    return error;
                // The cast writes the enum's numeric value; readFields reverses it with a cast
                // from int.
                if ((error = writer.WriteI32((int) state)) != MetaIoError.None)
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
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;

            // Reads straight into the field by ref; if this fails, state keeps NONE from reset and
            // the error is logged and returned.
            if ((error = reader.ReadU32(ref tag)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UnitSetState.tag', " + error);
                return error;
            }

            // The state goes through an int local because ReadI32 takes ref int; the cast below
            // accepts any integer, so a value with no named member, such as 99, is stored
            // unchanged.
            int intValue = 0;
            if ((error = reader.ReadI32(ref intValue)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UnitSetState.state', " + error);
                return error;
            }

            state = (EnumScriptState) intValue;

            return error;
        }

        public override int getFieldsCount()
        {
            // Counts tag and state; ScriptBase fields are not included.
            return 2;
        }

        #endregion
    }
}
