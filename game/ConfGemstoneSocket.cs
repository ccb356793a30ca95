/*
 * Carries two unsigned integers, stone and stone_upgrade_level, and serializes them as a
 * two-element array. write wraps writeFields in BeginArray and EndArray, using the count from
 * getFieldsCount. readFields reads the same two values in the same order after reset sets both to
 * zero. copy and clone duplicate the record through copyFrom, and ConfGemstoneSocketOption uses
 * this type for each entry of its gems list.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class ConfGemstoneSocket : IMetaStruct
    {
        // static
        public static uint STATIC_CLASS_ID = 251262899;
        // properties
        public uint stone = 0;
        public uint stone_upgrade_level = 0;

        public uint CLASS_ID() { return ConfGemstoneSocket.STATIC_CLASS_ID; }
        public string CLASS_NAME() { return "ConfGemstoneSocket"; }

        public void reset()
        {
            stone = 0; // DEFAULT
            stone_upgrade_level = 0; // DEFAULT
        }

        /// <summary>
        /// Throws InvalidCastException when other is not a ConfGemstoneSocket.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((ConfGemstoneSocket)other); }

        public void copyFrom(ConfGemstoneSocket other)
        {
            reset();
            {
                this.stone = other.stone;
                this.stone_upgrade_level = other.stone_upgrade_level;
            }
        }

        public virtual IMetaStruct clone() { var ret = new ConfGemstoneSocket(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount returns 2, which matches the two WriteU32 calls in writeFields.
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.None) return err;
            err = this.writeFields(writer); if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.None;
            {
                err = writer.WriteU32(stone); if (err != MetaIoError.None) { return err; };
                err = writer.WriteU32(stone_upgrade_level); if (err != MetaIoError.None) { return err; };
            }
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // EofOrCorrupted from BeginArray becomes UnexpectedToken; other errors pass through
            // unchanged.
            err = reader.BeginArray(); if (err != MetaIoError.None) return err == MetaIoError.EofOrCorrupted ? MetaIoError.UnexpectedToken : err;
            err = this.readFields(reader); if (err != MetaIoError.None) return err;
            err = reader.EndArray(); if (err != MetaIoError.None) return err;
            return err;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // Both fields are zeroed first, so if stone_upgrade_level fails to read it stays 0
            // while stone keeps what was read.
            this.reset();
            err = reader.ReadU32(ref stone); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfGemstoneSocket." + "stone" + "', " + err); return err; };
            err = reader.ReadU32(ref stone_upgrade_level); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfGemstoneSocket." + "stone_upgrade_level" + "', " + err); return err; };
            return err;
        }

        public virtual int getFieldsCount() { return 2; }
    }
}
