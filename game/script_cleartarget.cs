/*
 * Holds a ConfTarget on top of the ScriptBase fields and serializes it after them inside one
 * array. reset leaves the target with type SELF, and copyFrom, readFields and writeFields all
 * operate on the single ConfTarget instance created with the object.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_ClearTarget : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Created with the object and never replaced by the code here; reset, copyFrom and
        /// readFields work on this same instance.
        /// </summary>
        public ConfTarget target = new ConfTarget();

        #region class_factory

        public static uint STATIC_CLASS_ID = 247014324u;

        public uint CLASS_ID() { return 247014324u; }
        public string CLASS_NAME() { return "Script_ClearTarget"; }

        #endregion

        public Script_ClearTarget()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();

            target.reset();
            // Overrides whatever type ConfTarget.reset leaves, so SELF is the target type after
            // every reset of this script, including the one at the start of readFields.
            target.type = EnumTargetType.SELF;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ClearTarget) other);
        }

        public void copyFrom(Script_ClearTarget other)
        {
            reset();
            // The order is reset, then the ScriptBase fields, then the target; this.target stays
            // its own object and has other.target's values copied into it.
            base.copyFrom(other);

            target.copyFrom(other.target);
        }

        public override IMetaStruct clone()
        {
            var result = new Script_ClearTarget();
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
                // The target follows the base fields and is written through its own write method;
                // getFieldsCount counts it as one field.
                if ((error = target.write(writer)) != MetaIoError.None)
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

            // target.read is the counterpart of target.write in writeFields; this failure is
            // logged with the field name, while a failure in base.readFields above returns without
            // a log here.
            if ((error = target.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ClearTarget.target', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount()
        {
            return 1;
        }

        #endregion
    }
}
