/*
 * Serializes, resets and copies a script type that declares no fields of its own, so all its data
 * comes from ScriptBase. write wraps writeFields in an array whose declared size is
 * getFieldsCount. read mirrors it by opening an array, calling readFields and closing the array.
 * Every step returns the first error that is not SUCCESS and skips the rest.
 */
namespace game
{
    using game;
    public class Script_ActivateTrackingPlayerByCamera : ScriptBase
        , IMetaStruct
    {
        /// <summary>
        /// Must equal the literal CLASS_ID returns, so a change to one needs the same change in the
        /// other.
        /// </summary>
        public static uint STATIC_CLASS_ID = 126255453;
        public uint CLASS_ID()
        {
            return 126255453;
        }
        
        public string CLASS_NAME()
        {
            return "Script_ActivateTrackingPlayerByCamera";
        }
        
        public Script_ActivateTrackingPlayerByCamera()
        {
        }
        
        public void reset()
        {
            base.reset();
        }
        
        public MetaIoError write(IDataWriter writer)
        {
            // On any failure this returns at once, so EndArray is reached only after every field
            // was written.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }
            error = writeFields(writer);
            if (MetaIoError.SUCCESS != error)
            {
                return error;
            }
            return writer.EndArray();
        }
        
        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.SUCCESS;
            error = base.writeFields(writer);
            if (MetaIoError.SUCCESS != error)
            {
                return error;
            }
            return error;
        }
        
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;
            error = reader.BeginArray();
            if (MetaIoError.SUCCESS != error)
            {
                return error;
            }
            error = this.readFields(reader);
            if (MetaIoError.SUCCESS != error)
            {
                return error;
            }
            error = reader.EndArray();
            if (MetaIoError.SUCCESS != error)
            {
                return error;
            }
            return error;
        }
        
        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;
            // Resetting first means that fields left unread after a failure hold default values,
            // not stale ones.
            reset();
            MetaIoError tmp0_error = base.readFields(reader);
            error = tmp0_error;
            if (MetaIoError.SUCCESS != tmp0_error)
            {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Counts only the fields this class declares itself, which is none.
        /// </summary>
        public int getFieldsCount()
        {
            return 0;
        }
        
        public void copyFrom(Script_ActivateTrackingPlayerByCamera other)
        {
            this.reset();
            base.copyFrom(other);
        }
    }
}
