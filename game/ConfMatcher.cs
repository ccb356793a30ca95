using System.Collections.Generic;
namespace game
{
    /// <summary>
    /// Selects units: by tag, party, targets to accept or except, filters and collider tag.
    /// </summary>
    public struct ConfMatcher : IMetaStruct
    {
        /// <summary>
        /// A struct: assignment copies the fields but the filter and ignore lists stay shared. A
        /// default or new ConfMatcher() holds null lists and a null collider_tag until reset runs.
        /// </summary>
        public static uint STATIC_CLASS_ID = 85238075;
        public uint tag;
        public EnumParty party;
        public ConfTarget except;
        public ConfTarget accept;
        public List<string> filter;
        public uint affect_boss;
        public string collider_tag;
        public List<string> ignore;
        public uint only_can_be_target;

        public uint CLASS_ID() { return 85238075; }
        public string CLASS_NAME() { return "ConfMatcher"; }

        public void reset()
        {
            tag = 0;
            party = default(EnumParty);
            except.reset();
            accept.reset();
            // Existing lists are cleared in place, which also empties them for any assignment copy
            // sharing them.
            if (filter == null) filter = new List<string>(); else filter.Clear();
            affect_boss = 0;
            collider_tag = string.Empty;
            if (ignore == null) ignore = new List<string>(); else ignore.Clear();
            only_can_be_target = 0;
        }

        public void copy(IMetaStruct other) { copyFrom((ConfMatcher)other); }

        public void copyFrom(ConfMatcher other)
        {
            // If other shares a list with this value, as an assignment copy or this same value
            // does, reset empties it before AddRange and that list comes out empty.
            reset();
            tag = other.tag;
            party = other.party;
            except.copyFrom(other.except);
            accept.copyFrom(other.accept);
            // Strings are copied by reference into a list owned by this value.
            if (other.filter != null) filter.AddRange(other.filter);
            affect_boss = other.affect_boss;
            collider_tag = other.collider_tag;
            if (other.ignore != null) ignore.AddRange(other.ignore);
            only_can_be_target = other.only_can_be_target;
        }

        /// <summary>
        /// ret starts with null lists; copy runs reset, which creates them. The result is returned
        /// boxed.
        /// </summary>
        public IMetaStruct clone() { var ret = new ConfMatcher(); ret.copy(this); return ret; }

        public MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.OK) return err;
            err = writeFields(writer); if (err != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        public MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            err = writer.WriteU32(tag); if (err != MetaIoError.OK) return err;
            // party goes out as its int value, and readFields casts it back unchecked, so a number
            // no EnumParty member has is kept as is.
            err = writer.WriteI32((int)party); if (err != MetaIoError.OK) return err;
            err = except.write(writer); if (err != MetaIoError.OK) return err;
            err = accept.write(writer); if (err != MetaIoError.OK) return err;
            // Null lists go out as empty arrays.
            err = writer.BeginArray(filter == null ? 0 : filter.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; filter != null && i < filter.Count; i++) {
                err = writer.WriteString(filter[i]); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(affect_boss); if (err != MetaIoError.OK) return err;
            err = writer.WriteString(collider_tag); if (err != MetaIoError.OK) return err;
            err = writer.BeginArray(ignore == null ? 0 : ignore.Count); if (err != MetaIoError.OK) return err;
            for (int i = 0; ignore != null && i < ignore.Count; i++) {
                err = writer.WriteString(ignore[i]); if (err != MetaIoError.OK) return err;
            }
            err = writer.EndArray(); if (err != MetaIoError.OK) return err;
            err = writer.WriteU32(only_can_be_target); if (err != MetaIoError.OK) return err;
            return err;
        }

        public MetaIoError read(IDataReader reader)
        {
            MetaIoError err = reader.BeginArray(); if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
            err = readFields(reader); if (err != MetaIoError.OK) return err;
            return reader.EndArray();
        }

        public MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = reader.ReadU32(ref tag); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.tag', " + err); return err; }
            { int v = 0; err = reader.ReadI32(ref v); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.party', " + err); return err; } party = (EnumParty)v; }
            err = except.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.except', " + err); return err; }
            err = accept.read(reader); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.accept', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.filter', " + err); return err; }
            int filter_count = 0;
            err = reader.GetArraySize(ref filter_count); if (err != MetaIoError.OK) return err;
            for (; filter_count > 0; filter_count--) {
                string v = string.Empty;
                err = reader.ReadString(ref v); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.filter[]', " + err); return err; }
                filter.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.filter', " + err); return err; }
            err = reader.ReadU32(ref affect_boss); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.affect_boss', " + err); return err; }
            err = reader.ReadString(ref collider_tag); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.collider_tag', " + err); return err; }
            err = reader.BeginArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.ignore', " + err); return err; }
            int ignore_count = 0;
            err = reader.GetArraySize(ref ignore_count); if (err != MetaIoError.OK) return err;
            for (; ignore_count > 0; ignore_count--) {
                string v = string.Empty;
                err = reader.ReadString(ref v); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.ignore[]', " + err); return err; }
                ignore.Add(v);
            }
            err = reader.EndArray(); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.ignore', " + err); return err; }
            err = reader.ReadU32(ref only_can_be_target); if (err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfMatcher.only_can_be_target', " + err); return err; }
            return err;
        }

        /// <summary>
        /// Nine fields, in writeFields order: tag, party, except, accept, filter, affect_boss,
        /// collider_tag, ignore, only_can_be_target.
        /// </summary>
        public int getFieldsCount() { return 9; }
    }
}
