/*
 * Two test structures cover the serialization shapes used in this code: scalars, a string, a
 * nested struct, and lists of ints, uints, strings and nested structs. MetaTestStructSub is the
 * nested type; MetaTestStruct embeds one directly as sub_field and holds more of them in sub_arr.
 * Both follow the same contract: write emits an outer array sized by getFieldsCount around
 * writeFields, read opens that array and hands off to readFields, and readFields resets the object
 * and then reads each field in the exact order writeFields wrote it. Nested structs go through
 * their own write and read, so each one appears as its own inner array.
 */
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// A two-value record, an Int32 followed by a string, written inside its own array of two.
    /// </summary>
    public class MetaTestStructSub : IMetaStruct
    {
        public int int_field_sub = 0;
        public string str_field_sub = string.Empty;

        public static uint STATIC_CLASS_ID = 255949156;

        public uint CLASS_ID() => 255949156;

        public string CLASS_NAME() => "MetaTestStructSub";

        public MetaTestStructSub()
        {
        }

        public void reset()
        {
            int_field_sub = 0;
            str_field_sub = string.Empty;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is not a MetaTestStructSub.
        /// </summary>
        public virtual void copy(IMetaStruct other) => copyFrom((MetaTestStructSub)other);
        /// <summary>
        /// Both fields are plain assignments. The string reference is shared, and because .NET
        /// strings are immutable, neither object can change the other's text.
        /// </summary>
        public void copyFrom(MetaTestStructSub other)
        {
            reset();
            
            int_field_sub = other.int_field_sub;
            str_field_sub = other.str_field_sub;
        }

        public virtual IMetaStruct clone()
        {
            var result = new MetaTestStructSub();
            result.copy(this);
            return result;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            // For int_field_sub 5 and str_field_sub "a", the output is BeginArray(2), I32 5,
            // String "a", EndArray.
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.None) return err;
            err = writeFields(writer);
            if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            var err = MetaIoError.None;
            if ((err = writer.WriteI32(int_field_sub)) != MetaIoError.None) { return err; }
            if ((err = writer.WriteString(str_field_sub)) != MetaIoError.None) { return err; }
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            err = reader.BeginArray();
            if (err != MetaIoError.None)
            {
                // NoData at the outer array is turned into NotImplemented.
                // MetaTestStruct.readFields then logs that value under its own field name.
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
            // reset runs first, so fields not yet reached when a read fails hold defaults rather
            // than old values.
            reset();
            // Fields are read by ref straight into the object, in the same order writeFields wrote
            // them.
            if ((err = reader.ReadI32(ref int_field_sub)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStructSub.int_field_sub', " + err); return err; }
            if ((err = reader.ReadString(ref str_field_sub)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStructSub.str_field_sub', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount()
        {
            return 2;
        }
    }

    /// <summary>
    /// Eight top-level values in a fixed order: three scalars, one nested struct, then four lists.
    /// </summary>
    public class MetaTestStruct : IMetaStruct
    {
        public int int_field = 0;
        public uint uint_field = 0;
        public string str_field = string.Empty;
        /// <summary>
        /// Starts as a fresh instance and is reused by reset, copyFrom and readFields rather than
        /// replaced, so an outside reference to sub_field keeps pointing at the live object.
        /// </summary>
        public MetaTestStructSub sub_field = new MetaTestStructSub();
        public List<int> int_arr = new List<int>();
        public List<uint> uint_arr = new List<uint>();
        public List<string> str_arr = new List<string>();
        public List<MetaTestStructSub> sub_arr = new List<MetaTestStructSub>();

        public static uint STATIC_CLASS_ID = 37590906;

        public uint CLASS_ID() => 37590906;

        public string CLASS_NAME() => "MetaTestStruct";

        public MetaTestStruct()
        {
        }

        public void reset()
        {
            int_field = 0;
            uint_field = 0;
            str_field = string.Empty;
            // sub_field is replaced only when it is null; otherwise it is reset in place, so the
            // same sub object is kept.
            if (sub_field == null) sub_field = new MetaTestStructSub();
            sub_field.reset();

            if (int_arr == null) int_arr = new List<int>();
            int_arr.Clear();

            if (uint_arr == null) uint_arr = new List<uint>();
            uint_arr.Clear();

            if (str_arr == null) str_arr = new List<string>();
            str_arr.Clear();

            if (sub_arr == null) sub_arr = new List<MetaTestStructSub>();
            sub_arr.Clear();
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is not a MetaTestStruct.
        /// </summary>
        public virtual void copy(IMetaStruct other) => copyFrom((MetaTestStruct)other);
        public void copyFrom(MetaTestStruct other)
        {
            reset();
            
            int_field = other.int_field;
            uint_field = other.uint_field;
            str_field = other.str_field;
            // Copies into the existing sub_field instead of taking other's, so the two structs do
            // not share a sub-object.
            sub_field.copyFrom(other.sub_field);
            
            // Numbers and strings are copied element by element, while sub_arr below gets new
            // MetaTestStructSub instances, which makes the copy deep. A null list in other adds
            // nothing.
            for (var i = 0; other.int_arr != null && i < other.int_arr.Count; i++)
            {
                int_arr.Add(other.int_arr[i]);
            }
            
            for (var i = 0; other.uint_arr != null && i < other.uint_arr.Count; i++)
            {
                uint_arr.Add(other.uint_arr[i]);
            }
            
            for (var i = 0; other.str_arr != null && i < other.str_arr.Count; i++)
            {
                str_arr.Add(other.str_arr[i]);
            }
            
            for (var i = 0; other.sub_arr != null && i < other.sub_arr.Count; i++)
            {
                var src = new MetaTestStructSub();
                src.copyFrom(other.sub_arr[i]);
                sub_arr.Add(src);
            }
        }

        public virtual IMetaStruct clone()
        {
            var result = new MetaTestStruct();
            result.copy(this);
            return result;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            // With int_arr [1, 2] and everything else at its default, the output is BeginArray(8),
            // I32 0, U32 0, String "", then BeginArray(2) I32 0 String "" EndArray for sub_field,
            // then BeginArray(2) I32 1 I32 2 EndArray, then three BeginArray(0) EndArray pairs,
            // and finally EndArray.
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.None) return err;
            err = writeFields(writer);
            if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            var err = MetaIoError.None;
            if ((err = writer.WriteI32(int_field)) != MetaIoError.None) { return err; }
            if ((err = writer.WriteU32(uint_field)) != MetaIoError.None) { return err; }
            if ((err = writer.WriteString(str_field)) != MetaIoError.None) { return err; }
            // sub_field is written through its own write, so it appears as a nested array of two
            // rather than as two loose values.
            if ((err = sub_field.write(writer)) != MetaIoError.None) { return err; }
            // A null list is written as an empty array, which keeps eight top-level values in
            // every complete output.
            if ((err = writer.BeginArray(int_arr != null ? int_arr.Count : 0)) != MetaIoError.None) { return err; }
            for (int i = 0; int_arr != null && i < int_arr.Count; i++)
            {
                if ((err = writer.WriteI32(int_arr[i])) != MetaIoError.None) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
            if ((err = writer.BeginArray(uint_arr != null ? uint_arr.Count : 0)) != MetaIoError.None) { return err; }
            for (int i = 0; uint_arr != null && i < uint_arr.Count; i++)
            {
                if ((err = writer.WriteU32(uint_arr[i])) != MetaIoError.None) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
            if ((err = writer.BeginArray(str_arr != null ? str_arr.Count : 0)) != MetaIoError.None) { return err; }
            for (int i = 0; str_arr != null && i < str_arr.Count; i++)
            {
                if ((err = writer.WriteString(str_arr[i])) != MetaIoError.None) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
            if ((err = writer.BeginArray(sub_arr != null ? sub_arr.Count : 0)) != MetaIoError.None) { return err; }
            for (int i = 0; sub_arr != null && i < sub_arr.Count; i++)
            {
                if ((err = sub_arr[i].write(writer)) != MetaIoError.None) { return err; }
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
            reset();
            if ((err = reader.ReadI32(ref int_field)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.int_field', " + err); return err; }
            if ((err = reader.ReadU32(ref uint_field)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.uint_field', " + err); return err; }
            if ((err = reader.ReadString(ref str_field)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.str_field', " + err); return err; }
            // sub_field.read opens its own outer array, so a missing one comes back as
            // NotImplemented and is logged here under sub_field.
            if ((err = sub_field.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.sub_field', " + err); return err; }
            if((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.int_arr.BeginArray', " + err); return err; }
            {
                var curr_cont = 0;
                // A GetArraySize failure returns without a log entry, unlike the BeginArray and
                // element failures around it.
                err = reader.GetArraySize(ref curr_cont);
                if (err != MetaIoError.None) { return err; }
                // Raising capacity to the declared count avoids regrowth while adding. A count of
                // zero or below leaves capacity alone and adds nothing.
                if (int_arr.Capacity < curr_cont) { int_arr.Capacity = curr_cont; }
                while (curr_cont > 0) 
                {
                    var ret = 0;
                    if ((err = reader.ReadI32(ref ret)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.int_arr.[]', " + err); return err; }
                    int_arr.Add(ret); 
                    curr_cont--;
                }
            }
            if((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.int_arr.EndArray', " + err); return err; }
            if((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.uint_arr.BeginArray', " + err); return err; }
            {
                var curr_cont = 0;
                err = reader.GetArraySize(ref curr_cont);
                if (err != MetaIoError.None) { return err; }
                if (uint_arr.Capacity < curr_cont) { uint_arr.Capacity = curr_cont; }
                while (curr_cont > 0) 
                {
                    // 0u makes ret a uint so it matches ReadU32's ref parameter; a plain 0 would
                    // be an int, which a ref uint parameter does not accept.
                    var ret = 0u;
                    if ((err = reader.ReadU32(ref ret)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.uint_arr.[]', " + err); return err; }
                    uint_arr.Add(ret); 
                    curr_cont--;
                }
            }
            if((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.uint_arr.EndArray', " + err); return err; }
            if((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.str_arr.BeginArray', " + err); return err; }
            {
                var curr_cont = 0;
                err = reader.GetArraySize(ref curr_cont);
                if (err != MetaIoError.None) { return err; }
                if (str_arr.Capacity < curr_cont) { str_arr.Capacity = curr_cont; }
                while (curr_cont > 0) 
                {
                    // A fresh local for each element, so each string added is the one the reader
                    // produced for that slot.
                    var ret = string.Empty;
                    if ((err = reader.ReadString(ref ret)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.str_arr.[]', " + err); return err; }
                    str_arr.Add(ret); 
                    curr_cont--;
                }
            }
            if((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.str_arr.EndArray', " + err); return err; }
            if((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.sub_arr.BeginArray', " + err); return err; }
            {
                var curr_cont = 0;
                err = reader.GetArraySize(ref curr_cont);
                if (err != MetaIoError.None) { return err; }
                if (sub_arr.Capacity < curr_cont) { sub_arr.Capacity = curr_cont; }
                while (curr_cont > 0) 
                {
                    // A new sub object for each element, read through its own read, so every
                    // element is an independent object taken from its own nested array.
                    var ret = new MetaTestStructSub();
                    if ((err = ret.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.sub_arr.[]', " + err); return err; }
                    sub_arr.Add(ret); 
                    curr_cont--;
                }
            }
            if((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStruct.sub_arr.EndArray', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount()
        {
            // Counts int_field, uint_field, str_field, sub_field and the four lists. write uses it
            // as the outer header, so it has to change whenever writeFields does.
            return 8;
        }
    }
}
