using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// Named list of sound effects.
    /// </summary>
    public class ConfSoundFxPreset : IMetaStruct
    {
        /// <summary>
        /// Wire form is [name, [effect, ...]], with each effect written generically so subclasses
        /// survive a round trip.
        /// </summary>
        public static uint STATIC_CLASS_ID = 249306084;
        public string name = string.Empty;
        public List<ConfSoundEffect> fx = new List<ConfSoundEffect>();

        public uint CLASS_ID() { return 249306084; }
        public string CLASS_NAME() { return "ConfSoundFxPreset"; }

        public void reset()
        {
            name = string.Empty;
            if (fx == null) fx = new List<ConfSoundEffect>(); fx.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfSoundFxPreset)other); }

        /// <summary>
        /// Effects are cloned through the virtual clone, which keeps each subclass and its fields,
        /// so this preset owns its own effect objects.
        /// </summary>
        public void copyFrom(ConfSoundFxPreset other)
        {
            reset();
            name = other.name;
            for (int i = 0; other.fx != null && i < other.fx.Count; i++) fx.Add((ConfSoundEffect)other.fx[i].clone());
        }

        public virtual IMetaStruct clone() { var ret = new ConfSoundFxPreset(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteString(name); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(fx == null ? 0 : fx.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; fx != null && i < fx.Count; i++) {
                err = MetaHelper.writeGeneric(writer, fx[i]); if (err != MetaIoError.OK) return err;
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
        /// reset empties fx first so a reread preset does not gain duplicates. A zero or negative
        /// array size leaves fx empty.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = reader.ReadString(ref name); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSoundFxPreset.name', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSoundFxPreset.fx', " + err); return err; }
            int fx_count = 0;
            err = reader.GetArraySize(ref fx_count); if (err != MetaIoError.OK) return err;
            for (; fx_count > 0; fx_count--) {
                ConfSoundEffect v = null;
                // readGeneric reports failure through err. The cast throws InvalidCastException if
                // the object read is not a ConfSoundEffect.
                v = (ConfSoundEffect)MetaHelper.readGeneric(reader, ref err); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSoundFxPreset.fx[]', " + err); return err; }
                fx.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSoundFxPreset.fx', " + err); return err; }
            return err;
        }

        /// <summary>
        /// name and the fx array make 2.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
