namespace game
{
    /// <summary>
    /// A price tier: up to max items at price_per_item each.
    /// </summary>
    public class ConfResourcePriceItem : IMetaStruct
    {
        /// <summary>
        /// Serialized as [max, price_per_item]. Values are stored as read, with no check on their
        /// range or on their order across tiers.
        /// </summary>
        public static uint STATIC_CLASS_ID = 167322790;
        public float max;
        public float price_per_item;

        public uint CLASS_ID() { return 167322790; }
        public string CLASS_NAME() { return "ConfResourcePriceItem"; }

        public void reset()
        {
            max = 0f;
            price_per_item = 0f;
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfResourcePriceItem)other); }

        /// <summary>
        /// A plain value copy, since both fields are floats.
        /// </summary>
        public void copyFrom(ConfResourcePriceItem other)
        {
            reset();
            max = other.max;
            price_per_item = other.price_per_item;
        }

        public virtual IMetaStruct clone() { var ret = new ConfResourcePriceItem(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteFloat(max); if (err != MetaIoError.OK) return err;
            err = writer.WriteFloat(price_per_item); if (err != MetaIoError.OK) return err;
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        /// <summary>
        /// max is read before price_per_item, mirroring writeFields. If the second read fails, max
        /// stays set and price_per_item stays 0.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = reader.ReadFloat(ref max); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfResourcePriceItem.max', " + err); return err; }
            err = reader.ReadFloat(ref price_per_item); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfResourcePriceItem.price_per_item', " + err); return err; }
            return err;
        }

        /// <summary>
        /// Two values: max and price_per_item.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
