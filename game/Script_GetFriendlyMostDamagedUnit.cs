/*
 * Serializes, resets and copies a script type that adds one ConfVarName field, var, to the fields
 * of ScriptBase. writeFields emits the base fields and then var, and readFields consumes them in
 * that same order. That order is therefore the data format and must match on both sides. write and
 * read add the enclosing array markers around these calls, and each step stops at the first error
 * that is not SUCCESS.
 */
namespace game
{
    using game;
    public class Script_GetFriendlyMostDamagedUnit : ScriptBase
        , IMetaStruct
    {
        /// <summary>
        /// Holds the same number CLASS_ID returns, and the two must stay equal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 123566041;
        public uint CLASS_ID()
        {
            return 123566041;
        }
        
        public string CLASS_NAME()
        {
            return "Script_GetFriendlyMostDamagedUnit";
        }
        
        public ConfVarName var = new ConfVarName();
        
        public Script_GetFriendlyMostDamagedUnit()
        {
        }
        
        public void reset()
        {
            base.reset();
            // var is recreated only when it is null. Otherwise the existing instance is reset in
            // place, so outside references to it stay valid.
            if (this.var == null)
            {
                this.var = new ConfVarName();
            }
            this.var.reset();
        }
        
        public MetaIoError write(IDataWriter writer)
        {
            // The size passed here is getFieldsCount, which counts only var, the field this class
            // declares.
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
            error = this.var.write(writer);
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
            // Clears var before reading, so a failure part way through leaves defaults rather than
            // earlier values.
            reset();
            MetaIoError tmp0_error = base.readFields(reader);
            error = tmp0_error;
            if (MetaIoError.SUCCESS != tmp0_error)
            {
                return error;
            }
            MetaIoError tmp1_error = this.var.read(reader);
            error = tmp1_error;
            if (MetaIoError.SUCCESS != tmp1_error)
            {
                // Only a failed var read is logged here. A failure in base.readFields returns
                // without a message from this class.
                MetaHelper.LogError.Invoke("Failed read \'Script_GetFriendlyMostDamagedUnit.var\', " + error);
                return error;
            }
            return error;
        }
        
        public int getFieldsCount()
        {
            return 1;
        }
        
        public void copyFrom(Script_GetFriendlyMostDamagedUnit other)
        {
            // reset runs first, so var is non-null before var.copyFrom is called on it.
            this.reset();
            base.copyFrom(other);
            this.var.copyFrom(other.var);
        }
    }
}
