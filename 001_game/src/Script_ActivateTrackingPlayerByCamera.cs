namespace game
{
    using game;
    using MsgPack.Serialization;
    /// <summary>
    /// Script step with no fields of its own. Everything it writes or reads comes from ScriptBase.
    /// </summary>
    public class Script_ActivateTrackingPlayerByCamera : ScriptBase
        , IMetaStruct
    {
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
        
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error = writer.BeginArray(getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writeFields(writer);
            if (EnumDataIoError.SUCCESS != error)
            {
                return error;
            }
            return writer.EndArray();
        }
        
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = base.writeFields(writer);
            if (EnumDataIoError.SUCCESS != error)
            {
                return error;
            }
            return error;
        }
        
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = reader.BeginArray();
            if (EnumDataIoError.SUCCESS != error)
            {
                return error;
            }
            error = this.readFields(reader);
            if (EnumDataIoError.SUCCESS != error)
            {
                return error;
            }
            error = reader.EndArray();
            if (EnumDataIoError.SUCCESS != error)
            {
                return error;
            }
            return error;
        }
        
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            // Reset runs before reading. If a read fails partway, fields not yet reached keep
            // their defaults instead of values from an earlier read.
            reset();
            EnumDataIoError tmp0_error = base.readFields(reader);
            error = tmp0_error;
            if (EnumDataIoError.SUCCESS != tmp0_error)
            {
                return error;
            }
            return error;
        }
        
        public int getFieldsCount()
        {
            // Counts only fields declared in this class, so it is 0 here. Base fields are not
            // included.
            return 0;
        }
        
        public void copyFrom(Script_ActivateTrackingPlayerByCamera other)
        {
            // Reset runs first so nothing from this instance's previous state survives the copy.
            this.reset();
            base.copyFrom(other);
        }
    }
}
