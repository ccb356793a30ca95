/*
 * Holds two floats, mult and time_sec, on top of the ScriptBase fields, and supports copy, clone
 * and array serialization. writeFields emits the base fields, then mult, then time_sec. readFields
 * resets and reads back in exactly that order, so swapping the two in one method without the other
 * would exchange their values on a round trip. Both are ObscuredFloats, so they pass through plain
 * floats for I/O.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_ScaleTweenTemp : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 32325244;
        /// <summary>
        /// Returns the same literal that STATIC_CLASS_ID is initialized with.
        /// </summary>
        public uint CLASS_ID() { return 32325244; }
        public string CLASS_NAME() { return "Script_ScaleTweenTemp"; }
        public ObscuredFloat mult = (ObscuredFloat)0f;
        public ObscuredFloat time_sec = (ObscuredFloat)0f;

        public Script_ScaleTweenTemp()
        {
        }

        public void reset()
        {
            base.reset();
            mult = (ObscuredFloat)0f;
            time_sec = (ObscuredFloat)0f;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ScaleTweenTemp)other);
        }

        public void copyFrom(Script_ScaleTweenTemp other)
        {
            // Reset first, so both floats end up copied from other rather than keeping any earlier
            // state.
            reset();
            base.copyFrom(other);
            mult = other.mult;
            time_sec = other.time_sec;
        }

        public override IMetaStruct clone()
        {
            var dest = new Script_ScaleTweenTemp();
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

            if ((err = writer.WriteFloat((float)mult)) != MetaIoError.eOK) return err;
            if ((err = writer.WriteFloat((float)time_sec)) != MetaIoError.eOK) return err;

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        { 
            var err = MetaIoError.eOK;
            err = reader.BeginArray();
            // eNoMore from BeginArray is reported as eFieldMissed; any other error is returned
            // unchanged.
            if(err != MetaIoError.eOK) return err == MetaIoError.eNoMore ? MetaIoError.eFieldMissed : err;
            if ((err = readFields(reader)) != MetaIoError.eOK) return err;
            if((err = reader.EndArray()) != MetaIoError.eOK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var err = MetaIoError.eOK;
            // Because of this reset, a failed read leaves any float that was not yet read at 0.
            // For example, if reading time_sec fails, mult holds the value just read and time_sec
            // stays 0.
            reset();

            if ((err = base.readFields(reader)) != MetaIoError.eOK) return err;

            // Each float is read into its own plain temp and wrapped as an ObscuredFloat only
            // after its read succeeds.
            var multReadTemp = 0f;
            if ((err = reader.ReadFloat(ref multReadTemp)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ScaleTweenTemp.mult', " + err); return err;
            }
            mult = (ObscuredFloat)multReadTemp;
            var time_secReadTemp = 0f;
            if ((err = reader.ReadFloat(ref time_secReadTemp)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ScaleTweenTemp.time_sec', " + err); return err;
            }
            time_sec = (ObscuredFloat)time_secReadTemp;

            return err;
        }

        /// <summary>
        /// Two own fields, mult and time_sec; write passes this count to BeginArray.
        /// </summary>
        public override int getFieldsCount() { return 2; }
    }
}
