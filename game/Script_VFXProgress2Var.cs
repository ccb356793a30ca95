/*
 * Holds a script step's settings and moves them between memory and a data stream. The settings are
 * a uint tag, a ConfVarName var and an int mode. reset sets tag and mode to 0 and resets var,
 * creating it if it is null. copyFrom and clone build copies on top of reset. The base fields
 * always go first in the stream, then tag, var and mode.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_VFXProgress2Var: ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 49296679;

        public uint CLASS_ID()
        {
             return 49296679;
        }

        public string CLASS_NAME()
        {
             return "Script_VFXProgress2Var";
        }

        public void reset()
        {
            base.reset();
            tag = 0;
            // @var is public and can be set to null. reset recreates it so the later @var.copyFrom
            // and @var.read calls have an object.
            if (@var == null)
                @var = new ConfVarName();
            @var.reset();
            // mode is a plain int, defaulting to 0 like its initializer.
            mode = 0;
        }

        public override void copy(IMetaStruct other)
        {
           copyFrom((Script_VFXProgress2Var)other);
        }

        public void copyFrom(Script_VFXProgress2Var other)
        {
            // reset first ensures @var exists. It is then filled in place, so this instance never
            // takes other's ConfVarName reference.
            reset();
            base.copyFrom(other);
            tag = other.tag;
            @var.copyFrom(other.@var);
            mode = other.mode;
        }

        public override IMetaStruct clone()
        {
           var other = new Script_VFXProgress2Var();
           other.copy(this);
           return other;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var rc = writer.BeginArray(getFieldsCount());
            if(rc != MetaIoError.None) return rc;

            rc = writeFields(writer);
            if(rc != MetaIoError.None) return rc;

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError rc = MetaIoError.None;

            if ((rc = base.writeFields(writer)) != MetaIoError.None)
                return rc;
            // Order after the base fields: tag as U32, var's own encoding, then mode as I32. It
            // must match readFields.
            if ((rc = writer.WriteU32(tag)) != MetaIoError.None)
                return rc;
            if ((rc = @var.write(writer)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteI32(mode)) != MetaIoError.None)
                return rc;
            return rc;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.None;

            rc = reader.BeginArray();
            // ArraySizeMismatch at BeginArray is returned as ArraySizeMismatchExpected; any other
            // error is returned unchanged.
            if(rc != MetaIoError.None) return rc == MetaIoError.ArraySizeMismatch ? MetaIoError.ArraySizeMismatchExpected : rc;

            rc = readFields(reader);
            if(rc != MetaIoError.None) return rc;

            rc = reader.EndArray();
            if(rc != MetaIoError.None) return rc;

            return rc;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.None;
            // Fields are reset before reading. If var fails, mode stays 0 and tag holds the value
            // already read.
            reset();
            if ((rc = base.readFields(reader)) != MetaIoError.None)
                return rc;
            if ((rc = reader.ReadU32(ref tag)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_VFXProgress2Var.tag', " + rc);
                return rc;
            }
            if ((rc = @var.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_VFXProgress2Var.var', " + rc);
                return rc;
            }
            // mode is read straight into the int field. A failure logs the field name and returns
            // the reader's code.
            if ((rc = reader.ReadI32(ref mode)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_VFXProgress2Var.mode', " + rc);
                return rc;
            }
            return rc;
        }

        /// <summary>
        /// Counts tag, var and mode, this class's own fields.
        /// </summary>
        public override int getFieldsCount() { return 3; }

        public uint tag = 0;
        public ConfVarName @var = new ConfVarName();
        public int mode = 0;
    }
}
