/*
 * Holds one float, value, on top of the ScriptBase fields, and supports copy, clone and array
 * serialization. writeFields emits the base fields and then value, and readFields resets before
 * reading them back in the same order. write and read wrap this sequence in an array. value is an
 * ObscuredFloat, so it passes through a plain float on the way in and out.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_ScaleSet : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 147724367;
        /// <summary>
        /// Returns the same literal that STATIC_CLASS_ID is initialized with.
        /// </summary>
        public uint CLASS_ID() { return 147724367; }
        public string CLASS_NAME() { return "Script_ScaleSet"; }
        public ObscuredFloat value = (ObscuredFloat)0f;

        public Script_ScaleSet()
        {
        }

        public void reset()
        {
            base.reset();
            value = (ObscuredFloat)0f;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ScaleSet)other);
        }

        public void copyFrom(Script_ScaleSet other)
        {
            // Reset first, so every field is either copied from other or back at its default.
            reset();
            base.copyFrom(other);
            value = other.value;
        }

        public override IMetaStruct clone()
        {
            var dest = new Script_ScaleSet();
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
            // A missing array (eNoMore) is reported as eFieldMissed; any other failure is returned
            // unchanged.
            if(err != MetaIoError.eOK) return err == MetaIoError.eNoMore ? MetaIoError.eFieldMissed : err;
            if ((err = readFields(reader)) != MetaIoError.eOK) return err;
            if((err = reader.EndArray()) != MetaIoError.eOK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var err = MetaIoError.eOK;
            // Because of this reset, a failed read leaves value at 0 rather than at a number from
            // before.
            reset();

            if ((err = base.readFields(reader)) != MetaIoError.eOK) return err;

            // ReadFloat fills a plain float, which is converted to ObscuredFloat only after the
            // read succeeds.
            var valueReadTemp = 0f;
            if ((err = reader.ReadFloat(ref valueReadTemp)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ScaleSet.value', " + err); return err;
            }
            value = (ObscuredFloat)valueReadTemp;

            return err;
        }

        /// <summary>
        /// Counts the one field this class adds; write passes this count to BeginArray.
        /// </summary>
        public override int getFieldsCount() { return 1; }
    }
}
