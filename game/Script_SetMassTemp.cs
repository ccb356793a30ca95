/*
 * Script node carrying one float, mass, held as an ObscuredFloat from the anti-cheat library,
 * which keeps the value masked in memory and converts implicitly to and from float. reset sets 0,
 * copyFrom copies the value after the base state, and serialization writes the base fields and
 * then mass as a float inside an array frame. Reading goes through a plain float temporary that is
 * then assigned to the field.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class Script_SetMassTemp : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Starts at 0 here and again after reset; no range is checked in this class.
        /// </summary>
        public ObscuredFloat mass = 0;

        static public uint STATIC_CLASS_ID = 116322364;
        public uint CLASS_ID() 
        {
            // Literal copy of STATIC_CLASS_ID; the two must change together.
            return 116322364;
        }
        public string CLASS_NAME()
        {
            return "Script_SetMassTemp";
        }

        public void reset()
        {
            base.reset();
            mass = 0;
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException if other is not a Script_SetMassTemp.
            this.copyFrom((Script_SetMassTemp)other);
        }

        public void copyFrom(Script_SetMassTemp other)
        {
            this.reset();
            base.copyFrom(other);
            // Assigns the ObscuredFloat value directly after the base copy.
            this.mass = other.mass;
        }

        public override IMetaStruct clone()
        {
            Script_SetMassTemp clone = new Script_SetMassTemp();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // One own field, mass, though base fields share the array.
            var err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.OK)
                return err;
            err = writeFields(writer);
            if (err != MetaIoError.OK)
                return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            if ((err = base.writeFields(writer)) != MetaIoError.OK)
                return err;
            // mass is converted implicitly to a plain float for the writer.
            if ((err = writer.WriteFloat(mass)) != MetaIoError.OK)
                return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader) 
        {
            MetaIoError err = MetaIoError.OK;
            err = reader.BeginArray();
            // NULL becomes UNEXPECTED_DATA; any other error returns as is.
            if (err != MetaIoError.OK) return (err == MetaIoError.NULL) ? MetaIoError.UNEXPECTED_DATA : err;
            err = readFields(reader);
            if (err != MetaIoError.OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.OK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;

            // initialize values with default
            reset();

            if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
            {
                // A ref argument cannot be an ObscuredFloat where a float is expected, so the
                // value lands in a plain float first and the assignment below converts it back.
                float tmp = 0;
                if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'Script_SetMassTemp.mass', " + err);
                    return err;
                }
                mass = tmp;

            }

            return err;
        }

        public override int getFieldsCount()
        {
            // Counts only mass.
            return 1;
        }
    } // Script_SetMassTemp
} // namespace game
