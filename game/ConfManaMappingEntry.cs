namespace game
{
    /// <summary>
    /// The mana limit level for players up to player_level_max.
    /// </summary>
    public class ConfManaMappingEntry : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 185662638;
        public uint player_level_max;
        public uint mana_limit_level;

        public uint CLASS_ID() { return 185662638; }
        public string CLASS_NAME() { return "ConfManaMappingEntry"; }

        /// <summary>
        /// Both fields return to 0, the same values a fresh instance holds.
        /// </summary>
        public void reset()
        {
            player_level_max = 0;
            mana_limit_level = 0;
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfManaMappingEntry)other); }

        public void copyFrom(ConfManaMappingEntry other)
        {
            reset();
            player_level_max = other.player_level_max;
            mana_limit_level = other.mana_limit_level;
        }

        public virtual IMetaStruct clone() { var ret = new ConfManaMappingEntry(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Two U32 values by position: player_level_max, then mana_limit_level. Swapping them here
        /// or in readFields swaps them on load.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteU32(player_level_max); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(mana_limit_level); if (err != MetaIoError.OK) return err;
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
            // If this read fails, mana_limit_level stays at 0 from reset.
            err = reader.ReadU32(ref player_level_max); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfManaMappingEntry.player_level_max', " + err); return err; }
            err = reader.ReadU32(ref mana_limit_level); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfManaMappingEntry.mana_limit_level', " + err); return err; }
            return err;
        }

        /// <summary>
        /// Must match the two values writeFields emits.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
