/*
 * Serializes a list of limit records to and from an array-based stream through IDataWriter and
 * IDataReader, and copies and clones them. Each type writes an outer array sized by
 * getFieldsCount, its fields in fixed order, then closes it; read mirrors this with BeginArray,
 * readFields and EndArray. DataLimits nests one array holding N DataLimit elements, each itself a
 * five-value array. Every method stops at the first result other than NO_ERROR and returns that
 * code to its caller, so errors rise unchanged through the nesting.
 */
using System.Collections.Generic;

namespace game {
    /// <summary>
    /// Value-type record; only limit_id, the last field, may be absent on read and then stays 0.
    /// </summary>
    public struct DataLimit : IMetaStruct {
        /// <summary>
        /// Must match the value returned by CLASS_ID, since both identify the same type.
        /// </summary>
        public static uint STATIC_CLASS_ID = 181206590u;
        public uint CLASS_ID() { return 181206590u; }
        public string CLASS_NAME() { return "DataLimit"; }
        /// <summary>
        /// Called first by readFields, so any field not reached by a failed read is left at 0.
        /// </summary>
        public void reset() {
            id = 0;
            arg = 0;
            value = 0;
            mtime = 0;
            limit_id = 0;
        }

        /// <summary>
        /// The cast throws if other is not a DataLimit.
        /// </summary>
        public void copy(IMetaStruct other) { copyFrom((DataLimit)other); }

        /// <summary>
        /// Copies all five fields one by one, so afterwards the record equals other.
        /// </summary>
        public void copyFrom(DataLimit other) {
            reset();

            id = other.id;
            arg = other.arg;
            value = other.value;
            mtime = other.mtime;
            limit_id = other.limit_id;
        }

        /// <summary>
        /// Returns a boxed copy that does not share storage with this struct.
        /// </summary>
        public IMetaStruct clone() {
            DataLimit obj = new DataLimit();
            obj.copy(this);
            return obj;
        }

        /// <summary>
        /// Example of output: BeginArray(5), then id, arg, value, mtime and limit_id, then
        /// EndArray. On a failed field write the opened array is never closed.
        /// </summary>
        public MetaIoError write(IDataWriter writer) {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NO_ERROR) return res;
            res = writeFields(writer);
            if (res != MetaIoError.NO_ERROR) return res;

            return writer.EndArray();
        }

        /// <summary>
        /// Fields are identified only by position, so this order must match readFields exactly.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError res = MetaIoError.NO_ERROR;

            if ((res = writer.WriteU32(id)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(arg)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(value)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(mtime)) != MetaIoError.NO_ERROR) return res;
            if ((res = writer.WriteU32(limit_id)) != MetaIoError.NO_ERROR) return res;

            return res;
        }

        /// <summary>
        /// A missing element array (ERR_NOT_FIND) becomes the hard error ERR_READ, unlike the
        /// tolerated missing limit_id inside it.
        /// </summary>
        public MetaIoError read(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;

            res = reader.BeginArray();
            if (res == MetaIoError.ERR_NOT_FIND) return MetaIoError.ERR_READ;
            if (res != MetaIoError.NO_ERROR) return res;

            res = readFields(reader);
            if (res != MetaIoError.NO_ERROR) return res;

            res = reader.EndArray();
            if (res != MetaIoError.NO_ERROR) return res;

            return res;
        }

        /// <summary>
        /// On failure the fields read so far keep their values. For example, if value fails, id and
        /// arg are set while value, mtime and limit_id are 0.
        /// </summary>
        public MetaIoError readFields(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;
            reset();

            if ((res = reader.ReadU32(ref id)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataLimit.id', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref arg)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataLimit.arg', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref value)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataLimit.value', " + res);
                return res;
            }

            if ((res = reader.ReadU32(ref mtime)) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataLimit.mtime', " + res);
                return res;
            }

            // Missing limit_id is tolerated so streams with only the first four fields still load.
            if ((res = reader.ReadU32(ref limit_id)) != MetaIoError.NO_ERROR) {
                // Only ERR_NOT_FIND counts as absent; any other code still fails the whole read.
                if (res == MetaIoError.ERR_NOT_FIND) {
                    MetaHelper.LogWarn(@"Missing optional field'DataLimit.limit_id'");
                    return MetaIoError.NO_ERROR;
                }

                MetaHelper.LogError(@"Failed read 'DataLimit.limit_id', " + res);
                return res;
            }

            return res;
        }

        /// <summary>
        /// Counts limit_id too, so writers always emit all five.
        /// </summary>
        public int getFieldsCount() { return 5; }
        /// <summary>
        /// The primary key is id; arg, value, mtime and limit_id play no part in it.
        /// </summary>
        public uint getPrimaryId() { return id; }
        public uint id;
        public uint arg;
        public uint value;
        public uint mtime;
        public uint limit_id;
    }
}

