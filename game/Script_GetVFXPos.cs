/*
 * Holds a script step's settings and moves them between memory and a data stream. The settings are
 * a uint tag, a child string and a ConfVarName var. The base ScriptBase fields come first, then
 * tag, child and var. readFields and writeFields keep that order, and reset and copyFrom run
 * before any field is filled.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_GetVFXPos: ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 7859838;

        public uint CLASS_ID()
        {
             return 7859838;
        }

        public string CLASS_NAME()
        {
             return "Script_GetVFXPos";
        }

        public void reset()
        {
            base.reset();
            tag = 0;
            child = string.Empty;
            // @var is a public field and may have been set to null. reset recreates it in that
            // case, so copyFrom and readFields can always call into it afterward.
            if (@var == null)
                @var = new ConfVarName();
            @var.reset();
        }

        public override void copy(IMetaStruct other)
        {
           copyFrom((Script_GetVFXPos)other);
        }

        public void copyFrom(Script_GetVFXPos other)
        {
            // reset guarantees @var is non-null before @var.copyFrom below runs.
            reset();
            base.copyFrom(other);
            tag = other.tag;
            // Strings are immutable, so sharing the reference is as good as a full copy.
            child = other.child;
            @var.copyFrom(other.@var);
        }

        public override IMetaStruct clone()
        {
           var other = new Script_GetVFXPos();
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
            // Order after the base fields: tag as U32, child as a string, then var's own encoding.
            // It must match readFields.
            if ((rc = writer.WriteU32(tag)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteString(child)) != MetaIoError.None)
                return rc;
            if ((rc = @var.write(writer)) != MetaIoError.None)
                return rc;
            return rc;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.None;

            rc = reader.BeginArray();
            // An ArraySizeMismatch from BeginArray is returned as ArraySizeMismatchExpected; other
            // codes pass through.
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
            // Resetting first means a failed read leaves the unread fields at defaults, with tag
            // 0, child empty and var reset.
            reset();
            if ((rc = base.readFields(reader)) != MetaIoError.None)
                return rc;
            if ((rc = reader.ReadU32(ref tag)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_GetVFXPos.tag', " + rc);
                return rc;
            }
            // child is read directly through ref because its type is already string. Each failure
            // is logged with the field name before returning.
            if ((rc = reader.ReadString(ref child)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_GetVFXPos.child', " + rc);
                return rc;
            }
            if ((rc = @var.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_GetVFXPos.var', " + rc);
                return rc;
            }
            return rc;
        }

        /// <summary>
        /// Counts tag, child and var, this class's own fields.
        /// </summary>
        public override int getFieldsCount() { return 3; }

        public uint tag = 0;
        public string child = string.Empty;
        public ConfVarName @var = new ConfVarName();
    }
}
