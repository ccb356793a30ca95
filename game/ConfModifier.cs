namespace game
{
    /// <summary>
    /// One stat modifier: its type, value, duration and whether it stays.
    /// </summary>
    public struct ConfModifier : IMetaStruct
    {
        /// <summary>
        /// A struct with only value fields, so a plain assignment is already a full copy; copyFrom
        /// gives the same result.
        /// </summary>
        public static uint STATIC_CLASS_ID = 146303422;
        public EnumModifier type;
        public float value;
        public float ttl_sec;
        public byte persistent;

        public uint CLASS_ID() { return 146303422; }
        public string CLASS_NAME() { return "ConfModifier"; }

        public void reset()
        {
            type = default(EnumModifier);
            value = 0f;
            ttl_sec = 0f;
            persistent = 0;
        }

        public void copy(IMetaStruct other) { copyFrom((ConfModifier)other); }

        public void copyFrom(ConfModifier other)
        {
            reset();
            type = other.type;
            value = other.value;
            ttl_sec = other.ttl_sec;
            persistent = other.persistent;
        }

        public IMetaStruct clone() { var ret = new ConfModifier(); ret.copy(this); return ret; }

        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            // type is sent as its int value and cast back unchecked on read, so an undefined
            // EnumModifier number survives a round trip.
            err = writer.WriteI32((int)type); if (err != MetaIoError.OK) return err;
            err = writer.WriteFloat(value); if (err != MetaIoError.OK) return err;
            err = writer.WriteFloat(ttl_sec); if (err != MetaIoError.OK) return err;
            // persistent is a single byte; any value from 0 to 255 is written and read back as is.
            err = writer.WriteU8(persistent); if (err != MetaIoError.OK) return err;
            return err;
        }

        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // Reset first, so a read that fails partway leaves the unread fields at 0.
            reset();
            { int v = 0; err = reader.ReadI32(ref v); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfModifier.type', " + err); return err; } type = (EnumModifier)v; }
            err = reader.ReadFloat(ref value); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfModifier.value', " + err); return err; }
            err = reader.ReadFloat(ref ttl_sec); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfModifier.ttl_sec', " + err); return err; }
            err = reader.ReadU8(ref persistent); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfModifier.persistent', " + err); return err; }
            return err;
        }

        /// <summary>
        /// Four fields in write order: type, value, ttl_sec, persistent.
        /// </summary>
        public int getFieldsCount() { return 4; }
    }
}