namespace game {
    /// <summary>
    /// Container wrapping one list of limits as its only field.
    /// </summary>
    public class DataLimits : IMetaStruct {
        /// <summary>
        /// Must match the value returned by CLASS_ID.
        /// </summary>
        public static uint STATIC_CLASS_ID = 179641950u;
        public uint CLASS_ID() { return 179641950u; }
        public string CLASS_NAME() { return "DataLimits"; }
        public void reset() {
            // Recreated if null so later Add calls never need a null check.
            if (limits == null) limits = new List<DataLimit>();
            limits.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((DataLimits)other); }

        /// <summary>
        /// A null other.limits stops the loop at once, leaving this list empty rather than null.
        /// </summary>
        public void copyFrom(DataLimits other) {
            reset();

            // DataLimit is a struct, so each element is copied by value; the copyFrom call adds
            // nothing beyond that.
            for (var i = 0; other.limits != null && i < other.limits.Count; ++i) {
                DataLimit val = new DataLimit();
                val.copyFrom(other.limits[i]);
                limits.Add(val);
            }
        }

        /// <summary>
        /// Builds a fresh container and deep-copies this one's elements into it, so changes to the
        /// clone's list do not affect this one.
        /// </summary>
        public virtual IMetaStruct clone() {
            var obj = new DataLimits();
            obj.copy(this);
            return obj;
        }

        /// <summary>
        /// The outer array always announces one field, from getFieldsCount.
        /// </summary>
        public virtual MetaIoError write(IDataWriter writer) {
            MetaIoError res = writer.BeginArray(getFieldsCount());
            if (res != MetaIoError.NO_ERROR) return res;
            res = writeFields(writer);
            if (res != MetaIoError.NO_ERROR) return res;

            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer) {
            MetaIoError res = MetaIoError.NO_ERROR;

            // Writes a single nested array, itself inside the one-field outer array from write.
            if ((res = writer.BeginArray(limits != null ? limits.Count : 0)) !=
                MetaIoError.NO_ERROR) return res;

            // A null list is written the same way as an empty one, as an inner array of count 0.
            // For example, three limits give an outer array holding one array of three five-value
            // arrays.
            for (var i = 0; limits != null && i < limits.Count; ++i) {
                if ((res = limits[i].write(writer)) != MetaIoError.NO_ERROR) return res;
            }

            if ((res = writer.EndArray()) != MetaIoError.NO_ERROR) return res;

            return res;
        }

        public virtual MetaIoError read(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;

            res = reader.BeginArray();
            if (res == MetaIoError.ERR_NOT_FIND) return MetaIoError.ERR_READ;
            if (res != MetaIoError.NO_ERROR) return res;

            res = readFields(reader);
            if (res != MetaIoError.NO_ERROR) return res;

            res = reader.EndArray();
            if (res != MetaIoError.NO_ERROR) return res;

            return res;
        }

        /// <summary>
        /// The reset clears the current list, so reading replaces its contents instead of appending
        /// to them.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader) {
            MetaIoError res = MetaIoError.NO_ERROR;
            reset();

            // The limits array is required, unlike the optional boosters in DataSomePlayer.
            if ((res = reader.BeginArray()) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataLimits.limits.BeginArray', " +
                                    res);
                return res;
            }

            var limits_size = 0;
            // The element count comes from the stream header; a count of 0 skips the loop and goes
            // straight to EndArray.
            res = reader.GetArraySize(ref limits_size);
            if (res != MetaIoError.NO_ERROR) return res;

            // Capacity only grows, so a large previous list is not shrunk.
            if (limits.Capacity < limits_size) limits.Capacity = limits_size;

            // Counts down from the announced size, adding one parsed element per pass.
            while (limits_size > 0) {
                var val = new DataLimit();

                // A failed element aborts the read and leaves the elements read so far in limits.
                if ((res = val.read(reader)) != MetaIoError.NO_ERROR) {
                    MetaHelper.LogError(@"Failed read 'DataLimits.limits.[]', " + res);
                    return res;
                }

                limits.Add(val);
                --limits_size;
            }

            // Closes only the inner limits array; read closes the outer one afterwards.
            if ((res = reader.EndArray()) != MetaIoError.NO_ERROR) {
                MetaHelper.LogError(@"Failed read 'DataLimits.limits.EndArray', " +
                                    res);
                return res;
            }

            return res;
        }

        /// <summary>
        /// One field: the limits array.
        /// </summary>
        public virtual int getFieldsCount() { return 1; }
        /// <summary>
        /// Starts non-null; reset recreates it if it is later set to null.
        /// </summary>
        public List<DataLimit> limits = new List<DataLimit>();
    }
}
