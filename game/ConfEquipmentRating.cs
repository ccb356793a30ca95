namespace game
{
    /// <summary>
    /// No fields, but an instance still serializes as an empty array, so read expects the array to
    /// open and close.
    /// </summary>
    public class ConfEquipmentRating : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 245454648;

        public uint CLASS_ID() { return 245454648; }
        public string CLASS_NAME() { return "ConfEquipmentRating"; }

        public void reset()
        {
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfEquipmentRating)other); }

        public void copyFrom(ConfEquipmentRating other)
        {
            reset();
        }

        /// <summary>
        /// Yields a fresh instance, since with no fields there is nothing to copy.
        /// </summary>
        public virtual IMetaStruct clone() { var ret = new ConfEquipmentRating(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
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
            reset();
            return err;
        }

        /// <summary>
        /// Zero, and it must stay equal to what writeFields emits.
        /// </summary>
        public virtual int getFieldsCount() { return 0; }
    }
}
