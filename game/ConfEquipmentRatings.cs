namespace game
{
    /// <summary>
    /// Adds no fields of its own and serializes exactly the ConfBase fields inside its own array.
    /// </summary>
    public class ConfEquipmentRatings : ConfBase, IMetaStruct
    {
        public static new uint STATIC_CLASS_ID = 59954882;

        public new uint CLASS_ID() { return 59954882; }
        public new string CLASS_NAME() { return "ConfEquipmentRatings"; }

        /// <summary>
        /// This hides ConfBase.reset rather than overriding it. A call through a ConfBase reference
        /// runs the base version directly, which has the same effect here.
        /// </summary>
        public new void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other) { copyFrom((ConfEquipmentRatings)other); }

        public void copyFrom(ConfEquipmentRatings other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone() { var ret = new ConfEquipmentRatings(); ret.copy(this); return ret; }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = base.writeFields(writer); if (err != MetaIoError.OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = base.readFields(reader); if (err != MetaIoError.OK) return err;
            return err;
        }

        /// <summary>
        /// Plus zero, because nothing is added. The total still has to track base.getFieldsCount().
        /// </summary>
        public override int getFieldsCount() { return base.getFieldsCount() + 0; }
    }
}
