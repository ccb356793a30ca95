/*
 * Holds one float, value, on top of the ScriptBase fields, and supports copy, clone and
 * serialization as an array. write opens the array and calls writeFields, which emits the base
 * fields before value. read opens the array and calls readFields, which resets and reads in that
 * same order. value is an ObscuredFloat, converted to a plain float for the writer and from one
 * after reading.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_ScaleSetTemp : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 123158861;
        /// <summary>
        /// Returns the same literal that STATIC_CLASS_ID is initialized with.
        /// </summary>
        public uint CLASS_ID() { return 123158861; }
        public string CLASS_NAME() { return "Script_ScaleSetTemp"; }
        public ObscuredFloat value = (ObscuredFloat)0f;

        public Script_ScaleSetTemp()
        {
        }

        public void reset()
        {
            base.reset();
            value = (ObscuredFloat)0f;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ScaleSetTemp)other);
        }

        public void copyFrom(Script_ScaleSetTemp other)
        {
            // Reset first, so the result holds only other's values or defaults.
            reset();
            base.copyFrom(other);
            value = other.value;
        }

        public override IMetaStruct clone()
        {
            var dest = new Script_ScaleSetTemp();
            dest.copy(this);
            return dest;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var err = MetaIoError.eOK;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.eOK) return err;
            if ((err = writeFields(writer)) != MetaIoError.eOK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var err = MetaIoError.eOK;

            if ((err = base.writeFields(writer)) != MetaIoError.eOK) return err;

            if ((err = writer.WriteFloat((float)value)) != MetaIoError.eOK) return err;

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        { 
            var err = MetaIoError.eOK;
            err = reader.BeginArray();
            // When opening the array yields eNoMore, the caller sees eFieldMissed; other errors
            // pass through.
            if(err != MetaIoError.eOK) return err == MetaIoError.eNoMore ? MetaIoError.eFieldMissed : err;
            if ((err = readFields(reader)) != MetaIoError.eOK) return err;
            if((err = reader.EndArray()) != MetaIoError.eOK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var err = MetaIoError.eOK;
            // Resetting before reading means a failure part-way leaves value at 0.
            reset();

            if ((err = base.readFields(reader)) != MetaIoError.eOK) return err;

            // The value is read into a plain float temp and then wrapped as an ObscuredFloat once
            // the read has succeeded.
            var valueReadTemp = 0f;
            if ((err = reader.ReadFloat(ref valueReadTemp)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ScaleSetTemp.value', " + err); return err;
            }
            value = (ObscuredFloat)valueReadTemp;

            return err;
        }

        /// <summary>
        /// Counts the single field this class adds; write passes this count to BeginArray.
        /// </summary>
        public override int getFieldsCount() { return 1; }
    }
}
