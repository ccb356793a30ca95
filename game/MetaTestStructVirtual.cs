/*
 * Holds a list of MetaTestStructParent references that may point at derived objects such as
 * MetaTestStructChild. copyFrom fills the list with each source element's virtual clone, so a
 * child element is copied as a child. Serialization writes the list as one nested array inside the
 * single-field outer array and hands each element to MetaHelper.writeGeneric. Reading takes each
 * element from MetaHelper.readGeneric and casts it back to MetaTestStructParent.
 */
using System;
using System.Collections.Generic;
namespace game
{
    public class MetaTestStructVirtual: IMetaStruct {
        public MetaTestStructVirtual() {
        }
        public static UInt32 STATIC_CLASS_ID = 81743510;
        public UInt32 CLASS_ID() { return 81743510; }
        public string CLASS_NAME() { return "MetaTestStructVirtual"; }
        /// <summary>
        /// Initialized here so a new instance starts with an empty list; reset recreates the list
        /// if it was set to null.
        /// </summary>
        public List<MetaTestStructParent> all = new List<MetaTestStructParent>();
        public void reset() {
            if (all == null) all = new List<MetaTestStructParent>();
            all.Clear();
        }
        public virtual void copy(IMetaStruct other) { copyFrom((MetaTestStructVirtual)other); }
        public void copyFrom(MetaTestStructVirtual other) {
            this.reset();
            for (int i0 = 0; other.all != null && i0 < other.all.Count; ++i0) {
                // Each clone is a new object, so the copy shares no elements with the source. The
                // cast throws InvalidCastException if a clone is not a MetaTestStructParent.
                var a0 = (MetaTestStructParent)other.all[i0].clone();
                this.all.Add(a0);
            }
        }
        public virtual IMetaStruct clone() {
            MetaTestStructVirtual instance = new MetaTestStructVirtual();
            instance.copy(this);
            return instance;
        }
        public virtual MetaIoError write(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(this.getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = this.writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(this.all != null ? this.all.Count : 0)) != MetaIoError.Ok) return err;
            for (int i0 = 0; this.all != null && i0 < this.all.Count; ++i0) {
                if ((err = MetaHelper.writeGeneric(writer, this.all[ i0 ])) != MetaIoError.Ok) return err;
            }
            if ((err = writer.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        public virtual MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok)
                return err == MetaIoError.EOF ? MetaIoError.InsufficientSize : err;
            if ((err = this.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        public virtual MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok; this.reset();
            if ((err = reader.BeginArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestStructVirtual.all.BeginArray', " + err); return err; }
            int size0 = 0; if ((err = reader.GetArraySize(ref size0)) != MetaIoError.Ok) return err;
            for (; size0 > 0; --size0) {
                var e0 = new MetaTestStructParent();
                // readGeneric reports its error through err. The method stops and returns err at a
                // null result or a code that is not Ok, and elements already added stay in the
                // list. The cast throws InvalidCastException if the object read is not a
                // MetaTestStructParent.
                if ((e0 = (MetaTestStructParent)MetaHelper.readGeneric(reader, ref err)) == null || err != MetaIoError.Ok) return err;
                this.all.Add(e0);
            }
            if ((err = reader.EndArray()) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestStructVirtual.all.EndArray', " + err); return err; }
            return err;
        }
        /// <summary>
        /// One item: the whole list counts as a single nested array.
        /// </summary>
        public virtual int getFieldsCount() { return 1; }
    }
}
