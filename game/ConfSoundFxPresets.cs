using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// All sound effect presets.
    /// </summary>
    public class ConfSoundFxPresets : ConfBase, IMetaStruct
    {
        /// <summary>
        /// Presets are kept in list order. Nothing here requires unique names, so two presets may
        /// share one.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 214381937;
        public List<ConfSoundFxPreset> presets = new List<ConfSoundFxPreset>();

        public new uint CLASS_ID() { return 214381937; }
        public new string CLASS_NAME() { return "ConfSoundFxPresets"; }

        /// <summary>
        /// Hides ConfBase.reset rather than overriding it. The base part is cleared first, then
        /// presets, which is recreated if null.
        /// </summary>
        public new void reset()
        {
            base.reset();
            if (presets == null) presets = new List<ConfSoundFxPreset>(); presets.Clear();
        }

        public override void copy(IMetaStruct other) { copyFrom((ConfSoundFxPresets)other); }

        /// <summary>
        /// Each preset is copied into a new ConfSoundFxPreset, whose copy clones its effects, so
        /// nothing is shared with other.
        /// </summary>
        public void copyFrom(ConfSoundFxPresets other)
        {
            reset();
            base.copyFrom(other);
            for (int i = 0; other.presets != null && i < other.presets.Count; i++) { var v = new ConfSoundFxPreset(); v.copyFrom(other.presets[i]); presets.Add(v); }
        }

        public override IMetaStruct clone() { var ret = new ConfSoundFxPresets(); ret.copy(this); return ret; }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// ConfBase's fields come first, then the presets array. readFields reads them in the same
        /// order.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = base.writeFields(writer); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(presets == null ? 0 : presets.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; presets != null && i < presets.Count; i++) {
                err = presets[i].write(writer); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        /// <summary>
        /// reset clears presets so a reused instance does not append to old entries. A zero or
        /// negative array size leaves presets empty.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = base.readFields(reader); if (err != MetaIoError.OK) return err;
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSoundFxPresets.presets', " + err); return err; }
            int presets_count = 0;
            err = reader.GetArraySize(ref presets_count); if (err != MetaIoError.OK) return err;
            for (; presets_count > 0; presets_count--) {
                ConfSoundFxPreset v = new ConfSoundFxPreset();
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSoundFxPresets.presets[]', " + err); return err; }
                presets.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSoundFxPresets.presets', " + err); return err; }
            return err;
        }

        /// <summary>
        /// ConfBase's count plus one for the presets array.
        /// </summary>
        public override int getFieldsCount() { return base.getFieldsCount() + 1; }
    }
}
