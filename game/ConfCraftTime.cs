namespace game
{
    /// <summary>
    /// Crafting time tier: from gold_min gold cost, the seconds it takes and the gems to boost it.
    /// </summary>
    public class ConfCraftTime : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 51916230;
        public uint gold_min;
        public uint seconds;
        public uint boost;

        public uint CLASS_ID() { return 51916230; }
        public string CLASS_NAME() { return "ConfCraftTime"; }

        public void reset()
        {
            gold_min = 0;
            seconds = 0;
            boost = 0;
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfCraftTime)other); }

        /// <summary>
        /// All three are plain values, so the copy is fully independent of the source.
        /// </summary>
        public void copyFrom(ConfCraftTime other)
        {
            reset();
            gold_min = other.gold_min;
            seconds = other.seconds;
            boost = other.boost;
        }

        public virtual IMetaStruct clone() { var ret = new ConfCraftTime(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// The order is gold_min, seconds, boost. readFields reads in the same order, and
        /// getFieldsCount must stay 3.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteU32(gold_min); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(seconds); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(boost); if (err != MetaIoError.OK) return err;
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            // EOF before the array opens means the data ended early, and it is reported as
            // STRUCT_TOO_SHORT.
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // On a failed read, the remaining fields keep zero from this reset, while those
            // already read keep their values.
            reset();
            err = reader.ReadU32(ref gold_min); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfCraftTime.gold_min', " + err); return err; }
            err = reader.ReadU32(ref seconds); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfCraftTime.seconds', " + err); return err; }
            err = reader.ReadU32(ref boost); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfCraftTime.boost', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount() { return 3; }
    }
}
