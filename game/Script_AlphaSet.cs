/*
 * Holds one float, value, on top of the ScriptBase fields, and supports copy, clone and
 * serialization as an array. write wraps writeFields in an array, and read opens the array and
 * hands off to readFields. readFields resets first, then reads the base fields before value, which
 * matches the order writeFields uses. value is an Anti-Cheat Toolkit ObscuredFloat, so it is
 * converted to and from a plain float for I/O.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_AlphaSet : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 40943193;
        /// <summary>
        /// Returns the same literal that STATIC_CLASS_ID is initialized with, so the id can be read
        /// from an instance too.
        /// </summary>
        public uint CLASS_ID() { return 40943193; }
        public string CLASS_NAME() { return "Script_AlphaSet"; }
        public ObscuredFloat value = (ObscuredFloat)0f;

        public Script_AlphaSet()
        {
        }

        public void reset()
        {
            base.reset();
            value = (ObscuredFloat)0f;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_AlphaSet)other);
        }

        public void copyFrom(Script_AlphaSet other)
        {
            // Resetting first means every field ends up either copied from other or back at its
            // default.
            reset();
            base.copyFrom(other);
            value = other.value;
        }

        public override IMetaStruct clone()
        {
            var dest = new Script_AlphaSet();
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
            // An eNoMore from BeginArray, meaning there was no array to open, is reported to
            // callers as eFieldMissed; any other error passes through unchanged.
            if(err != MetaIoError.eOK) return err == MetaIoError.eNoMore ? MetaIoError.eFieldMissed : err;
            if ((err = readFields(reader)) != MetaIoError.eOK) return err;
            if((err = reader.EndArray()) != MetaIoError.eOK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var err = MetaIoError.eOK;
            // Because of this reset, a read that fails part-way leaves value at 0 rather than at
            // an older number.
            reset();

            if ((err = base.readFields(reader)) != MetaIoError.eOK) return err;

            // The reader fills a plain float, which is then wrapped as an ObscuredFloat.
            var valueReadTemp = 0f;
            if ((err = reader.ReadFloat(ref valueReadTemp)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_AlphaSet.value', " + err); return err;
            }
            value = (ObscuredFloat)valueReadTemp;

            return err;
        }

        public override int getFieldsCount() { return 1; }
    }
}
