using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    /// <summary>
    /// A sound: its clip, the chance it plays, looping, its effects and named effect presets.
    /// </summary>
    public class ConfSound : IMetaStruct
    {
        /// <summary>
        /// fx may hold any ConfSoundEffect subclass, so its elements are written and read
        /// generically rather than as one fixed type.
        /// </summary>
        public static uint STATIC_CLASS_ID = 43276569;
        public string clip = string.Empty;
        /// <summary>
        /// ObscuredFloat from the anti-cheat library. The serializer reads and writes it through a
        /// plain float.
        /// </summary>
        public ObscuredFloat chance = 1f;
        public int loop;
        public List<ConfSoundEffect> fx = new List<ConfSoundEffect>();
        public List<string> presets = new List<string>();

        public uint CLASS_ID() { return 43276569; }
        public string CLASS_NAME() { return "ConfSound"; }

        public void reset()
        {
            clip = string.Empty;
            // chance resets to 1, not 0, matching its initial value.
            chance = 1f;
            loop = 0;
            if (fx == null) fx = new List<ConfSoundEffect>(); fx.Clear();
            if (presets == null) presets = new List<string>(); presets.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfSound)other); }

        /// <summary>
        /// Effects are copied with the virtual clone, so a ConfPitch stays a ConfPitch with its
        /// min, max and steps. Preset names are added as the same string references; strings are
        /// immutable, so sharing them does not link the two sounds.
        /// </summary>
        public void copyFrom(ConfSound other)
        {
            reset();
            clip = other.clip;
            chance = other.chance;
            loop = other.loop;
            for (int i = 0; other.fx != null && i < other.fx.Count; i++) fx.Add((ConfSoundEffect)other.fx[i].clone());
            if (other.presets != null) presets.AddRange(other.presets);
        }

        public virtual IMetaStruct clone() { var ret = new ConfSound(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Order is clip, chance, loop, fx, presets. Null lists are written as empty arrays.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteString(clip); if (err != MetaIoError.OK) return err;
            err = writer.WriteFloat((float)chance); if (err != MetaIoError.OK) return err;
            err = writer.WriteI32(loop); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(fx == null ? 0 : fx.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; fx != null && i < fx.Count; i++) {
                // Written generically because the element may be any ConfSoundEffect subclass,
                // such as ConfPitch.
                err = MetaHelper.writeGeneric(writer, fx[i]); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(presets == null ? 0 : presets.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; presets != null && i < presets.Count; i++) {
                err = writer.WriteString(presets[i]); if (err != MetaIoError.OK) return err;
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
            // chance, read next, goes into a plain float first and is assigned afterwards, because
            // the ObscuredFloat field cannot be passed as ref float.
            err = reader.ReadString(ref clip); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSound.clip', " + err); return err; }
            { float v = 0f; err = reader.ReadFloat(ref v); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSound.chance', " + err); return err; } chance = v; }
            err = reader.ReadI32(ref loop); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSound.loop', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSound.fx', " + err); return err; }
            int fx_count = 0;
            err = reader.GetArraySize(ref fx_count); if (err != MetaIoError.OK) return err;
            for (; fx_count > 0; fx_count--) {
                ConfSoundEffect v = null;
                // readGeneric reports failure through err. The cast throws InvalidCastException if
                // the object read is not a ConfSoundEffect.
                v = (ConfSoundEffect)MetaHelper.readGeneric(reader, ref err); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSound.fx[]', " + err); return err; }
                fx.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSound.fx', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSound.presets', " + err); return err; }
            int presets_count = 0;
            err = reader.GetArraySize(ref presets_count); if (err != MetaIoError.OK) return err;
            for (; presets_count > 0; presets_count--) {
                string v = string.Empty;
                err = reader.ReadString(ref v); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSound.presets[]', " + err); return err; }
                presets.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfSound.presets', " + err); return err; }
            return err;
        }

        /// <summary>
        /// clip, chance, loop, fx and presets make 5.
        /// </summary>
        public virtual int getFieldsCount() { return 5; }
    }
}
