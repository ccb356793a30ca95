using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// Loot options to choose from.
    /// </summary>
    public class ProtoLootOptions : ProtoBase, IMetaStruct
    {
        /// <summary>
        /// Both ids are hidden with new, not overridden, so a call through a ProtoBase variable
        /// gets the base's id. CLASS_ID() returns this same number.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 90189591;
        public List<ConfLootOption> items = new List<ConfLootOption>();

        public new uint CLASS_ID() { return 90189591; }
        public new string CLASS_NAME() { return "ProtoLootOptions"; }

        public new void reset()
        {
            base.reset();
            // Keeps the same list object and empties it; a null list is replaced first.
            if (items == null) items = new List<ConfLootOption>(); items.Clear();
        }

        public override void copy(IMetaStruct other) { copyFrom((ProtoLootOptions)other); }

        public void copyFrom(ProtoLootOptions other)
        {
            // reset runs first so that no old items survive. Each item is deep-copied, not shared.
            reset();
            base.copyFrom(other);
            for (int i = 0; other.items != null && i < other.items.Count; i++) { var v = new ConfLootOption(); v.copyFrom(other.items[i]); items.Add(v); }
        }

        public override IMetaStruct clone() { var ret = new ProtoLootOptions(); ret.copy(this); return ret; }

        public override MetaIoError write(IDataWriter writer)
        {
            // One array of getFieldsCount() entries: the base's fields, then items as a nested
            // array.
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = base.writeFields(writer); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(items == null ? 0 : items.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; items != null && i < items.Count; i++) {
                err = items[i].write(writer); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            // A stream that ends before the struct starts is reported as STRUCT_TOO_SHORT, not
            // EOF.
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // Reading appends to a cleared list. On an error the list keeps the items read so far.
            reset();
            err = base.readFields(reader); if (err != MetaIoError.OK) return err;
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoLootOptions.items', " + err); return err; }
            int items_count = 0;
            err = reader.GetArraySize(ref items_count); if (err != MetaIoError.OK) return err;
            for (; items_count > 0; items_count--) {
                ConfLootOption v = new ConfLootOption();
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoLootOptions.items[]', " + err); return err; }
                items.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoLootOptions.items', " + err); return err; }
            return err;
        }

        /// <summary>
        /// One more than the base for the items array; this must match what writeFields emits.
        /// </summary>
        public override int getFieldsCount() { return base.getFieldsCount() + 1; }
    }
}
