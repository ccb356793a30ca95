using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// Gem prices of extra job slots, lockbox reopening, dungeon replays, arena attempts and resources.
    /// </summary>
    public class ConfExtraPrices : ConfBase, IMetaStruct
    {
        public static new uint STATIC_CLASS_ID = 196725842;
        public uint upgrade_job;
        public uint potion_job;
        public uint lockbox_reopen;
        public uint replay_dungeon;
        public uint pvp_attempt_base;
        public uint pvp_attempt_mult;
        public List<ConfResourcePrice> resource_prices = new List<ConfResourcePrice>();

        public new uint CLASS_ID() { return 196725842; }
        public new string CLASS_NAME() { return "ConfExtraPrices"; }

        /// <summary>
        /// This hides ConfBase.reset. It zeroes the six prices and empties resource_prices,
        /// recreating the list if it is null.
        /// </summary>
        public new void reset()
        {
            base.reset();
            upgrade_job = 0;
            potion_job = 0;
            lockbox_reopen = 0;
            replay_dungeon = 0;
            pvp_attempt_base = 0;
            pvp_attempt_mult = 0;
            if (resource_prices == null) resource_prices = new List<ConfResourcePrice>(); resource_prices.Clear();
        }

        public override void copy(IMetaStruct other) { copyFrom((ConfExtraPrices)other); }

        /// <summary>
        /// The order is reset, then the base fields, then this class's own values. Resource prices
        /// are deep-copied, so the copy shares no ConfResourcePrice with the source. A null source
        /// list gives an empty one.
        /// </summary>
        public void copyFrom(ConfExtraPrices other)
        {
            reset();
            base.copyFrom(other);
            upgrade_job = other.upgrade_job;
            potion_job = other.potion_job;
            lockbox_reopen = other.lockbox_reopen;
            replay_dungeon = other.replay_dungeon;
            pvp_attempt_base = other.pvp_attempt_base;
            pvp_attempt_mult = other.pvp_attempt_mult;
            for (int i = 0; other.resource_prices != null && i < other.resource_prices.Count; i++) { var v = new ConfResourcePrice(); v.copyFrom(other.resource_prices[i]); resource_prices.Add(v); }
        }

        public override IMetaStruct clone() { var ret = new ConfExtraPrices(); ret.copy(this); return ret; }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// The written order is the base fields, upgrade_job, potion_job, lockbox_reopen,
        /// replay_dungeon, pvp_attempt_base, pvp_attempt_mult, then resource_prices. readFields
        /// must follow this order exactly. All six prices are unsigned 32-bit, so reordering would
        /// silently assign values to the wrong fields.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = base.writeFields(writer); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(upgrade_job); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(potion_job); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(lockbox_reopen); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(replay_dungeon); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(pvp_attempt_base); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(pvp_attempt_mult); if (err != MetaIoError.OK) return err;
            // A null list is written with count 0 and reads back as an empty list.
            err = writer.BeginArray(resource_prices == null ? 0 : resource_prices.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; resource_prices != null && i < resource_prices.Count; i++) {
                err = resource_prices[i].write(writer); if (err != MetaIoError.OK) return err;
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
            // Because of the reset, a read that fails partway leaves the prices after the failure
            // at zero. The earlier ones keep what was read.
            reset();
            err = base.readFields(reader); if (err != MetaIoError.OK) return err;
            err = reader.ReadU32(ref upgrade_job); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfExtraPrices.upgrade_job', " + err); return err; }
            err = reader.ReadU32(ref potion_job); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfExtraPrices.potion_job', " + err); return err; }
            err = reader.ReadU32(ref lockbox_reopen); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfExtraPrices.lockbox_reopen', " + err); return err; }
            err = reader.ReadU32(ref replay_dungeon); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfExtraPrices.replay_dungeon', " + err); return err; }
            err = reader.ReadU32(ref pvp_attempt_base); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfExtraPrices.pvp_attempt_base', " + err); return err; }
            err = reader.ReadU32(ref pvp_attempt_mult); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfExtraPrices.pvp_attempt_mult', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfExtraPrices.resource_prices', " + err); return err; }
            int resource_prices_count = 0;
            // Exactly this many entries are read, and zero or a negative count adds none.
            err = reader.GetArraySize(ref resource_prices_count); if (err != MetaIoError.OK) return err;
            for (; resource_prices_count > 0; resource_prices_count--) {
                ConfResourcePrice v = new ConfResourcePrice();
                // One failing entry aborts the whole read, and the entries before it remain in the
                // list.
                err = v.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfExtraPrices.resource_prices[]', " + err); return err; }
                resource_prices.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfExtraPrices.resource_prices', " + err); return err; }
            return err;
        }

        /// <summary>
        /// Seven on top of the ConfBase count: six prices plus the resource_prices array.
        /// </summary>
        public override int getFieldsCount() { return base.getFieldsCount() + 7; }
    }
}
