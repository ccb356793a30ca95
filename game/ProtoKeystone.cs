/*
 * Extends ProtoStock with a small icon, a price_in_gems value and a region number, appended after
 * the ProtoStock fields on the wire. writeFields writes the base fields first and then small_icon,
 * price_in_gems and region. readFields reads the base part first and then the three extras in the
 * same order. reset applies the base defaults and then gives small_icon its own atlas and sprite
 * defaults.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class ProtoKeystone : ProtoStock, IMetaStruct
    {
        // static
        public static uint STATIC_CLASS_ID = 260928566;
        // properties
        public uint region;
        /// <summary>
        /// Written and read as a nested structure through its own write and read calls.
        /// </summary>
        public ConfAtlasItem small_icon = new ConfAtlasItem();
        public ObscuredFloat price_in_gems = 0;

        public new uint CLASS_ID() { return ProtoKeystone.STATIC_CLASS_ID; }
        public new string CLASS_NAME() { return "ProtoKeystone"; }

        public new void reset()
        {
            base.reset();
            // small_icon is public and may have been set to null, so it is recreated before being
            // reset.
            if (small_icon == null) small_icon = new ConfAtlasItem();
            small_icon.reset();
            small_icon.atlas = "inventory_Atlas"; // DEFAULT
            small_icon.sprite = "item_icon"; // DEFAULT
            price_in_gems = 0; // DEFAULT
            region = 0; // DEFAULT
        }

        public override void copy(IMetaStruct other) { copyFrom((ProtoKeystone)other); }

        public void copyFrom(ProtoKeystone other)
        {
            // reset calls ProtoKeystone.reset, while base.copyFrom calls ProtoStock.reset because
            // reset is declared with new and is not virtual; base fields are therefore cleared
            // twice and the extra fields once.
            reset();
            base.copyFrom(other);
            {
                // small_icon is copied into the existing instance, not shared with other.
                this.small_icon.copyFrom(other.small_icon);
                this.price_in_gems = other.price_in_gems;
                this.region = other.region;
            }
        }

        public override IMetaStruct clone() { var ret = new ProtoKeystone(); ret.copy(this); return ret; }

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
                err = small_icon.write(writer); if (err != MetaIoError.None) { return err; };
                // The ObscuredFloat is converted to a plain float for writing.
                err = writer.WriteFloat((float)price_in_gems); if (err != MetaIoError.None) { return err; };
                err = writer.WriteU32(region); if (err != MetaIoError.None) { return err; };
            }
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // EofOrCorrupted from BeginArray is returned as UnexpectedToken.
            err = reader.BeginArray(); if (err != MetaIoError.None) return err == MetaIoError.EofOrCorrupted ? MetaIoError.UnexpectedToken : err;
            err = this.readFields(reader); if (err != MetaIoError.None) return err;
            err = reader.EndArray(); if (err != MetaIoError.None) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            this.reset();
            err = base.readFields(reader); if (err != MetaIoError.None) { return err; };
            err = small_icon.read(reader); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoKeystone." + "small_icon" + "', " + err); return err; };
            {
                // ReadFloat needs a ref float, so the value passes through a local before being
                // stored in the ObscuredFloat.
                float __price_in_gems = 0.0f;
                err = reader.ReadFloat(ref __price_in_gems); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoKeystone." + "price_in_gems" + "', " + err); return err; };
                price_in_gems = __price_in_gems;
            }
            err = reader.ReadU32(ref region); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoKeystone." + "region" + "', " + err); return err; };
            return err;
        }

        public override int getFieldsCount() { return 14; }
    }
}
