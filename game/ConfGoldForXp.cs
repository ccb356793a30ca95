using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    /// <summary>
    /// Gold dropped for xp: the chance in percent and the spread of the amount.
    /// </summary>
    public class ConfGoldForXp : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 100755057;
        public uint drop_percentage;
        /// <summary>
        /// Held as ObscuredFloat in memory, but written and read as a plain float.
        /// </summary>
        public ObscuredFloat variation;

        public uint CLASS_ID() { return 100755057; }
        public string CLASS_NAME() { return "ConfGoldForXp"; }

        public void reset()
        {
            drop_percentage = 0;
            // Assigning 0f converts to ObscuredFloat on assignment.
            variation = 0f;
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfGoldForXp)other); }

        public void copyFrom(ConfGoldForXp other)
        {
            reset();
            drop_percentage = other.drop_percentage;
            variation = other.variation;
        }

        public virtual IMetaStruct clone() { var ret = new ConfGoldForXp(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteU32(drop_percentage); if (err != MetaIoError.OK) return err;
            // Serialized as a plain float, so the obscured form exists only in memory.
            err = writer.WriteFloat((float)variation); if (err != MetaIoError.OK) return err;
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
            // The read of variation that follows goes through a temporary float, since ref needs a
            // variable of exactly type float. Assigning it then converts the value to
            // ObscuredFloat.
            err = reader.ReadU32(ref drop_percentage); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfGoldForXp.drop_percentage', " + err); return err; }
            { float v = 0f; err = reader.ReadFloat(ref v); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfGoldForXp.variation', " + err); return err; } variation = v; }
            return err;
        }

        public virtual int getFieldsCount() { return 2; }
    }
}
