/*
 * Serializes a script step that carries a ConfVarName and an unsigned level on top of the
 * ScriptBase fields. write opens an array sized by getFieldsCount, lets writeFields emit the base
 * fields, var and base_level in turn, then closes the array. read mirrors this with BeginArray,
 * readFields and EndArray. readFields and copyFrom both call reset first, so each starts from
 * defaults. Every step stops at the first result other than SUCCESS and returns that result as it
 * is.
 */
namespace game
{
    using game;
    /// <summary>
    /// Serialized field order is base fields, var, then base_level as an unsigned 32-bit value.
    /// </summary>
    public class Script_CalcShortLocationUnitsLevel : ScriptBase
        , IMetaStruct
    {
        /// <summary>
        /// Holds the same number CLASS_ID returns, so the two must be changed together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 80180625;
        public uint CLASS_ID()
        {
            return 80180625;
        }
        
        public string CLASS_NAME()
        {
            return "Script_CalcShortLocationUnitsLevel";
        }
        
        public ConfVarName var = new ConfVarName();
        
        /// <summary>
        /// The default 1 appears here and in reset. Keep both in step.
        /// </summary>
        public uint base_level = 1;// default: 1
        
        public Script_CalcShortLocationUnitsLevel()
        {
        }
        
        public void reset()
        {
            base.reset();
            // var can be set to null from outside. Reset recreates it so write, read and copyFrom
            // can call it without a check.
            if (this.var == null)
            {
                this.var = new ConfVarName();
            }
            this.var.reset();
            // Reset restores 1, not 0. A read that fails before base_level leaves it at 1.
            this.base_level = 1;
        }
        
        public MetaIoError write(IDataWriter writer)
        {
            // The size given is 2 from getFieldsCount, while writeFields also writes the base
            // fields inside this same array.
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
            // Reached only when every field wrote successfully. On an earlier error the array is
            // left open and that error is returned.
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
            // Written with WriteU32. Reading must use ReadU32 at the same position, or every later
            // value shifts.
            error = writer.WriteU32(this.base_level);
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
            // Resetting here also discards anything left from an earlier read of this instance.
            reset();
            MetaIoError tmp0_error = base.readFields(reader);
            error = tmp0_error;
            if (MetaIoError.SUCCESS != tmp0_error)
            {
                // A failure in the base fields is returned without a log line from this class.
                return error;
            }
            MetaIoError tmp1_error = this.var.read(reader);
            error = tmp1_error;
            if (MetaIoError.SUCCESS != tmp1_error)
            {
                // The message names the field. The error itself goes back unchanged.
                MetaHelper.LogError.Invoke("Failed read \'Script_CalcShortLocationUnitsLevel.var\', " + error);
                return error;
            }
            // Reads straight into the field through ref.
            MetaIoError tmp2_error = reader.ReadU32(ref this.base_level);
            error = tmp2_error;
            if (MetaIoError.SUCCESS != tmp2_error)
            {
                MetaHelper.LogError.Invoke("Failed read \'Script_CalcShortLocationUnitsLevel.base_level\', " + error);
                return error;
            }
            return error;
        }
        
        public int getFieldsCount()
        {
            // Counts var and base_level only. Keep it in step with the fields writeFields adds
            // after the base.
            return 2;
        }
        
        public void copyFrom(Script_CalcShortLocationUnitsLevel other)
        {
            this.reset();
            base.copyFrom(other);
            this.var.copyFrom(other.var);
            // Plain value copy. Reset has already set the default that is overwritten here.
            this.base_level = other.base_level;
        }
    }
}
