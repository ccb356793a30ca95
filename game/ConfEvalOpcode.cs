namespace game
{
    /// <summary>
    /// One opcode of an expression's bytecode with its number and string arguments.
    /// </summary>
    public class ConfEvalOpcode : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 101842966;
        /// <summary>
        /// Stored in the data as a 32-bit signed integer.
        /// </summary>
        public EnumEvalOpcode op;
        public float argf;
        public string arg = string.Empty;

        public uint CLASS_ID() { return 101842966; }
        public string CLASS_NAME() { return "ConfEvalOpcode"; }

        public void reset()
        {
            op = default(EnumEvalOpcode);
            argf = 0f;
            arg = string.Empty;
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfEvalOpcode)other); }

        public void copyFrom(ConfEvalOpcode other)
        {
            reset();
            op = other.op;
            argf = other.argf;
            // arg is shared with the source, which is fine because strings are immutable.
            arg = other.arg;
        }

        public virtual IMetaStruct clone() { var ret = new ConfEvalOpcode(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            // The cast writes the enum's underlying number, so renumbering EnumEvalOpcode members
            // changes what existing data decodes to.
            err = writer.WriteI32((int)op); if (err != MetaIoError.OK) return err;
            err = writer.WriteFloat(argf); if (err != MetaIoError.OK) return err;
            err = writer.WriteString(arg); if (err != MetaIoError.OK) return err;
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // Reset first, so a failure leaves the unread fields at their defaults. op is read
            // next through a temporary int, because ref cannot bind the enum field to ReadI32. Any
            // integer is cast through unchanged, even one that no member names.
            reset();
            { int v = 0; err = reader.ReadI32(ref v); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfEvalOpcode.op', " + err); return err; } op = (EnumEvalOpcode)v; }
            err = reader.ReadFloat(ref argf); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfEvalOpcode.argf', " + err); return err; }
            err = reader.ReadString(ref arg); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfEvalOpcode.arg', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount() { return 3; }
    }
}
