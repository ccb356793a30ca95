/*
 * Serializes, resets and copies a script type that adds three fields to ScriptBase: a ConfVarName
 * var, a list of strings filter and a float radius. writeFields emits the base fields, var, filter
 * as a nested array of strings, and then radius. readFields consumes them in exactly that order,
 * so reordering either side breaks the other. write and read add the outer array markers, and
 * every step returns the first error that is not SUCCESS. copyFrom and readFields both start with
 * reset, which makes sure var and filter exist and filter is empty before they fill it.
 */
namespace game
{
    using game;
    using System.Collections.Generic;
    public class Script_GetFriendlyUnitForMotivation : ScriptBase
        , IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 93366580;
        public uint CLASS_ID()
        {
            return 93366580;
        }
        
        public string CLASS_NAME()
        {
            return "Script_GetFriendlyUnitForMotivation";
        }
        
        public ConfVarName var = new ConfVarName();
        
        public List<string> filter = new List<string>();
        
        /// <summary>
        /// Set to 0 by reset. It is written and read as a single float after the filter array.
        /// </summary>
        public float radius;
        
        public Script_GetFriendlyUnitForMotivation()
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
            // filter is recreated only if null and otherwise cleared in place, so readFields and
            // copyFrom always append to an empty list.
            if (this.filter == null)
            {
                this.filter = new List<string>();
            }
            this.filter.Clear();
            this.radius = 0f;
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
            error = this.var.write(writer);
            if (MetaIoError.SUCCESS != error)
            {
                return error;
            }
            // A null filter is written as an empty array, BeginArray(0) then EndArray. The reader
            // therefore always finds the nested array and yields an empty list.
            error = writer.BeginArray(((this.filter != null? this.filter.Count: 0)));
            if (error != MetaIoError.SUCCESS)
            {
                return error;
            }
            {
                int i = 0;
                // With filter holding two strings, this writes both in index order between
                // BeginArray(2) and the EndArray below.
                for (; ((this.filter != null) && (i < this.filter.Count)); i += 1)
                {
                    error = writer.WriteString(this.filter[i]);
                    if (MetaIoError.SUCCESS != error)
                    {
                        return error;
                    }
                }
            }
            error = writer.EndArray();
            if (MetaIoError.SUCCESS != error)
            {
                return error;
            }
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
                MetaHelper.LogError.Invoke("Failed read \'Script_GetFriendlyUnitForMotivation.var\', " + error);
                return error;
            }
            MetaIoError tmp2_error = reader.BeginArray();
            error = tmp2_error;
            if (MetaIoError.SUCCESS != tmp2_error)
            {
                MetaHelper.LogError.Invoke("Failed read \'Script_GetFriendlyUnitForMotivation.filter.BeginArray\', " + error);
                return error;
            }
            {
                int count = 0;
                // A failure reading the size returns without logging, unlike the other steps of
                // this method.
                error = reader.GetArraySize(ref count);
                if (MetaIoError.SUCCESS != error)
                {
                    return error;
                }
                // Capacity is set before any Add. Because reset left the list empty, any
                // non-negative count is accepted.
                this.filter.Capacity = count;
                // The loop counts down only to repeat count times. Each string is appended, so
                // list order matches stream order, and a count of zero adds nothing.
                for (; (0 < count); count -= 1)
                {
                    string tmp3_item = System.String.Empty;
                    MetaIoError tmp3_error = reader.ReadString(ref tmp3_item);
                    error = tmp3_error;
                    if (MetaIoError.SUCCESS != tmp3_error)
                    {
                        MetaHelper.LogError.Invoke("Failed read \'Script_GetFriendlyUnitForMotivation.filter.[]\', " + error);
                        return error;
                    }
                    this.filter.Add(tmp3_item);
                }
            }
            MetaIoError tmp4_error = reader.EndArray();
            error = tmp4_error;
            if (MetaIoError.SUCCESS != tmp4_error)
            {
                MetaHelper.LogError.Invoke("Failed read \'Script_GetFriendlyUnitForMotivation.filter.EndArray\', " + error);
                return error;
            }
            // radius is read straight into the field through ref, after the filter array has been
            // closed.
            MetaIoError tmp5_error = reader.ReadFloat(ref this.radius);
            error = tmp5_error;
            if (MetaIoError.SUCCESS != tmp5_error)
            {
                MetaHelper.LogError.Invoke("Failed read \'Script_GetFriendlyUnitForMotivation.radius\', " + error);
                return error;
            }
            return error;
        }
        
        public int getFieldsCount()
        {
            return 3;
        }
        
        public void copyFrom(Script_GetFriendlyUnitForMotivation other)
        {
            this.reset();
            base.copyFrom(other);
            this.var.copyFrom(other.var);
            {
                int i = 0;
                // A null other.filter copies nothing and leaves this list empty. Strings are
                // immutable, so adding the same references is enough.
                for (; ((other.filter != null) && (i < other.filter.Count)); i += 1)
                {
                    this.filter.Add(other.filter[i]);
                }
            }
            this.radius = other.radius;
        }
    }
}
