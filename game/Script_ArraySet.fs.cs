/*
 * Holds three values, a ConfVarName in arr and two string lists vals and strs, and runs them
 * through the reset, copy, clone and read/write cycle shared with ScriptBase. write opens an
 * array, lets writeFields emit the base fields and then arr, vals and strs, and closes the array.
 * read mirrors that and hands off to readFields, which resets the instance before filling it. Both
 * copyFrom and readFields begin with reset(), so the lists are emptied before items are appended,
 * and writeFields and readFields must keep the same field order for data to round-trip.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_ArraySet : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Never null after reset(), which recreates it when it is missing and then resets it in
        /// place.
        /// </summary>
        public ConfVarName arr = new ConfVarName();
        public List<string> vals = new List<string>();
        public List<string> strs = new List<string>();
        /// <summary>
        /// Holds the same number that CLASS_ID() returns, and the two must stay equal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 15001024U;

        public uint CLASS_ID()
        {
            return 15001024U;
        }

        public string CLASS_NAME()
        {
            return "Script_ArraySet";
        }

        /// <summary>
        /// Declared with new, so it hides ScriptBase.reset instead of overriding it. A call through
        /// a ScriptBase reference runs only the base version, while copyFrom and readFields here
        /// call this one.
        /// </summary>
        public new void reset()
        {
            base.reset();
            if (arr == null)
            {
                arr = new ConfVarName();
            }
            // ClassReset AssignmentExpressionSyntax
            arr.reset();
            // Each list is recreated if it is null and then cleared, so after reset both lists are
            // empty and non-null. Clearing keeps their current capacity.
            if (vals == null)
            {
                vals = new List<string>();
            }
            vals.Clear();
            if (strs == null)
            {
                strs = new List<string>();
            }
            strs.Clear();
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is not a Script_ArraySet.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ArraySet)other);
        }

        public void copyFrom(Script_ArraySet other)
        {
            // The lists must be emptied first because the loops below only append. Without this,
            // copying twice would double every entry.
            reset();
            base.copyFrom(other);
            // AssignmentExpressionSyntax "arr = other.arr"
            arr.copyFrom(other.arr);
            // A null source list is treated as empty. The string references are shared, which is
            // harmless because strings are immutable.
            for (int i = 0; other.vals != null && i < other.vals.Count; i++)
            {
                vals.Add(other.vals[i]);
            }
            for (int i = 0; other.strs != null && i < other.strs.Count; i++)
            {
                strs.Add(other.strs[i]);
            }
        }

        public override IMetaStruct clone()
        {
            // Builds a fresh instance and fills it through copy, so the clone has its own lists
            // holding the same strings.
            Script_ArraySet metaStruct = new Script_ArraySet();
            metaStruct.copy(this);
            return metaStruct;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The element count given here is getFieldsCount(), which is 3 for the fields declared
            // in this class.
            MetaIoError ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            ret = writeFields(writer);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NONE;
            ret = base.writeFields(writer);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            ret = arr.write(writer);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            // A null list is written as an array of size 0, so readFields turns it back into an
            // empty list.
            ret = writer.BeginArray((vals != null) ? vals.Count : 0);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            for (int i = 0; vals != null && i < vals.Count; i++)
            {
                ret = writer.WriteString(vals[i]);
                if (ret != MetaIoError.NONE)
                {
                    return ret;
                }
            }
            ret = writer.EndArray();
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            ret = writer.BeginArray((strs != null) ? strs.Count : 0);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            for (int j = 0; strs != null && j < strs.Count; j++)
            {
                ret = writer.WriteString(strs[j]);
                if (ret != MetaIoError.NONE)
                {
                    return ret;
                }
            }
            ret = writer.EndArray();
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            return ret;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NONE;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NONE)
            {
                // A missing key at the opening array is reported as TYPE_MISMATCH, and every other
                // error passes through unchanged.
                return (ret != MetaIoError.KEY_NOT_FOUND) ? ret : MetaIoError.TYPE_MISMATCH;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            ret = reader.EndArray();
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            return ret;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NONE;
            // Resets first, so a failure part way leaves the unread fields at their reset values
            // and not at data from an earlier read.
            reset();
            ret = base.readFields(reader);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            // ClassReadFieldExpression: Script_ArraySet "arr"
            ret = arr.read(reader);
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_ArraySet.arr', " + ret);
                return ret;
            }
            // Reading array 'vals' start
            ret = reader.BeginArray();
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_ArraySet.vals.BeginArray', " + ret);
                return ret;
            }
            int arraySize = 0;
            ret = reader.GetArraySize(ref arraySize);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            // Capacity is raised once, up front, and never lowered. For a size of 5 on an empty
            // list, capacity becomes 5 and the five Add calls below do not reallocate.
            if (vals.Capacity < arraySize)
            {
                vals.Capacity = arraySize;
            }
            // Counts down from the reported size. A size of 0 or less reads no strings and goes
            // straight to EndArray.
            while (arraySize > 0)
            {
                // PrimitiveReadFieldExpression: string "str"
                string vals_value = string.Empty;
                ret = reader.ReadString(ref vals_value);
                if (ret != MetaIoError.NONE)
                {
                    MetaHelper.LogError("Failed read 'Script_ArraySet.vals.[]', " + ret);
                    return ret;
                }
                vals.Add(vals_value);
                arraySize--;
            }
            ret = reader.EndArray();
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_ArraySet.vals.EndArray', " + ret);
                return ret;
            }
            // Reading array close
            // Reading array 'strs' start
            ret = reader.BeginArray();
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_ArraySet.strs.BeginArray', " + ret);
                return ret;
            }
            int arraySize2 = 0;
            ret = reader.GetArraySize(ref arraySize2);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            // Follows the same pattern as vals: capacity is raised only if it is too small, then
            // arraySize2 strings are read and appended in order.
            if (strs.Capacity < arraySize2)
            {
                strs.Capacity = arraySize2;
            }
            while (arraySize2 > 0)
            {
                // PrimitiveReadFieldExpression: string "str"
                string strs_value = string.Empty;
                ret = reader.ReadString(ref strs_value);
                if (ret != MetaIoError.NONE)
                {
                    MetaHelper.LogError("Failed read 'Script_ArraySet.strs.[]', " + ret);
                    return ret;
                }
                strs.Add(strs_value);
                arraySize2--;
            }
            ret = reader.EndArray();
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_ArraySet.strs.EndArray', " + ret);
                return ret;
            }
            // Reading array close
            return ret;
        }

        /// <summary>
        /// Counts only arr, vals and strs, and this is the size that write passes to BeginArray.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }
    }
}
