/*
 * Extends ProtoStock with a single ConfScript field, on_pickup, serialized after all ProtoStock
 * fields. Each method runs the ProtoStock step first and then handles on_pickup. getFieldsCount
 * adds one to the base count to cover it.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class ProtoSpecialStock : ProtoStock, IMetaStruct
    {
        // static
        public static uint STATIC_CLASS_ID = 27868102;
        // properties
        public ConfScript on_pickup = new ConfScript();

        public new uint CLASS_ID() { return ProtoSpecialStock.STATIC_CLASS_ID; }
        public new string CLASS_NAME() { return "ProtoSpecialStock"; }

        public new void reset()
        {
            base.reset();
            // on_pickup is reset in place, and it is written and read as a nested structure
            // through its own write and read calls.
            this.on_pickup.reset();
        }

        public override void copy(IMetaStruct other) { copyFrom((ProtoSpecialStock)other); }

        public void copyFrom(ProtoSpecialStock other)
        {
            // This reset also clears on_pickup, while base.copyFrom resets and copies only the
            // ProtoStock part because ProtoStock.reset is not virtual.
            reset();
            base.copyFrom(other);
            {
                // The script is copied into this object's existing instance rather than shared.
                this.on_pickup.copyFrom(other.on_pickup);
            }
        }

        public override IMetaStruct clone() { var ret = new ProtoSpecialStock(); ret.copy(this); return ret; }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.None) return err;
            err = this.writeFields(writer); if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.None;
            err = base.writeFields(writer); if (err != MetaIoError.None) { return err; };
            {
                err = on_pickup.write(writer); if (err != MetaIoError.None) { return err; };
            }
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // EofOrCorrupted from BeginArray is reported as UnexpectedToken.
            err = reader.BeginArray(); if (err != MetaIoError.None) return err == MetaIoError.EofOrCorrupted ? MetaIoError.UnexpectedToken : err;
            err = this.readFields(reader); if (err != MetaIoError.None) return err;
            err = reader.EndArray(); if (err != MetaIoError.None) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            this.reset();
            // A base failure is returned without an extra log line here; on_pickup is read only
            // once the whole ProtoStock part has succeeded.
            err = base.readFields(reader); if (err != MetaIoError.None) { return err; };
            err = on_pickup.read(reader); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoSpecialStock." + "on_pickup" + "', " + err); return err; };
            return err;
        }

        /// <summary>
        /// Returns the ProtoStock count plus one for the on_pickup field written after it.
        /// </summary>
        public override int getFieldsCount() { return base.getFieldsCount() + 1; }
    }
}
