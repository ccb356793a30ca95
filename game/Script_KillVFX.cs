/*
 * Holds one unsigned tag on top of the ScriptBase fields, and supports copy, clone and array
 * serialization. writeFields emits the base fields first and tag last, and readFields resets, then
 * reads in that same order. write and read wrap this sequence in an array and check each step's
 * error code.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_KillVFX : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 40349261;
        /// <summary>
        /// Returns the same literal that STATIC_CLASS_ID is initialized with.
        /// </summary>
        public uint CLASS_ID() { return 40349261; }
        public string CLASS_NAME() { return "Script_KillVFX"; }
        public uint tag;

        public Script_KillVFX()
        {
        }

        public void reset()
        {
            base.reset();
            tag = 0;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_KillVFX)other);
        }

        public void copyFrom(Script_KillVFX other)
        {
            // Reset first, so nothing from this instance's earlier state outlives the copy.
            reset();
            base.copyFrom(other);
            tag = other.tag;
        }

        public override IMetaStruct clone()
        {
            var dest = new Script_KillVFX();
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

            if ((err = writer.WriteU32(tag)) != MetaIoError.eOK) return err;

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        { 
            var err = MetaIoError.eOK;
            err = reader.BeginArray();
            // When BeginArray reports eNoMore (nothing left to read), the caller gets eFieldMissed
            // instead; other errors are returned unchanged.
            if(err != MetaIoError.eOK) return err == MetaIoError.eNoMore ? MetaIoError.eFieldMissed : err;
            if ((err = readFields(reader)) != MetaIoError.eOK) return err;
            if((err = reader.EndArray()) != MetaIoError.eOK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var err = MetaIoError.eOK;
            reset();

            if ((err = base.readFields(reader)) != MetaIoError.eOK) return err;

            // Read straight into tag by ref. A failure is logged with the field name and returned,
            // with tag left at the value reset gave it.
            if ((err = reader.ReadU32(ref tag)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_KillVFX.tag', " + err); return err;
            }

            return err;
        }

        /// <summary>
        /// Counts the single field this class adds; write passes this count to BeginArray.
        /// </summary>
        public override int getFieldsCount() { return 1; }
    }
}
