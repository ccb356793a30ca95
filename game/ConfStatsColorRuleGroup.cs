/*
 * Holds a list of equipment categories paired with a list of color rules and moves them to and
 * from a nested-array wire format. write wraps writeFields in an outer array whose header is
 * getFieldsCount, and read unwraps the same shape through readFields. Each list goes out as its
 * own inner array: a count followed by its elements. reset, copyFrom and readFields all reuse the
 * existing list objects and create new ones only when a list is null, so a group can be refilled
 * in place.
 */
using System;
using System.Collections.Generic;

namespace game
{
    public class ConfStatsColorRuleGroup : IMetaStruct
    {
        public List<EnumEquipmentCategory> types = new List<EnumEquipmentCategory>();
        public List<ConfStatsColorRule> ranges = new List<ConfStatsColorRule>();

        /// <summary>
        /// Same value that CLASS_ID returns, but the two are separate literals, so a change to one
        /// has to be made to the other as well.
        /// </summary>
        public static uint STATIC_CLASS_ID = 224885932;

        public uint CLASS_ID() => 224885932;

        public string CLASS_NAME() => "ConfStatsColorRuleGroup";

        public ConfStatsColorRuleGroup()
        {
        }

        public void reset()
        {
            if (types == null) types = new List<EnumEquipmentCategory>();
            types.Clear();

            if (ranges == null) ranges = new List<ConfStatsColorRule>();
            ranges.Clear();
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is any IMetaStruct type other than
        /// ConfStatsColorRuleGroup.
        /// </summary>
        public virtual void copy(IMetaStruct other) => copyFrom((ConfStatsColorRuleGroup)other);
        /// <summary>
        /// Makes a deep copy: enum values are copied directly, while each rule becomes a fresh
        /// ConfStatsColorRule filled through its own copyFrom, so later edits to other's rules do
        /// not reach this group. A null list in other copies as empty.
        /// </summary>
        public void copyFrom(ConfStatsColorRuleGroup other)
        {
            reset();
            
            for (var i = 0; other.types != null && i < other.types.Count; i++)
            {
                types.Add(other.types[i]);
            }
            
            for (var i = 0; other.ranges != null && i < other.ranges.Count; i++)
            {
                var src = new ConfStatsColorRule();
                src.copyFrom(other.ranges[i]);
                ranges.Add(src);
            }
        }

        public virtual IMetaStruct clone()
        {
            var result = new ConfStatsColorRuleGroup();
            result.copy(this);
            return result;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.None) return err;
            err = writeFields(writer);
            if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            var err = MetaIoError.None;
            // A null list is written as an empty inner array of size 0, so the output still has
            // both arrays in their fixed positions.
            if ((err = writer.BeginArray(types != null ? types.Count : 0)) != MetaIoError.None) { return err; }
            for (int i = 0; types != null && i < types.Count; i++)
            {
                // Categories go on the wire as their Int32 value, and readFields casts them back
                // the same way.
                if ((err = writer.WriteI32((Int32)types[i])) != MetaIoError.None) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
            if ((err = writer.BeginArray(ranges != null ? ranges.Count : 0)) != MetaIoError.None) { return err; }
            for (int i = 0; ranges != null && i < ranges.Count; i++)
            {
                if ((err = ranges[i].write(writer)) != MetaIoError.None) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            err = reader.BeginArray();
            if (err != MetaIoError.None)
            {
                // Missing data at the outer array is reported as NotImplemented, and any other
                // error passes through unchanged. Unlike the failures inside readFields, this case
                // writes no log entry.
                return err == MetaIoError.NoData
                    ? MetaIoError.NotImplemented
                    : err;
            }
            err = readFields(reader);
            if (err != MetaIoError.None) return err;
            err = reader.EndArray();
            if (err != MetaIoError.None) return err;
            return err;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // Clearing first means a read that fails partway leaves only the elements read so far,
            // not the previous contents.
            reset();
            if((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRuleGroup.types.BeginArray', " + err); return err; }
            {
                var curr_cont = 0;
                err = reader.GetArraySize(ref curr_cont);
                if (err != MetaIoError.None) { return err; }
                // Capacity is raised from the declared count to avoid regrowth while adding. A
                // count of zero or below leaves capacity as it is, and the loop below then adds
                // nothing.
                if (types.Capacity < curr_cont) { types.Capacity = curr_cont; }
                while (curr_cont > 0) 
                {
                    var ret = EnumEquipmentCategory.NONE;
                    var ret_i32 = 0;
                    if ((err = reader.ReadI32(ref ret_i32)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRuleGroup.types.[]', " + err); return err; }
                    // The cast keeps any Int32, including values with no named
                    // EnumEquipmentCategory member.
                    ret = (EnumEquipmentCategory)ret_i32;
                    types.Add(ret); 
                    curr_cont--;
                }
            }
            if((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRuleGroup.types.EndArray', " + err); return err; }
            if((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRuleGroup.ranges.BeginArray', " + err); return err; }
            {
                var curr_cont = 0;
                err = reader.GetArraySize(ref curr_cont);
                if (err != MetaIoError.None) { return err; }
                if (ranges.Capacity < curr_cont) { ranges.Capacity = curr_cont; }
                while (curr_cont > 0) 
                {
                    var ret = new ConfStatsColorRule();
                    if ((err = ret.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRuleGroup.ranges.[]', " + err); return err; }
                    ranges.Add(ret); 
                    curr_cont--;
                }
            }
            if((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRuleGroup.ranges.EndArray', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount()
        {
            // Must equal the number of top-level items writeFields emits, which are the types
            // array and the ranges array, because write uses it as the outer array header.
            return 2;
        }
    }
}
