/*
 * Extends ProtoLockbox with three ordered lists, quality sections, supersets and loot entries, and
 * serializes them after the base's own fields inside one array. writeFields first calls
 * base.writeFields, then writes each list as a nested array of its elements; readFields resets,
 * calls base.readFields, and reads the three arrays in the same order, so the order of these
 * blocks fixes the stream layout. copyFrom resets, runs the base copy, and rebuilds each list with
 * newly allocated elements filled by their copyFrom. reset, CLASS_ID and CLASS_NAME are declared
 * new rather than override, so which version runs depends on the static type of the reference.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace game
{
    public class ProtoDungeonLockbox : ProtoLockbox, IMetaStruct
    {
        public List<ConfDungeonLockboxQualitySection> quality_sections = new List<ConfDungeonLockboxQualitySection>();
        public List<ConfDungeonLockboxSuperset> superset = new List<ConfDungeonLockboxSuperset>();
        public List<ConfDungeonLockboxLoot> loot = new List<ConfDungeonLockboxLoot>();

        public static uint STATIC_CLASS_ID = 152767120;
        /// <summary>
        /// Because this hides rather than overrides, a ProtoDungeonLockbox held through a
        /// ProtoLockbox reference answers CLASS_ID with the base class's version.
        /// </summary>
        public new uint CLASS_ID() { return 152767120; }
        public new string CLASS_NAME() { return "ProtoDungeonLockbox"; }

        public new void reset()
        {
            // The base part is reset first, then each list is created if null and cleared in every
            // case, since Clear sits outside the if.
            base.reset();
            if (quality_sections == null) quality_sections = new List<ConfDungeonLockboxQualitySection>(); quality_sections.Clear();
            if (superset == null) superset = new List<ConfDungeonLockboxSuperset>(); superset.Clear();
            if (loot == null) loot = new List<ConfDungeonLockboxLoot>(); loot.Clear();
        }

        public override void copy(IMetaStruct other)
        {
            // Overrides the base's virtual copy, so copy called through a base reference still
            // reaches this copyFrom; an argument of another type throws InvalidCastException.
            copyFrom((ProtoDungeonLockbox)other);
        }

        public void copyFrom(ProtoDungeonLockbox other)
        {
            // This reset empties the three lists before base.copyFrom runs, so the loops below
            // append to empty lists.
            reset();
            base.copyFrom(other);
            // Null source lists are treated as empty; each element is a new object filled by
            // copyFrom, not a shared reference.
            for (int i = 0; other.quality_sections != null && i < other.quality_sections.Count; ++i)
            {
                ConfDungeonLockboxQualitySection elem = new ConfDungeonLockboxQualitySection();
                elem.copyFrom(other.quality_sections[i]);
                quality_sections.Add(elem);
            }
            for (int i = 0; other.superset != null && i < other.superset.Count; ++i)
            {
                ConfDungeonLockboxSuperset elem = new ConfDungeonLockboxSuperset();
                elem.copyFrom(other.superset[i]);
                superset.Add(elem);
            }
            for (int i = 0; other.loot != null && i < other.loot.Count; ++i)
            {
                ConfDungeonLockboxLoot elem = new ConfDungeonLockboxLoot();
                elem.copyFrom(other.loot[i]);
                loot.Add(elem);
            }
        }

        public override IMetaStruct clone()
        {
            // Creating a ProtoDungeonLockbox here makes the overridden copy run, so all three
            // lists are copied along with the base fields.
            ProtoDungeonLockbox other = new ProtoDungeonLockbox();
            other.copy(this);
            return other;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.NoError) return error;
            error = writeFields(writer);
            if (error != MetaIoError.NoError) return error;
            return writer.EndArray();
        }
        
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.NoError;
            // Base fields come first, matching readFields, which calls base.readFields before
            // reading the three arrays.
            if ((error = base.writeFields(writer)) != MetaIoError.NoError) return error;
            // A null list is written as a zero-length array, so the three nested arrays are
            // present in the stream in every case.
            if ((error = writer.BeginArray(this.quality_sections != null ? this.quality_sections.Count : 0)) != MetaIoError.NoError) return error;
            for (int i = 0; this.quality_sections != null && i < this.quality_sections.Count; ++i)
            {
                    if ((error = this.quality_sections[i].write(writer)) != MetaIoError.NoError) return error;
            }
            if ((error = writer.EndArray()) != MetaIoError.NoError) return error;
                        if ((error = writer.BeginArray(this.superset != null ? this.superset.Count : 0)) != MetaIoError.NoError) return error;
            for (int i = 0; this.superset != null && i < this.superset.Count; ++i)
            {
                    if ((error = this.superset[i].write(writer)) != MetaIoError.NoError) return error;
            }
            if ((error = writer.EndArray()) != MetaIoError.NoError) return error;
                        if ((error = writer.BeginArray(this.loot != null ? this.loot.Count : 0)) != MetaIoError.NoError) return error;
            for (int i = 0; this.loot != null && i < this.loot.Count; ++i)
            {
                    if ((error = this.loot[i].write(writer)) != MetaIoError.NoError) return error;
            }
            if ((error = writer.EndArray()) != MetaIoError.NoError) return error;
            
            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            error = reader.BeginArray();
            // UnexpectedValue when opening the struct's array is reported as
            // UnexpectedStructBegin; other errors pass through.
            if (error != MetaIoError.NoError) return error == MetaIoError.UnexpectedValue ? MetaIoError.UnexpectedStructBegin : error;
            error = readFields(reader);
            if (error != MetaIoError.NoError) return error;
            error = reader.EndArray();
            if (error != MetaIoError.NoError) return error;
            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            reset();
            // The base fields are read after this reset by the base's own readFields; a base
            // failure returns its error without a log line here.
            if ((error = base.readFields(reader)) != MetaIoError.NoError) return error;

            if ((error = reader.BeginArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoDungeonLockbox.quality_sections.BeginArray', " + error));
                return error;
            }
            int quality_sections_count = 0;
            // A failed size read returns without logging, unlike the other failures in this
            // method.
            if ((error = reader.GetArraySize(ref quality_sections_count)) != MetaIoError.NoError) return error;
            // Reserving capacity up front avoids reallocation during Add, e.g. a count of 12 sets
            // capacity 12; a zero or negative count leaves capacity alone and skips the loop.
            if (this.quality_sections.Capacity < quality_sections_count) this.quality_sections.Capacity = quality_sections_count;
            for (; quality_sections_count > 0; quality_sections_count--)
            {
                ConfDungeonLockboxQualitySection elem = new ConfDungeonLockboxQualitySection();
                if ((error = elem.read(reader)) != MetaIoError.NoError)
                {
                    MetaHelper.LogError(("Failed read 'ProtoDungeonLockbox.quality_sections.[]', " + error));
                    // Elements read before the failure stay in quality_sections, and the superset
                    // and loot lists stay empty from the reset.
                    return error;
                }
                this.quality_sections.Add(elem);
            }
            if ((error = reader.EndArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoDungeonLockbox.quality_sections.EndArray', " + error));
                return error;
            }
                                    
            if ((error = reader.BeginArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoDungeonLockbox.superset.BeginArray', " + error));
                return error;
            }
            int superset_count = 0;
            if ((error = reader.GetArraySize(ref superset_count)) != MetaIoError.NoError) return error;
            // Same capacity rule as for quality_sections.
            if (this.superset.Capacity < superset_count) this.superset.Capacity = superset_count;
            for (; superset_count > 0; superset_count--)
            {
                ConfDungeonLockboxSuperset elem = new ConfDungeonLockboxSuperset();
                if ((error = elem.read(reader)) != MetaIoError.NoError)
                {
                    MetaHelper.LogError(("Failed read 'ProtoDungeonLockbox.superset.[]', " + error));
                    // On failure, superset keeps the elements read so far and loot stays empty.
                    return error;
                }
                this.superset.Add(elem);
            }
            if ((error = reader.EndArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoDungeonLockbox.superset.EndArray', " + error));
                return error;
            }
                                    
            if ((error = reader.BeginArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoDungeonLockbox.loot.BeginArray', " + error));
                return error;
            }
            int loot_count = 0;
            if ((error = reader.GetArraySize(ref loot_count)) != MetaIoError.NoError) return error;
            // Same capacity rule as for the other two lists.
            if (this.loot.Capacity < loot_count) this.loot.Capacity = loot_count;
            for (; loot_count > 0; loot_count--)
            {
                ConfDungeonLockboxLoot elem = new ConfDungeonLockboxLoot();
                if ((error = elem.read(reader)) != MetaIoError.NoError)
                {
                    MetaHelper.LogError(("Failed read 'ProtoDungeonLockbox.loot.[]', " + error));
                    // On failure, loot keeps the elements read so far; the other lists and base
                    // fields keep what was read.
                    return error;
                }
                this.loot.Add(elem);
            }
            if ((error = reader.EndArray()) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ProtoDungeonLockbox.loot.EndArray', " + error));
                return error;
            }
                        
            return error;
        }

        /// <summary>
        /// This count is handed to BeginArray as the struct's element count and covers the base's
        /// values plus the three arrays written here, so adding or removing a field at either level
        /// means changing this number.
        /// </summary>
        public override int getFieldsCount() { return 32; }
    }
}
