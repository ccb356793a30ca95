using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// A loot option for the inclusive level range levels[0]..levels[1].
    /// </summary>
    public class ConfLootOption : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 112856250;
        /// <summary>
        /// Stored and sent as written; the count and order of entries are not checked here.
        /// </summary>
        public List<uint> levels = new List<uint>();
        public ConfReward loot = new ConfReward();

        public uint CLASS_ID() { return 112856250; }
        public string CLASS_NAME() { return "ConfLootOption"; }

        public void reset()
        {
            // The existing list and loot object are reused and emptied, so outside references to
            // them see the reset.
            if (levels == null) levels = new List<uint>(); levels.Clear();
            if (loot == null) loot = new ConfReward(); loot.reset();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfLootOption)other); }

        public void copyFrom(ConfLootOption other)
        {
            reset();
            // The uint values are copied by value; loot is filled in place and never shared with
            // other.
            if (other.levels != null) levels.AddRange(other.levels);
            loot.copyFrom(other.loot);
        }

        public virtual IMetaStruct clone() { var ret = new ConfLootOption(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            // A null levels list goes out as an empty array.
            err = writer.BeginArray(levels == null ? 0 : levels.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; levels != null && i < levels.Count; i++) {
                err = writer.WriteU32(levels[i]); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            err = loot.write(writer); if (err != MetaIoError.OK) return err;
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
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootOption.levels', " + err); return err; }
            int levels_count = 0;
            err = reader.GetArraySize(ref levels_count); if (err != MetaIoError.OK) return err;
            // Counts down from the declared size; a zero or negative size reads no entries.
            for (; levels_count > 0; levels_count--) {
                uint v = 0;
                err = reader.ReadU32(ref v); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootOption.levels[]', " + err); return err; }
                levels.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootOption.levels', " + err); return err; }
            // loot is read only after the levels array closes; a failure there leaves levels
            // already filled.
            err = loot.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootOption.loot', " + err); return err; }
            return err;
        }

        /// <summary>
        /// Two fields: the levels array, then the loot struct.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
