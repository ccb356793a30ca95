namespace game
{
    using game;
    using MsgPack.Serialization;
    /// <summary>
    /// Serialized field order is base fields, var, then radius as a float.
    /// </summary>
    public class Script_GetRandomPosNearPlayer : ScriptBase
        , IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 131258197;
        public uint CLASS_ID()
        {
            return 131258197;
        }
        
        public string CLASS_NAME()
        {
            return "Script_GetRandomPosNearPlayer";
        }
        
        public ConfVarName var = new ConfVarName();
        
        public float radius;
        
        public Script_GetRandomPosNearPlayer()
        {
        }
        
        public void reset()
        {
            base.reset();
            if (this.var == null)
            {
                this.var = new ConfVarName();
            }
            this.var.reset();
            // Both the field initializer and reset give radius 0, so a new instance and a reset
            // one hold the same value.
            this.radius = 0f;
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
            error = this.var.write(writer);
            if (EnumDataIoError.SUCCESS != error)
            {
                return error;
            }
            // radius follows var. readFields reads it in the same position with ReadFloat.
            error = writer.WriteFloat(this.radius);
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
            reset();
            EnumDataIoError tmp0_error = base.readFields(reader);
            error = tmp0_error;
            if (EnumDataIoError.SUCCESS != tmp0_error)
            {
                return error;
            }
            EnumDataIoError tmp1_error = this.var.read(reader);
            error = tmp1_error;
            if (EnumDataIoError.SUCCESS != tmp1_error)
            {
                MetaHelper.LogError.Invoke("Failed read \'Script_GetRandomPosNearPlayer.var\', " + error);
                return error;
            }
            // ReadFloat writes straight into radius through ref.
            EnumDataIoError tmp2_error = reader.ReadFloat(ref this.radius);
            error = tmp2_error;
            if (EnumDataIoError.SUCCESS != tmp2_error)
            {
                MetaHelper.LogError.Invoke("Failed read \'Script_GetRandomPosNearPlayer.radius\', " + error);
                return error;
            }
            return error;
        }
        
        public int getFieldsCount()
        {
            // Counts var and radius only. Base fields are not included.
            return 2;
        }
        
        public void copyFrom(Script_GetRandomPosNearPlayer other)
        {
            this.reset();
            base.copyFrom(other);
            this.var.copyFrom(other.var);
            // Plain value copy after var.
            this.radius = other.radius;
        }
    }
}
