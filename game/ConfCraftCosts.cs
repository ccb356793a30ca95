using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// Crafting time tiers, by ascending gold cost.
    /// </summary>
    public class ConfCraftCosts : ConfBase, IMetaStruct
    {
        public static new uint STATIC_CLASS_ID = 189794695;
        /// <summary>
        /// Kept in the order it was written or copied. readFields does not sort it, so ascending
        /// gold_min order rests on the data.
        /// </summary>
        public List<ConfCraftTime> upgrades = new List<ConfCraftTime>();

        public new uint CLASS_ID() { return 189794695; }
        public new string CLASS_NAME() { return "ConfCraftCosts"; }

        /// <summary>
        /// This hides ConfBase.reset rather than overriding it. The list is recreated if null, then
        /// cleared.
        /// </summary>
        public new void reset()
        {
            base.reset();
            if (upgrades == null) upgrades = new List<ConfCraftTime>(); upgrades.Clear();
        }

        public override void copy(IMetaStruct other) { copyFrom((ConfCraftCosts)other); }

        /// <summary>
        /// Each tier is copied into a new ConfCraftTime, so the two lists share no elements. A null
        /// source list leaves this one empty.
        /// </summary>
        public void copyFrom(ConfCraftCosts other)
        {
            reset();
            base.copyFrom(other);
            for (int i = 0; other.upgrades != null && i < other.upgrades.Count; i++) { var v = new ConfCraftTime(); v.copyFrom(other.upgrades[i]); upgrades.Add(v); }
        }

        public override IMetaStruct clone() { var ret = new ConfCraftCosts(); ret.copy(this); return ret; }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            // Base fields must come before upgrades, matching the order in readFields.
            err = base.writeFields(writer); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(upgrades == null ? 0 : upgrades.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; upgrades != null && i < upgrades.Count; i++) {
                err = upgrades[i].write(writer); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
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
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfCraftCosts.upgrades', " + err); return err; }
            int upgrades_count = 0;
            // The loop runs this many times, and a count of zero or below reads no tiers. A
            // failing tier aborts the whole read and leaves the earlier tiers in the list.
            err = reader.GetArraySize(ref upgrades_count); if (err != MetaIoError.OK) return err;
            for (; upgrades_count > 0; upgrades_count--) {
                ConfCraftTime v = new ConfCraftTime();
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfCraftCosts.upgrades[]', " + err); return err; }
                upgrades.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfCraftCosts.upgrades', " + err); return err; }
            return err;
        }

        /// <summary>
        /// One field beyond ConfBase: the upgrades array.
        /// </summary>
        public override int getFieldsCount() { return base.getFieldsCount() + 1; }
    }
}
