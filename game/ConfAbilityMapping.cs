using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// The gems an old gem becomes, by player level.
    /// </summary>
    public class ConfAbilityMapping : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 248068845;
        public uint old_gem;
        public List<ConfAbilityMappingEntry> new_gems = new List<ConfAbilityMappingEntry>();

        public uint CLASS_ID() { return 248068845; }
        public string CLASS_NAME() { return "ConfAbilityMapping"; }

        public void reset()
        {
            old_gem = 0;
            if (new_gems == null) new_gems = new List<ConfAbilityMappingEntry>(); new_gems.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfAbilityMapping)other); }

        public void copyFrom(ConfAbilityMapping other)
        {
            reset();
            old_gem = other.old_gem;
            for (int i = 0; other.new_gems != null && i < other.new_gems.Count; i++) { var v = new ConfAbilityMappingEntry(); v.copyFrom(other.new_gems[i]); new_gems.Add(v); }
        }

        public virtual IMetaStruct clone() { var ret = new ConfAbilityMapping(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteU32(old_gem); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(new_gems == null ? 0 : new_gems.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; new_gems != null && i < new_gems.Count; i++) {
                err = new_gems[i].write(writer); if (err != MetaIoError.OK) return err;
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

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = reader.ReadU32(ref old_gem); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAbilityMapping.old_gem', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAbilityMapping.new_gems', " + err); return err; }
            int new_gems_count = 0;
            err = reader.GetArraySize(ref new_gems_count); if (err != MetaIoError.OK) return err;
            for (; new_gems_count > 0; new_gems_count--) {
                ConfAbilityMappingEntry v = new ConfAbilityMappingEntry();
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAbilityMapping.new_gems[]', " + err); return err; }
                new_gems.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAbilityMapping.new_gems', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount() { return 2; }
    }
}
