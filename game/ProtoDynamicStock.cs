/*
 * Gives ProtoStock a distinct class id and name while keeping its data and wire format. reset,
 * copyFrom, writeFields and readFields all defer to the ProtoStock versions and add no fields. It
 * overrides write and read so the outer array is opened with this type's getFieldsCount, which
 * equals the base count.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class ProtoDynamicStock : ProtoStock, IMetaStruct
    {
        // static
        public static uint STATIC_CLASS_ID = 42016777;
        // properties

        public new uint CLASS_ID() { return ProtoDynamicStock.STATIC_CLASS_ID; }
        public new string CLASS_NAME() { return "ProtoDynamicStock"; }

        public new void reset()
        {
            base.reset();
        }

        /// <summary>
        /// The cast requires a ProtoDynamicStock, so copying from a plain ProtoStock throws
        /// InvalidCastException.
        /// </summary>
        public override void copy(IMetaStruct other) { copyFrom((ProtoDynamicStock)other); }

        public void copyFrom(ProtoDynamicStock other)
        {
            reset();
            // ProtoStock.copyFrom runs its own reset again before copying the shared fields.
            base.copyFrom(other);
        }

        public override IMetaStruct clone() { var ret = new ProtoDynamicStock(); ret.copy(this); return ret; }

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
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // EofOrCorrupted from BeginArray becomes UnexpectedToken.
            err = reader.BeginArray(); if (err != MetaIoError.None) return err == MetaIoError.EofOrCorrupted ? MetaIoError.UnexpectedToken : err;
            err = this.readFields(reader); if (err != MetaIoError.None) return err;
            err = reader.EndArray(); if (err != MetaIoError.None) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // base.readFields calls ProtoStock.reset again, so the reset here only matters if
            // fields are added to this type.
            this.reset();
            err = base.readFields(reader); if (err != MetaIoError.None) { return err; };
            return err;
        }

        /// <summary>
        /// Returns the same count as ProtoStock, since it writes exactly the same fields.
        /// </summary>
        public override int getFieldsCount() { return base.getFieldsCount(); }
    }
}
