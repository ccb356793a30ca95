/*
 * A subclass of MetaTestStructParent that adds one int, int_child, and chains each serialization
 * and copy step to the parent. writeFields and readFields call the base versions before handling
 * int_child, and write and read wrap that in one array, so both sides see the parent's items
 * followed by int_child. The overridden virtual members let code that holds a MetaTestStructParent
 * reach this type's copy, clone and serialization.
 */
using System;
namespace game
{
    /// <summary>
    /// IMetaStruct is listed again so that interface calls map to this class's own CLASS_ID,
    /// CLASS_NAME and reset, which are declared without override.
    /// </summary>
    public class MetaTestStructChild: MetaTestStructParent, IMetaStruct {
        public MetaTestStructChild(): base() {
        }
        public static UInt32 STATIC_CLASS_ID = 79715406;
        public UInt32 CLASS_ID() { return 79715406; }
        public string CLASS_NAME() { return "MetaTestStructChild"; }
        public int int_child;
        public void reset() {
            base.reset();
            int_child = 0;
        }
        public override void copy(IMetaStruct other) { copyFrom((MetaTestStructChild)other); }
        /// <summary>
        /// reset runs before base.copyFrom so that int_child is zeroed along with the parent
        /// fields; int_child is then copied last.
        /// </summary>
        public void copyFrom(MetaTestStructChild other) {
            reset();
            base.copyFrom(other);
            int_child = other.int_child;
        }
        public override IMetaStruct clone() {
            MetaTestStructChild instance = new MetaTestStructChild();
            instance.copy(this);
            return instance;
        }
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = writer.BeginArray(this.getFieldsCount())) != MetaIoError.Ok) return err;
            if ((err = this.writeFields(writer)) != MetaIoError.Ok) return err;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = base.writeFields(writer)) != MetaIoError.Ok) return err;
            if ((err = writer.WriteI32(this.int_child)) != MetaIoError.Ok) return err;
            return err;
        }
        public override MetaIoError read(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok;
            if ((err = reader.BeginArray()) != MetaIoError.Ok)
                return err == MetaIoError.EOF ? MetaIoError.InsufficientSize : err;
            if ((err = this.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.EndArray()) != MetaIoError.Ok) return err;
            return err;
        }
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError err = MetaIoError.Ok; this.reset();
            if ((err = base.readFields(reader)) != MetaIoError.Ok) return err;
            if ((err = reader.ReadI32(ref this.int_child)) != MetaIoError.Ok) { MetaHelper.LogError("Failed read 'MetaTestStructChild.int_child', " + err); return err; }
            return err;
        }
        public override int getFieldsCount() { return 2; }
    }
}
