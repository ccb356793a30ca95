namespace game
{
    /// <summary>
    /// A sprite of an atlas.
    /// </summary>
    public class ConfAtlasItem : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 100416756;
        /// <summary>
        /// Never null after reset, since both strings start empty.
        /// </summary>
        public string atlas = string.Empty;
        public string sprite = string.Empty;

        public uint CLASS_ID() { return 100416756; }
        public string CLASS_NAME() { return "ConfAtlasItem"; }

        public void reset()
        {
            atlas = string.Empty;
            sprite = string.Empty;
        }

        public virtual void copy(IMetaStruct other) { copyFrom((ConfAtlasItem)other); }

        /// <summary>
        /// The strings are shared with the source. C# strings are immutable, so reassigning either
        /// side leaves the other unchanged.
        /// </summary>
        public void copyFrom(ConfAtlasItem other)
        {
            reset();
            atlas = other.atlas;
            sprite = other.sprite;
        }

        public virtual IMetaStruct clone() { var ret = new ConfAtlasItem(); ret.copy(this); return ret; }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Written in the order atlas, then sprite, and readFields must read them in that same
        /// order.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteString(atlas); if (err != MetaIoError.OK) return err;
            err = writer.WriteString(sprite); if (err != MetaIoError.OK) return err;
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // If a read fails after atlas, sprite keeps its empty reset value.
            reset();
            err = reader.ReadString(ref atlas); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAtlasItem.atlas', " + err); return err; }
            err = reader.ReadString(ref sprite); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAtlasItem.sprite', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount() { return 2; }
    }
}
