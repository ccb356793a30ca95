namespace game
{
    /// <summary>
    /// An amount of items of one proto.
    /// </summary>
    public struct ItemAmount : IMetaStruct
    {
        /// <summary>
        /// Plain value type: assignment copies both fields, so copyFrom is only needed through
        /// IMetaStruct.
        /// </summary>
        public static uint STATIC_CLASS_ID = 114262504;
        public uint proto_id;
        public uint amount;

        public uint CLASS_ID() { return 114262504; }
        public string CLASS_NAME() { return "ItemAmount"; }

        public void reset()
        {
            proto_id = 0;
            amount = 0;
        }

        /// <summary>
        /// Unboxes other; anything but a boxed ItemAmount throws InvalidCastException.
        /// </summary>
        public void copy(IMetaStruct other) { copyFrom((ItemAmount)other); }

        public void copyFrom(ItemAmount other)
        {
            reset();
            proto_id = other.proto_id;
            amount = other.amount;
        }

        /// <summary>
        /// Returns the copy boxed as IMetaStruct.
        /// </summary>
        public IMetaStruct clone() { var ret = new ItemAmount(); ret.copy(this); return ret; }

        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            // proto_id comes before amount; readFields and the count of 2 in getFieldsCount must
            // keep this order and count.
            err = writer.WriteU32(proto_id); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(amount); if (err != MetaIoError.OK) return err;
            return err;
        }

        public MetaIoError read(IDataReader reader)
        {
            // EOF at the opening bracket is reported as STRUCT_TOO_SHORT.
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // Reset first, so fields never keep values from an earlier read.
            reset();
            err = reader.ReadU32(ref proto_id); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ItemAmount.proto_id', " + err); return err; }
            err = reader.ReadU32(ref amount); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ItemAmount.amount', " + err); return err; }
            return err;
        }

        public int getFieldsCount() { return 2; }
    }
}
