/*
 * Holds two unsigned values, p defaulting to 0 and p_max defaulting to 100, and serializes them as
 * a two-element array in that order. write, writeFields, read and readFields follow the same
 * pattern as the other config records here. An outer array is sized by getFieldsCount, the fields
 * go in a fixed order, and everything is reset before reading.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class ConfLootGenerateParam : IMetaStruct
    {
        // static
        public static uint STATIC_CLASS_ID = 97932340;
        // properties
        public uint p = 0;
        public uint p_max = 100;

        public uint CLASS_ID() { return ConfLootGenerateParam.STATIC_CLASS_ID; }
        public string CLASS_NAME() { return "ConfLootGenerateParam"; }

        public void reset()
        {
            p = 0; // DEFAULT
            p_max = 100; // DEFAULT
        }

        /// <summary>
        /// Throws InvalidCastException when other is not a ConfLootGenerateParam.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((ConfLootGenerateParam)other); }

        public void copyFrom(ConfLootGenerateParam other)
        {
            // Both fields are overwritten right after reset, so the copy matches other exactly.
            reset();
            {
                this.p = other.p;
                this.p_max = other.p_max;
            }
        }

        public virtual IMetaStruct clone() { var ret = new ConfLootGenerateParam(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.None) return err;
            err = this.writeFields(writer); if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.None;
            {
                err = writer.WriteU32(p); if (err != MetaIoError.None) { return err; };
                err = writer.WriteU32(p_max); if (err != MetaIoError.None) { return err; };
            }
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // EofOrCorrupted from BeginArray is turned into UnexpectedToken; other failures are
            // returned unchanged.
            err = reader.BeginArray(); if (err != MetaIoError.None) return err == MetaIoError.EofOrCorrupted ? MetaIoError.UnexpectedToken : err;
            err = this.readFields(reader); if (err != MetaIoError.None) return err;
            err = reader.EndArray(); if (err != MetaIoError.None) return err;
            return err;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // If p_max fails to read it stays at its default of 100, while p keeps the value read.
            this.reset();
            err = reader.ReadU32(ref p); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfLootGenerateParam." + "p" + "', " + err); return err; };
            err = reader.ReadU32(ref p_max); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfLootGenerateParam." + "p_max" + "', " + err); return err; };
            return err;
        }

        public virtual int getFieldsCount() { return 2; }
    }
}
