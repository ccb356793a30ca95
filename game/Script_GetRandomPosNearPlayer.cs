/*
 * Serializes a script step that carries a ConfVarName and a float radius on top of the ScriptBase
 * fields. write opens an array sized by getFieldsCount, writes base fields, var and radius through
 * writeFields, then closes it. read opens an array, calls readFields and closes it again.
 * readFields and copyFrom reset first, so any field a failed read does not reach keeps its
 * default. Each step returns the first result other than SUCCESS without going on.
 */
namespace game
{
    using game;
    /// <summary>
    /// Serialized field order is base fields, var, then radius as a float.
    /// </summary>
    public class Script_GetRandomPosNearPlayer : ScriptBase
        , IMetaStruct
    {
        /// <summary>
        /// Must stay equal to the literal CLASS_ID returns.
        /// </summary>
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
            // Recreates var if it was nulled from outside, so the calls on var below need no null
            // check.
            if (this.var == null)
            {
                this.var = new ConfVarName();
            }
            this.var.reset();
            // Both the field initializer and reset give radius 0, so a new instance and a reset
            // one hold the same value.
            this.radius = 0f;
        }
        
        public MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount gives 2 here. The base fields written by writeFields go into the same
            // array.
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
            // EndArray runs only after all fields wrote. An error stops before it and is returned
            // as is.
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
            error = this.var.write(writer);
            if (MetaIoError.SUCCESS != error)
            {
                return error;
            }
            // radius follows var. readFields reads it in the same position with ReadFloat.
            error = writer.WriteFloat(this.radius);
            if (MetaIoError.SUCCESS != error)
            {
                return error;
            }
            return error;
        }
        
        public MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.SUCCESS;
            // Opens the array that write's BeginArray created. The fields inside must then come in
            // write's order.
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
            // Without this reset, a failed read would leave radius and var holding values from
            // before the call.
            reset();
            MetaIoError tmp0_error = base.readFields(reader);
            error = tmp0_error;
            if (MetaIoError.SUCCESS != tmp0_error)
            {
                // Base-field errors are passed up without a log line from this class.
                return error;
            }
            MetaIoError tmp1_error = this.var.read(reader);
            error = tmp1_error;
            if (MetaIoError.SUCCESS != tmp1_error)
            {
                // Logs which field failed. The same error is then returned to read, which skips
                // EndArray.
                MetaHelper.LogError.Invoke("Failed read \'Script_GetRandomPosNearPlayer.var\', " + error);
                return error;
            }
            // ReadFloat writes straight into radius through ref.
            MetaIoError tmp2_error = reader.ReadFloat(ref this.radius);
            error = tmp2_error;
            if (MetaIoError.SUCCESS != tmp2_error)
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
            // Reset first makes sure var exists and radius is 0 before other's values are copied
            // in.
            this.reset();
            base.copyFrom(other);
            this.var.copyFrom(other.var);
            // Plain value copy after var.
            this.radius = other.radius;
        }
    }
}
