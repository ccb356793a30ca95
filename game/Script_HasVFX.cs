/*
 * Holds one unsigned tag on top of the ScriptBase fields, and supports copy, clone and array
 * serialization. write opens an array and calls writeFields, which emits the base fields and then
 * tag. read opens the array and calls readFields, which resets and reads back in that same order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_HasVFX : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 118560869;
        /// <summary>
        /// Returns the same literal that STATIC_CLASS_ID is initialized with.
        /// </summary>
        public uint CLASS_ID() { return 118560869; }
        public string CLASS_NAME() { return "Script_HasVFX"; }
        public uint tag;

        public Script_HasVFX()
        {
        }

        public void reset()
        {
            base.reset();
            tag = 0;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_HasVFX)other);
        }

        public void copyFrom(Script_HasVFX other)
        {
            // Reset before copying, so fields end up either copied from other or at their
            // defaults.
            reset();
            base.copyFrom(other);
            tag = other.tag;
        }

        public override IMetaStruct clone()
        {
            var dest = new Script_HasVFX();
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
            // eNoMore when opening the array becomes eFieldMissed; other errors are returned as
            // they are.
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

            // tag is a plain uint, so it is read straight into the field by ref. On failure the
            // field name is logged and the error returned, and tag keeps the value reset gave it.
            if ((err = reader.ReadU32(ref tag)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_HasVFX.tag', " + err); return err;
            }

            return err;
        }

        /// <summary>
        /// Counts the single field this class adds; write passes this count to BeginArray.
        /// </summary>
        public override int getFieldsCount() { return 1; }
    }
}
