/*
 * Defines three value-type records that serialize themselves through IDataWriter and IDataReader
 * as nested arrays. MetaTestPODSub holds one int. MetaTestPOD holds scalars, lists and an embedded
 * MetaTestPODSub. MetaTestPODChild repeats MetaTestPOD's six fields and appends one more int. Each
 * struct is written as one array whose items are its fields in declaration order: each list
 * becomes a nested array of its elements, and each embedded struct becomes its own nested array.
 * read opens the outer array and hands off to readFields, which resets first and then must pull
 * items in exactly the order writeFields pushed them. The write and read methods return a
 * MetaIoError and stop at the first code that is not Ok.
 */
using System;
using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// A single-int record used alone and as the embedded and listed element type of the larger
    /// structs below. Because it is a struct, assigning it or adding it to a list stores a copy of
    /// its value.
    /// </summary>
    public struct MetaTestPODSub: IMetaStruct {
        /// <summary>
        /// Holds the same number CLASS_ID returns, but the two are separate literals, so a change
        /// to one must be made to the other. The field is static but not readonly, so it can be
        /// reassigned at run time.
        /// </summary>
        public static UInt32 STATIC_CLASS_ID = 60092906;
        public UInt32 CLASS_ID() { return 60092906; }
        public string CLASS_NAME() { return "MetaTestPODSub"; }
        public int int_field;
        /// <summary>
        /// Returns the struct to its default state. readFields and copyFrom call it first so no
        /// earlier value survives.
        /// </summary>
        public void reset() {
            this.int_field = 0;
        }
        /// <summary>
        /// Unboxes the interface argument, so passing a different struct type throws
        /// InvalidCastException and passing null throws NullReferenceException instead of copying.
        /// </summary>
        public void copy(IMetaStruct other) { copyFrom((MetaTestPODSub)other); }
        public void copyFrom(MetaTestPODSub other) {
            this.reset();
            this.int_field = other.int_field;
        }
        /// <summary>
        /// instance is a local variable, so copy changes it in place. Returning it boxes the
        /// finished copy as IMetaStruct.
        /// </summary>
        public IMetaStruct clone() {
            MetaTestPODSub instance = new MetaTestPODSub();
            instance.copy(this);
            return instance;
        }
        /// <summary>
        /// Wraps the fields in an array sized by getFieldsCount. For int_field = 5 the writer sees
        /// BeginArray(1), WriteI32(5), EndArray(). An error from any step is returned at once,
        /// leaving the array unclosed.
        /// </summary>
        public MetaIoError write(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(this.getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = this.writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        /// <summary>
        /// Writes only the field items with no surrounding array, so a caller that embeds these
        /// fields must supply BeginArray and EndArray itself. The number of writes here has to
        /// equal getFieldsCount.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.WriteI32(this.int_field)) != MetaIoError.Ok) return err;
            return err;
        }
        public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok;
            // An end of input while opening the array is reported as InsufficientSize. An EOF from
            // any later read is passed through unchanged.
            if ((err = reader.BeginArray()) != MetaIoError.Ok)
                return err == MetaIoError.EOF ? MetaIoError.InsufficientSize : err;
            if ((err = this.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        /// <summary>
        /// Resets before reading, so after a failure the struct keeps the values read so far and
        /// defaults for the rest. Each failed field is logged with its qualified name before the
        /// code is returned.
        /// </summary>
        public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok; this.reset();
            if ((err = reader.ReadI32(ref this.int_field)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODSub.int_field', " + err); return err; }
            return err;
        }
        /// <summary>
        /// Must equal the number of items writeFields emits. read does not compare it with what it
        /// finds in the stream.
        /// </summary>
        public int getFieldsCount() { return 1; }
    }
    /// <summary>
    /// Carries one of each kind of field the serializer handles: a scalar int, a string, lists of
    /// int, string and MetaTestPODSub, and an embedded MetaTestPODSub. The lists are reference
    /// fields inside a value type, so a plain struct assignment makes both copies share the same
    /// list objects.
    /// </summary>
    public struct MetaTestPOD: IMetaStruct {
        public static UInt32 STATIC_CLASS_ID = 268115622;
        public UInt32 CLASS_ID() { return 268115622; }
        public string CLASS_NAME() { return "MetaTestPOD"; }
        public int int_field;
        /// <summary>
        /// Null in a struct made with new MetaTestPOD(), as are the other two lists. reset,
        /// copyFrom and readFields create them, and writeFields treats null as an empty list.
        /// </summary>
        public List<int> int_arr;
        public string str_field;
        public List<string> str_arr;
        /// <summary>
        /// sub is a field, not a property, so calls such as sub.reset() and sub.read() change the
        /// stored value rather than a temporary copy.
        /// </summary>
        public MetaTestPODSub sub;
        public List<MetaTestPODSub> sub_arr;
        /// <summary>
        /// A null list is created; an existing one is cleared in place and reused, so any other
        /// holder of that same list sees it emptied. str_field becomes the empty string, not null.
        /// </summary>
        public void reset() {
            this.int_field = 0;
            if (int_arr == null) int_arr = new List<int>();
            int_arr.Clear();
            this.str_field = string.Empty;
            if (str_arr == null) str_arr = new List<string>();
            str_arr.Clear();
            this.sub.reset();
            if (sub_arr == null) sub_arr = new List<MetaTestPODSub>();
            sub_arr.Clear();
        }
        public void copy(IMetaStruct other) { copyFrom((MetaTestPOD)other); }
        /// <summary>
        /// Copies element by element after reset. The other.X != null tests in each loop condition
        /// let a source whose lists were never created copy as empty lists. Sharing string
        /// references is enough because strings are immutable, while each MetaTestPODSub element is
        /// copied through copyFrom into a new value.
        /// </summary>
        public void copyFrom(MetaTestPOD other) {
            this.reset();
            this.int_field = other.int_field;
            for (int i0 = 0; other.int_arr != null && i0 < other.int_arr.Count; ++i0) {
                int v0 = other.int_arr[i0];
                this.int_arr.Add(v0);
            }
            this.str_field = other.str_field;
            for (int i1 = 0; other.str_arr != null && i1 < other.str_arr.Count; ++i1) {
                string v1 = other.str_arr[i1];
                this.str_arr.Add(v1);
            }
            this.sub.copyFrom(other.sub);
            for (int i2 = 0; other.sub_arr != null && i2 < other.sub_arr.Count; ++i2) {
                var e2 = new MetaTestPODSub();
                e2.copyFrom(other.sub_arr[i2]);
                this.sub_arr.Add(e2);
            }
        }
        /// <summary>
        /// Starts from a default struct whose lists are null, so the reset inside copy gives the
        /// clone its own new lists.
        /// </summary>
        public IMetaStruct clone() {
            MetaTestPOD instance = new MetaTestPOD();
            instance.copy(this);
            return instance;
        }
        public MetaIoError write(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(this.getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = this.writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        /// <summary>
        /// Emits six items in declaration order: int_field, an int array, str_field, a string
        /// array, sub, and an array of sub structures. Each list array is opened with its count,
        /// taken as 0 when the list is null. For int_arr = {3, 4} the writer sees BeginArray(2),
        /// WriteI32(3), WriteI32(4), EndArray().
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.WriteI32(this.int_field)) != MetaIoError.Ok) return err;
            if ((err = writer.BeginArray(this.int_arr != null ? this.int_arr.Count : 0)) != MetaIoError.Ok) return err;
            for (int i0 = 0; this.int_arr != null && i0 < this.int_arr.Count; ++i0) {
                if ((err = writer.WriteI32(this.int_arr[ i0 ])) != MetaIoError.Ok) return err;
            }
            if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
            if ((err = writer.WriteString(this.str_field)) != MetaIoError.Ok) return err;
            if ((err = writer.BeginArray(this.str_arr != null ? this.str_arr.Count : 0)) != MetaIoError.Ok) return err;
            for (int i1 = 0; this.str_arr != null && i1 < this.str_arr.Count; ++i1) {
                if ((err = writer.WriteString(this.str_arr[ i1 ])) != MetaIoError.Ok) return err;
            }
            if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
            // sub.write adds the embedded struct's own BeginArray and EndArray, so sub fills a
            // single item slot here.
            if ((err = this.sub.write(writer)) != MetaIoError.Ok) return err;
            if ((err = writer.BeginArray(this.sub_arr != null ? this.sub_arr.Count : 0)) != MetaIoError.Ok) return err;
            for (int i2 = 0; this.sub_arr != null && i2 < this.sub_arr.Count; ++i2) {
                if ((err = this.sub_arr[ i2 ].write(writer)) != MetaIoError.Ok) return err;
            }
            if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok)
                return err == MetaIoError.EOF ? MetaIoError.InsufficientSize : err;
            if ((err = this.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        /// <summary>
        /// Mirrors writeFields step by step; reordering either side misaligns every later field.
        /// Each list is read by opening its array, asking GetArraySize for the element count,
        /// reading that many elements, then closing the array.
        /// </summary>
        public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok; this.reset();
            if ((err = reader.ReadI32(ref this.int_field)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.int_field', " + err); return err; }
            if ((err = reader.BeginArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.int_arr.BeginArray', " + err); return err; }
            // A GetArraySize failure is returned without a log line, unlike the other steps. A
            // count of zero or below skips the loop.
            int size0 = 0; if ((err = reader.GetArraySize(ref size0)) != MetaIoError.Ok) return err;
            for (; size0 > 0; --size0) {
                int e0 = 0;
                if ((err = reader.ReadI32(ref e0)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.int_arr.[]', " + err); return err; }
                this.int_arr.Add(e0);
            }
            if ((err = reader.EndArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.int_arr.EndArray', " + err); return err; }
            if ((err = reader.ReadString(ref this.str_field)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.str_field', " + err); return err; }
            if ((err = reader.BeginArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.str_arr.BeginArray', " + err); return err; }
            int size1 = 0; if ((err = reader.GetArraySize(ref size1)) != MetaIoError.Ok) return err;
            for (; size1 > 0; --size1) {
                string e1 = string.Empty;
                if ((err = reader.ReadString(ref e1)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.str_arr.[]', " + err); return err; }
                this.str_arr.Add(e1);
            }
            if ((err = reader.EndArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.str_arr.EndArray', " + err); return err; }
            // A failed field inside sub is logged once by MetaTestPODSub.readFields and then again
            // here under 'MetaTestPOD.sub'.
            if ((err = this.sub.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.sub', " + err); return err; }
            if ((err = reader.BeginArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.sub_arr.BeginArray', " + err); return err; }
            int size2 = 0; if ((err = reader.GetArraySize(ref size2)) != MetaIoError.Ok) return err;
            for (; size2 > 0; --size2) {
                // Each element is read into a fresh value and added only after its read succeeds,
                // so a failing element never lands in the list.
                MetaTestPODSub e2 = new MetaTestPODSub();
                if ((err = e2.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.sub_arr.[]', " + err); return err; }
                this.sub_arr.Add(e2);
            }
            if ((err = reader.EndArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPOD.sub_arr.EndArray', " + err); return err; }
            return err;
        }
        /// <summary>
        /// Six items, because each of the three list arrays and the embedded sub counts as one.
        /// </summary>
        public int getFieldsCount() { return 6; }
    }
    /// <summary>
    /// Declares MetaTestPOD's six fields again, in the same order, and appends int_field_sub. Its
    /// first six serialized items therefore have the same layout as a MetaTestPOD, and
    /// int_field_sub is the seventh. There is no inheritance link, so a change to MetaTestPOD's
    /// fields is not picked up here.
    /// </summary>
    public struct MetaTestPODChild: IMetaStruct {
        public static UInt32 STATIC_CLASS_ID = 44301900;
        public UInt32 CLASS_ID() { return 44301900; }
        public string CLASS_NAME() { return "MetaTestPODChild"; }
        public int int_field;
        public List<int> int_arr;
        public string str_field;
        public List<string> str_arr;
        public MetaTestPODSub sub;
        public List<MetaTestPODSub> sub_arr;
        public int int_field_sub;
        public void reset() {
            this.int_field = 0;
            if (int_arr == null) int_arr = new List<int>();
            int_arr.Clear();
            this.str_field = string.Empty;
            if (str_arr == null) str_arr = new List<string>();
            str_arr.Clear();
            this.sub.reset();
            if (sub_arr == null) sub_arr = new List<MetaTestPODSub>();
            sub_arr.Clear();
            this.int_field_sub = 0;
        }
        public void copy(IMetaStruct other) { copyFrom((MetaTestPODChild)other); }
        /// <summary>
        /// Follows the same steps as MetaTestPOD.copyFrom, then copies int_field_sub last.
        /// </summary>
        public void copyFrom(MetaTestPODChild other) {
            this.reset();
            this.int_field = other.int_field;
            for (int i0 = 0; other.int_arr != null && i0 < other.int_arr.Count; ++i0) {
                int v0 = other.int_arr[i0];
                this.int_arr.Add(v0);
            }
            this.str_field = other.str_field;
            for (int i1 = 0; other.str_arr != null && i1 < other.str_arr.Count; ++i1) {
                string v1 = other.str_arr[i1];
                this.str_arr.Add(v1);
            }
            this.sub.copyFrom(other.sub);
            for (int i2 = 0; other.sub_arr != null && i2 < other.sub_arr.Count; ++i2) {
                var e2 = new MetaTestPODSub();
                e2.copyFrom(other.sub_arr[i2]);
                this.sub_arr.Add(e2);
            }
            this.int_field_sub = other.int_field_sub;
        }
        public IMetaStruct clone() {
            MetaTestPODChild instance = new MetaTestPODChild();
            instance.copy(this);
            return instance;
        }
        public MetaIoError write(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(this.getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = this.writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        /// <summary>
        /// Writes the same six items as MetaTestPOD.writeFields, then int_field_sub as the seventh,
        /// after sub_arr's EndArray.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.WriteI32(this.int_field)) != MetaIoError.Ok) return err;
            if ((err = writer.BeginArray(this.int_arr != null ? this.int_arr.Count : 0)) != MetaIoError.Ok) return err;
            for (int i0 = 0; this.int_arr != null && i0 < this.int_arr.Count; ++i0) {
                if ((err = writer.WriteI32(this.int_arr[ i0 ])) != MetaIoError.Ok) return err;
            }
            if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
            if ((err = writer.WriteString(this.str_field)) != MetaIoError.Ok) return err;
            if ((err = writer.BeginArray(this.str_arr != null ? this.str_arr.Count : 0)) != MetaIoError.Ok) return err;
            for (int i1 = 0; this.str_arr != null && i1 < this.str_arr.Count; ++i1) {
                if ((err = writer.WriteString(this.str_arr[ i1 ])) != MetaIoError.Ok) return err;
            }
            if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
            if ((err = this.sub.write(writer)) != MetaIoError.Ok) return err;
            if ((err = writer.BeginArray(this.sub_arr != null ? this.sub_arr.Count : 0)) != MetaIoError.Ok) return err;
            for (int i2 = 0; this.sub_arr != null && i2 < this.sub_arr.Count; ++i2) {
                if ((err = this.sub_arr[ i2 ].write(writer)) != MetaIoError.Ok) return err;
            }
            if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
            if ((err = writer.WriteI32(this.int_field_sub)) != MetaIoError.Ok) return err;
            return err;
        }
        public MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok)
                return err == MetaIoError.EOF ? MetaIoError.InsufficientSize : err;
            if ((err = this.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        /// <summary>
        /// Must read in the same order as writeFields, so int_field_sub is read only after the
        /// sub_arr array has been closed.
        /// </summary>
        public MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok; this.reset();
            if ((err = reader.ReadI32(ref this.int_field)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.int_field', " + err); return err; }
            if ((err = reader.BeginArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.int_arr.BeginArray', " + err); return err; }
            int size0 = 0; if ((err = reader.GetArraySize(ref size0)) != MetaIoError.Ok) return err;
            for (; size0 > 0; --size0) {
                int e0 = 0;
                if ((err = reader.ReadI32(ref e0)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.int_arr.[]', " + err); return err; }
                this.int_arr.Add(e0);
            }
            if ((err = reader.EndArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.int_arr.EndArray', " + err); return err; }
            if ((err = reader.ReadString(ref this.str_field)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.str_field', " + err); return err; }
            if ((err = reader.BeginArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.str_arr.BeginArray', " + err); return err; }
            int size1 = 0; if ((err = reader.GetArraySize(ref size1)) != MetaIoError.Ok) return err;
            for (; size1 > 0; --size1) {
                string e1 = string.Empty;
                if ((err = reader.ReadString(ref e1)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.str_arr.[]', " + err); return err; }
                this.str_arr.Add(e1);
            }
            if ((err = reader.EndArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.str_arr.EndArray', " + err); return err; }
            if ((err = this.sub.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.sub', " + err); return err; }
            if ((err = reader.BeginArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.sub_arr.BeginArray', " + err); return err; }
            int size2 = 0; if ((err = reader.GetArraySize(ref size2)) != MetaIoError.Ok) return err;
            for (; size2 > 0; --size2) {
                MetaTestPODSub e2 = new MetaTestPODSub();
                if ((err = e2.read(reader)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.sub_arr.[]', " + err); return err; }
                this.sub_arr.Add(e2);
            }
            if ((err = reader.EndArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.sub_arr.EndArray', " + err); return err; }
            if ((err = reader.ReadI32(ref this.int_field_sub)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestPODChild.int_field_sub', " + err); return err; }
            return err;
        }
        /// <summary>
        /// Seven: MetaTestPOD's six items plus int_field_sub.
        /// </summary>
        public int getFieldsCount() { return 7; }
    }
}
