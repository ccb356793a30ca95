/*
 * Serializes, resets and copies a script type that adds a ConfTarget field, target, and a
 * ConfVarName field, var, to ScriptBase. writeFields emits the base fields, then target, then var.
 * readFields reads them back in that order and logs which field failed. write and read wrap these
 * calls in an outer array, and each step stops at the first error that is not SUCCESS.
 */
namespace game
{
    using game;
    public class Script_TargetPos2Var : ScriptBase
        , IMetaStruct
    {
        /// <summary>
        /// Same value as CLASS_ID returns, and the two must stay equal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 67807879;
        public uint CLASS_ID()
        {
            return 67807879;
        }
        
        public string CLASS_NAME()
        {
            return "Script_TargetPos2Var";
        }
        
        public ConfTarget target = new ConfTarget();
        
        public ConfVarName var = new ConfVarName();
        
        public Script_TargetPos2Var()
        {
        }
        
        public void reset()
        {
            base.reset();
            // Unlike var, target is always replaced by a new ConfTarget here. Any reference taken
            // to the old target before reset, readFields or copyFrom no longer belongs to this
            // object.
            ConfTarget tmp0_target = new ConfTarget();
            this.target = tmp0_target;
            this.target.reset();
            // var, by contrast, is reused and reset in place whenever it already exists.
            if (this.var == null)
            {
                this.var = new ConfVarName();
            }
            this.var.reset();
        }
        
        public MetaIoError write(IDataWriter writer)
        {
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
            // target precedes var here and in readFields, so swapping the order on either side
            // alone misreads existing data.
            error = this.target.write(writer);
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
            // reset gives a fresh target and a cleared var, so fields left unread after an early
            // failure hold defaults.
            reset();
            MetaIoError tmp0_error = base.readFields(reader);
            error = tmp0_error;
            if (MetaIoError.SUCCESS != tmp0_error)
            {
                return error;
            }
            MetaIoError tmp1_error = this.target.read(reader);
            error = tmp1_error;
            if (MetaIoError.SUCCESS != tmp1_error)
            {
                MetaHelper.LogError.Invoke("Failed read \'Script_TargetPos2Var.target\', " + error);
                return error;
            }
            MetaIoError tmp2_error = this.var.read(reader);
            error = tmp2_error;
            if (MetaIoError.SUCCESS != tmp2_error)
            {
                MetaHelper.LogError.Invoke("Failed read \'Script_TargetPos2Var.var\', " + error);
                return error;
            }
            return error;
        }
        
        public int getFieldsCount()
        {
            // Counts the two fields this class declares, target and var.
            return 2;
        }
        
        public void copyFrom(Script_TargetPos2Var other)
        {
            // reset first replaces target with a new instance, which then receives the data of
            // other.target through copyFrom.
            this.reset();
            base.copyFrom(other);
            this.target.copyFrom(other.target);
            this.var.copyFrom(other.var);
        }
    }
}
