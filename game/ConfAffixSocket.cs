/*
 * Holds one configuration record of five fields and moves it to and from an IDataWriter or
 * IDataReader stream as a single array. write opens an array sized by getFieldsCount, and
 * writeFields emits level, affix, value, affix_p and affix_p_max in that order. readFields
 * consumes them in the same order, so the two lists and the count must change together. reset
 * restores the declared defaults, and both copyFrom and readFields call it before filling fields.
 * clone builds a fresh instance and fills it through the virtual copy.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class ConfAffixSocket : IMetaStruct
    {
        // static
        public static uint STATIC_CLASS_ID = 42505726;
        // properties
        public uint level = 0;
        public uint affix = 0;
        /// <summary>
        /// Kept as an ObscuredFloat in memory; serialization converts it to and from a plain float.
        /// </summary>
        public ObscuredFloat value = 0;
        public uint affix_p = 100;
        public uint affix_p_max = 100;

        public uint CLASS_ID() { return ConfAffixSocket.STATIC_CLASS_ID; }
        public string CLASS_NAME() { return "ConfAffixSocket"; }

        public void reset()
        {
            level = 0; // DEFAULT
            affix = 0; // DEFAULT
            value = 0; // DEFAULT
            affix_p = 100; // DEFAULT
            affix_p_max = 100; // DEFAULT
        }

        /// <summary>
        /// The cast throws InvalidCastException if other is another IMetaStruct type, and copyFrom
        /// then dereferences other, so a null argument fails as well.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((ConfAffixSocket)other); }

        public void copyFrom(ConfAffixSocket other)
        {
            reset();
            {
                this.level = other.level;
                this.affix = other.affix;
                this.value = other.value;
                this.affix_p = other.affix_p;
                this.affix_p_max = other.affix_p_max;
            }
        }

        public virtual IMetaStruct clone() { var ret = new ConfAffixSocket(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            // The array length announced here comes from getFieldsCount, so it has to stay equal
            // to the number of values writeFields emits, which is five.
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.None) return err;
            err = this.writeFields(writer); if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.None;
            {
                // Each write returns on the first error, which leaves later fields unwritten and
                // the enclosing array unclosed.
                err = writer.WriteU32(level); if (err != MetaIoError.None) { return err; };
                err = writer.WriteU32(affix); if (err != MetaIoError.None) { return err; };
                err = writer.WriteFloat((float)value); if (err != MetaIoError.None) { return err; };
                err = writer.WriteU32(affix_p); if (err != MetaIoError.None) { return err; };
                err = writer.WriteU32(affix_p_max); if (err != MetaIoError.None) { return err; };
            }
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // A BeginArray failure reported as EofOrCorrupted is passed up as UnexpectedToken; any
            // other error code is returned as it is.
            err = reader.BeginArray(); if (err != MetaIoError.None) return err == MetaIoError.EofOrCorrupted ? MetaIoError.UnexpectedToken : err;
            err = this.readFields(reader); if (err != MetaIoError.None) return err;
            err = reader.EndArray(); if (err != MetaIoError.None) return err;
            return err;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // Resetting first means a read that stops early leaves a mix: if affix fails, level
            // holds the value read while value, affix_p and affix_p_max are back at 0, 100 and
            // 100.
            this.reset();
            err = reader.ReadU32(ref level); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAffixSocket." + "level" + "', " + err); return err; };
            err = reader.ReadU32(ref affix); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAffixSocket." + "affix" + "', " + err); return err; };
            {
                // The value is read into a plain float local because ReadFloat takes a ref float,
                // and is then assigned to the ObscuredFloat field.
                float __value = 0.0f;
                err = reader.ReadFloat(ref __value); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAffixSocket." + "value" + "', " + err); return err; };
                value = __value;
            }
            err = reader.ReadU32(ref affix_p); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAffixSocket." + "affix_p" + "', " + err); return err; };
            err = reader.ReadU32(ref affix_p_max); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAffixSocket." + "affix_p_max" + "', " + err); return err; };
            return err;
        }

        public virtual int getFieldsCount() { return 5; }
    }
}
