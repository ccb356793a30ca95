namespace game
{
    /// <summary>
    /// Random pitch between min and max, in steps.
    /// </summary>
    public class ConfPitch : ConfSoundEffect, IMetaStruct
    {
        public static new uint STATIC_CLASS_ID = 226829380;
        public float min;
        public float max;
        public uint steps;

        public new uint CLASS_ID() { return 226829380; }
        public new string CLASS_NAME() { return "ConfPitch"; }

        /// <summary>
        /// Resets the ConfSoundEffect part first, then sets the pitch fields to zero.
        /// </summary>
        public new void reset()
        {
            base.reset();
            min = 0f;
            max = 0f;
            steps = 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is not a ConfPitch.
        /// </summary>
        public override void copy(IMetaStruct other) { copyFrom((ConfPitch)other); }

        /// <summary>
        /// base.copyFrom copies the ConfSoundEffect part. reset has already zeroed the pitch fields
        /// before they are overwritten.
        /// </summary>
        public void copyFrom(ConfPitch other)
        {
            reset();
            base.copyFrom(other);
            min = other.min;
            max = other.max;
            steps = other.steps;
        }

        public override IMetaStruct clone() { var ret = new ConfPitch(); ret.copy(this); return ret; }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Base fields come first, then min, max and steps. readFields must follow the same order.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = base.writeFields(writer); if (err != MetaIoError.OK) return err;
            err = writer.WriteFloat(min); if (err != MetaIoError.OK) return err;
            err = writer.WriteFloat(max); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(steps); if (err != MetaIoError.OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = base.readFields(reader); if (err != MetaIoError.OK) return err;
            err = reader.ReadFloat(ref min); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfPitch.min', " + err); return err; }
            err = reader.ReadFloat(ref max); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfPitch.max', " + err); return err; }
            err = reader.ReadU32(ref steps); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfPitch.steps', " + err); return err; }
            return err;
        }

        /// <summary>
        /// ConfSoundEffect contributes 0 fields, so this is 0 + 3 = 3: min, max, steps.
        /// </summary>
        public override int getFieldsCount() { return base.getFieldsCount() + 3; }
    }
}
