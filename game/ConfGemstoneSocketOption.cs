/*
 * Pairs a list of ConfGemstoneSocket entries with an unsigned value p that defaults to 100, and
 * serializes both as a two-element outer array. The first element is itself an array whose length
 * is the list count. Each entry is written through its own write, so each becomes a nested
 * two-value array. readFields mirrors this by reading the size and then that many entries before
 * p. copyFrom builds new entry objects rather than sharing the source's, so the copy and the
 * source can be changed independently.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class ConfGemstoneSocketOption : IMetaStruct
    {
        // static
        public static uint STATIC_CLASS_ID = 188680823;
        // properties
        public List<ConfGemstoneSocket> gems = new List<ConfGemstoneSocket>();
        public uint p = 100;

        public uint CLASS_ID() { return ConfGemstoneSocketOption.STATIC_CLASS_ID; }
        public string CLASS_NAME() { return "ConfGemstoneSocketOption"; }

        public void reset()
        {
            // The list is public and can be set to null, so reset recreates it before clearing;
            // copyFrom and readFields rely on it being non-null afterwards.
            if (gems == null) gems = new List<ConfGemstoneSocket>();
            gems.Clear();
            p = 100; // DEFAULT
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfGemstoneSocketOption)other); }

        public void copyFrom(ConfGemstoneSocketOption other)
        {
            reset();
            // A null source list is treated as empty, which leaves this list empty after reset.
            for (int i = 0; other.gems != null && i < other.gems.Count; ++i)
            {
                ConfGemstoneSocket __gems_i = new ConfGemstoneSocket();
                __gems_i.copyFrom(other.gems[i]);
                gems.Add(__gems_i);
            }
            {
                this.p = other.p;
            }
        }

        public virtual IMetaStruct clone() { var ret = new ConfGemstoneSocketOption(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.None) return err;
            err = this.writeFields(writer); if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.None;
            // A null list is written as an empty array, which reads back as an empty list rather
            // than null.
            err = writer.BeginArray((gems != null) ? gems.Count : 0); if (err != MetaIoError.None) return err;
            for (int i = 0; gems != null && i < gems.Count; ++i)
            {
                err = gems[i].write(writer); if (err != MetaIoError.None) { return err; };
            }
            err = writer.EndArray(); if (err != MetaIoError.None) return err;
            {
                err = writer.WriteU32(p); if (err != MetaIoError.None) { return err; };
            }
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // EofOrCorrupted from the outer BeginArray is reported as UnexpectedToken.
            err = reader.BeginArray(); if (err != MetaIoError.None) return err == MetaIoError.EofOrCorrupted ? MetaIoError.UnexpectedToken : err;
            err = this.readFields(reader); if (err != MetaIoError.None) return err;
            err = reader.EndArray(); if (err != MetaIoError.None) return err;
            return err;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            this.reset();
            {
                err = reader.BeginArray(); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfGemstoneSocketOption." + "gems" + "." + "BeginArray" + "', " + err); return err; };
                int size = 0;
                // A failure here is returned without a log line, unlike the other steps.
                err = reader.GetArraySize(ref size);
                if (err != MetaIoError.None) return err;
                // Growing the capacity once avoids repeated reallocation as entries are added; it
                // never shrinks an existing list.
                if (gems.Capacity < size) gems.Capacity = size;
                // The loop counts size down, so a size of 3 reads three entries and a size of zero
                // or less reads none.
                for (; size > 0; --size)
                {
                    ConfGemstoneSocket __gems_i = new ConfGemstoneSocket();
                    err = __gems_i.read(reader); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfGemstoneSocketOption." + "gems" + ".[]" + "', " + err); return err; };
                    gems.Add(__gems_i);
                }
                err = reader.EndArray(); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfGemstoneSocketOption." + "gems" + "." + "EndArray" + "', " + err); return err; };
            }
            // p is read after the array ends, matching its position after the list in writeFields.
            err = reader.ReadU32(ref p); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfGemstoneSocketOption." + "p" + "', " + err); return err; };
            return err;
        }

        public virtual int getFieldsCount() { return 2; }
    }
}
