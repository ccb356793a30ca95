namespace game
{
    /// <summary>
    /// The new gem for players up to player_level_max.
    /// </summary>
    public class ConfAbilityMappingEntry : IMetaStruct
    {
        /// <summary>
        /// Must equal the value CLASS_ID returns, since both identify this type.
        /// </summary>
        public static uint STATIC_CLASS_ID = 239907285;
        public uint player_level_max;
        public uint new_gem;

        public uint CLASS_ID() { return 239907285; }
        public string CLASS_NAME() { return "ConfAbilityMappingEntry"; }

        public void reset()
        {
            player_level_max = 0;
            new_gem = 0;
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfAbilityMappingEntry)other); }

        public void copyFrom(ConfAbilityMappingEntry other)
        {
            reset();
            player_level_max = other.player_level_max;
            new_gem = other.new_gem;
        }

        public virtual IMetaStruct clone() { var ret = new ConfAbilityMappingEntry(); ret.copy(this); return ret; }

        /// <summary>
        /// The fields are wrapped in an array of size getFieldsCount(). Adding a field means
        /// updating the count, writeFields and readFields together.
        /// </summary>
        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteU32(player_level_max); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(new_gem); if (err != MetaIoError.OK) return err;
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            // Input that runs out before the array opens is reported as STRUCT_TOO_SHORT, not EOF.
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // Reset first so that, if a read fails, the fields not yet reached stay zero.
            reset();
            err = reader.ReadU32(ref player_level_max); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAbilityMappingEntry.player_level_max', " + err); return err; }
            err = reader.ReadU32(ref new_gem); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAbilityMappingEntry.new_gem', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount() { return 2; }
    }
}
