namespace game
{
    /// <summary>
    /// A script variable's name: its kind (0 global name, 1 global per/loc, 2 local per/loc,
    /// 3 entity var), its hash n and its text s.
    /// </summary>
    public class ConfVarName : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 151969548;
        public byte type;
        public uint n;
        public string s = string.Empty;

        public uint CLASS_ID() { return 151969548; }
        public string CLASS_NAME() { return "ConfVarName"; }

        public void reset()
        {
            type = 0;
            n = 0;
            s = string.Empty;
        }

        /// <summary>
        /// Throws InvalidCastException when other is not a ConfVarName.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((ConfVarName)other); }

        public void copyFrom(ConfVarName other)
        {
            reset();
            type = other.type;
            n = other.n;
            // Sharing the string reference is enough, since strings cannot be changed in place.
            s = other.s;
        }

        public virtual IMetaStruct clone() { var ret = new ConfVarName(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// The order type, n, s must match readFields and the count of 3 in getFieldsCount;
        /// reordering breaks every stored record.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteU8(type); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(n); if (err != MetaIoError.OK) return err;
            err = writer.WriteString(s); if (err != MetaIoError.OK) return err;
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            // EOF at the opening bracket becomes STRUCT_TOO_SHORT; any other error is passed up
            // unchanged.
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // Resetting first means a read that fails partway leaves the unread fields at 0 or
            // empty, not at values from an earlier read.
            reset();
            err = reader.ReadU8(ref type); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfVarName.type', " + err); return err; }
            err = reader.ReadU32(ref n); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfVarName.n', " + err); return err; }
            err = reader.ReadString(ref s); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfVarName.s', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount() { return 3; }
    }
}
