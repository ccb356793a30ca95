using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// Loot settings: affixes, loot and gold discounts by level difference, and the level gap allowed
    /// before the location loot penalty.
    /// </summary>
    public class ConfLootSettings : ConfBase, IMetaStruct
    {
        public static new uint STATIC_CLASS_ID = 102504536;
        public List<ConfAffixes> affixes = new List<ConfAffixes>();
        public List<ConfLootDiscounter> unit_loot_disc = new List<ConfLootDiscounter>();
        public List<ConfLootDiscounter> gold_loot_disc = new List<ConfLootDiscounter>();
        public float location_level_adjust_after;

        public new uint CLASS_ID() { return 102504536; }
        public new string CLASS_NAME() { return "ConfLootSettings"; }

        public new void reset()
        {
            base.reset();
            // Each list is emptied in place; location_level_adjust_after returns to 0.
            if (affixes == null) affixes = new List<ConfAffixes>(); affixes.Clear();
            if (unit_loot_disc == null) unit_loot_disc = new List<ConfLootDiscounter>(); unit_loot_disc.Clear();
            if (gold_loot_disc == null) gold_loot_disc = new List<ConfLootDiscounter>(); gold_loot_disc.Clear();
            location_level_adjust_after = 0f;
        }

        public override void copy(IMetaStruct other) { copyFrom((ConfLootSettings)other); }

        public void copyFrom(ConfLootSettings other)
        {
            reset();
            base.copyFrom(other);
            // Each affix and discounter is copied into a new element, so the copy shares no items
            // with other.
            for (int i = 0; other.affixes != null && i < other.affixes.Count; i++) { var v = new ConfAffixes(); v.copyFrom(other.affixes[i]); affixes.Add(v); }
            for (int i = 0; other.unit_loot_disc != null && i < other.unit_loot_disc.Count; i++) { var v = new ConfLootDiscounter(); v.copyFrom(other.unit_loot_disc[i]); unit_loot_disc.Add(v); }
            for (int i = 0; other.gold_loot_disc != null && i < other.gold_loot_disc.Count; i++) { var v = new ConfLootDiscounter(); v.copyFrom(other.gold_loot_disc[i]); gold_loot_disc.Add(v); }
            location_level_adjust_after = other.location_level_adjust_after;
        }

        public override IMetaStruct clone() { var ret = new ConfLootSettings(); ret.copy(this); return ret; }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Writes the base fields, then affixes, unit_loot_disc, gold_loot_disc and
        /// location_level_adjust_after. Values go out by position with no field names, so
        /// readFields must take them in this same order.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = base.writeFields(writer); if (err != MetaIoError.OK) return err;
            // Null lists are written as empty arrays and read back as empty lists.
            err = writer.BeginArray(affixes == null ? 0 : affixes.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; affixes != null && i < affixes.Count; i++) {
                err = affixes[i].write(writer); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(unit_loot_disc == null ? 0 : unit_loot_disc.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; unit_loot_disc != null && i < unit_loot_disc.Count; i++) {
                err = unit_loot_disc[i].write(writer); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(gold_loot_disc == null ? 0 : gold_loot_disc.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; gold_loot_disc != null && i < gold_loot_disc.Count; i++) {
                err = gold_loot_disc[i].write(writer); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            err = writer.WriteFloat(location_level_adjust_after); if (err != MetaIoError.OK) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            // EOF before the struct opens becomes STRUCT_TOO_SHORT; errors after that are returned
            // unchanged.
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // Reset first, so reading into a used object does not append to old lists; a failure
            // midway leaves the lists read so far.
            reset();
            err = base.readFields(reader); if (err != MetaIoError.OK) return err;
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.affixes', " + err); return err; }
            int affixes_count = 0;
            err = reader.GetArraySize(ref affixes_count); if (err != MetaIoError.OK) return err;
            // Counts down from the declared size; a zero or negative size reads nothing.
            for (; affixes_count > 0; affixes_count--) {
                ConfAffixes v = new ConfAffixes();
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.affixes[]', " + err); return err; }
                affixes.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.affixes', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.unit_loot_disc', " + err); return err; }
            int unit_loot_disc_count = 0;
            err = reader.GetArraySize(ref unit_loot_disc_count); if (err != MetaIoError.OK) return err;
            for (; unit_loot_disc_count > 0; unit_loot_disc_count--) {
                ConfLootDiscounter v = new ConfLootDiscounter();
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.unit_loot_disc[]', " + err); return err; }
                unit_loot_disc.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.unit_loot_disc', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.gold_loot_disc', " + err); return err; }
            int gold_loot_disc_count = 0;
            err = reader.GetArraySize(ref gold_loot_disc_count); if (err != MetaIoError.OK) return err;
            for (; gold_loot_disc_count > 0; gold_loot_disc_count--) {
                ConfLootDiscounter v = new ConfLootDiscounter();
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.gold_loot_disc[]', " + err); return err; }
                gold_loot_disc.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.gold_loot_disc', " + err); return err; }
            err = reader.ReadFloat(ref location_level_adjust_after); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLootSettings.location_level_adjust_after', " + err); return err; }
            return err;
        }

        /// <summary>
        /// Base fields plus four: three lists and the float. Change together with writeFields and
        /// readFields.
        /// </summary>
        public override int getFieldsCount() { return base.getFieldsCount() + 4; }
    }
}
