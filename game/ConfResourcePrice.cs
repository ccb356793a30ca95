using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// Price tiers of one resource.
    /// </summary>
    public class ConfResourcePrice : IMetaStruct
    {
        /// <summary>
        /// Tiers are kept in list order, and both serialization and copy preserve that order.
        /// </summary>
        public static uint STATIC_CLASS_ID = 248278130;
        public uint proto_id;
        public List<ConfResourcePriceItem> prices = new List<ConfResourcePriceItem>();

        public uint CLASS_ID() { return 248278130; }
        public string CLASS_NAME() { return "ConfResourcePrice"; }

        public void reset()
        {
            proto_id = 0;
            if (prices == null) prices = new List<ConfResourcePriceItem>(); prices.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfResourcePrice)other); }

        /// <summary>
        /// reset first drops existing tiers. Each tier is copied into a new item, so this price and
        /// other share no tier objects.
        /// </summary>
        public void copyFrom(ConfResourcePrice other)
        {
            reset();
            proto_id = other.proto_id;
            for (int i = 0; other.prices != null && i < other.prices.Count; i++) { var v = new ConfResourcePriceItem(); v.copyFrom(other.prices[i]); prices.Add(v); }
        }

        public virtual IMetaStruct clone() { var ret = new ConfResourcePrice(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Wire layout is [proto_id, [tier, tier, ...]], with each tier a nested two-element array.
        /// A null prices list is written as an empty array.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteU32(proto_id); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(prices == null ? 0 : prices.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; prices != null && i < prices.Count; i++) {
                err = prices[i].write(writer); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        /// <summary>
        /// reset clears prices so a reused instance does not keep old tiers. After a successful
        /// read, prices holds exactly the announced number of tiers and is never null.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = reader.ReadU32(ref proto_id); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfResourcePrice.proto_id', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfResourcePrice.prices', " + err); return err; }
            int prices_count = 0;
            err = reader.GetArraySize(ref prices_count); if (err != MetaIoError.OK) return err;
            // A zero or negative count leaves prices empty.
            for (; prices_count > 0; prices_count--) {
                ConfResourcePriceItem v = new ConfResourcePriceItem();
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfResourcePrice.prices[]', " + err); return err; }
                prices.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfResourcePrice.prices', " + err); return err; }
            return err;
        }

        /// <summary>
        /// proto_id and the prices array make 2.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
