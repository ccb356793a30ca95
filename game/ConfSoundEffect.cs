namespace game
{
    /// <summary>
    /// Base of the effects applied to a sound's audio source; read and written by class id.
    /// </summary>
    public class ConfSoundEffect : IMetaStruct
    {
        /// <summary>
        /// Has no fields itself. Subclasses such as ConfPitch write theirs after base.writeFields,
        /// and its count of 0 is what they add to.
        /// </summary>
        public static uint STATIC_CLASS_ID = 74759008;

        public uint CLASS_ID() { return 74759008; }
        public string CLASS_NAME() { return "ConfSoundEffect"; }

        public void reset()
        {
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfSoundEffect)other); }

        public void copyFrom(ConfSoundEffect other)
        {
            reset();
        }

        /// <summary>
        /// Virtual, so lists of effects can be deep-copied without knowing each element's subclass.
        /// ConfPitch overrides it to create its own type.
        /// </summary>
        public virtual IMetaStruct clone() { var ret = new ConfSoundEffect(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            return err;
        }

        public virtual int getFieldsCount() { return 0; }
    }
}
