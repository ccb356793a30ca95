namespace game
{
    /// <summary>
    /// A 2D point.
    /// </summary>
    public class ConfPoint : IMetaStruct
    {
        /// <summary>
        /// Serialized as a two-element array. For x = 1.5 and y = -2, the writer gets
        /// BeginArray(2), 1.5, -2, EndArray.
        /// </summary>
        public static uint STATIC_CLASS_ID = 230648249;
        public float x;
        public float y;

        public uint CLASS_ID() { return 230648249; }
        public string CLASS_NAME() { return "ConfPoint"; }

        public void reset()
        {
            x = 0f;
            y = 0f;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is not a ConfPoint.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((ConfPoint)other); }

        public void copyFrom(ConfPoint other)
        {
            reset();
            x = other.x;
            y = other.y;
        }

        public virtual IMetaStruct clone() { var ret = new ConfPoint(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteFloat(x); if (err != MetaIoError.OK) return err;
            err = writer.WriteFloat(y); if (err != MetaIoError.OK) return err;
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        /// <summary>
        /// x is read before y, matching writeFields. If reading y fails, x keeps the value already
        /// read and y stays 0.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = reader.ReadFloat(ref x); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfPoint.x', " + err); return err; }
            err = reader.ReadFloat(ref y); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfPoint.y', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount() { return 2; }
    }
}
