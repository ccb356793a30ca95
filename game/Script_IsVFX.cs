/*
 * Holds one unsigned tag on top of the ScriptBase fields, and supports copy, clone and array
 * serialization. writeFields emits the base fields before tag, and readFields resets and reads
 * them back in that same order. write and read put an array around that field sequence.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_IsVFX : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 85874039;
        /// <summary>
        /// Returns the same literal that STATIC_CLASS_ID is initialized with.
        /// </summary>
        public uint CLASS_ID() { return 85874039; }
        public string CLASS_NAME() { return "Script_IsVFX"; }
        public uint tag;

        public Script_IsVFX()
        {
        }

        public void reset()
        {
            base.reset();
            tag = 0;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_IsVFX)other);
        }

        public void copyFrom(Script_IsVFX other)
        {
            // Reset before copying, so the result holds only other's values or defaults.
            reset();
            base.copyFrom(other);
            tag = other.tag;
        }

        public override IMetaStruct clone()
        {
            var dest = new Script_IsVFX();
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
            // A missing array (eNoMore) is reported as eFieldMissed; other BeginArray errors pass
            // through.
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

            // tag is read directly by ref. On failure the error is logged with the field name and
            // returned, and tag keeps the value reset gave it.
            if ((err = reader.ReadU32(ref tag)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_IsVFX.tag', " + err); return err;
            }

            return err;
        }

        /// <summary>
        /// Counts the one field this class adds; write passes this count to BeginArray.
        /// </summary>
        public override int getFieldsCount() { return 1; }
    }
}
