/*
 * Holds asset-packing rules as plain data and converts them to and from the nested array stream of
 * IDataWriter and IDataReader. ConfAssetsPackerSettings owns a list of ConfAssetsPackerRule
 * objects. Its write opens one outer array, then an inner array of rules, and each rule opens its
 * own array of ten values. Reading walks the same nesting in the same order, and each readFields
 * calls reset first, so a value not reached before an error keeps its reset default. Every step
 * returns the first non-SUCCESS code at once, and failed field reads are also logged through
 * MetaHelper.LogError.
 */
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// One packing rule whose ten values travel by position only: the order in writeFields, the
    /// order in readFields and the count in getFieldsCount must stay in step, because the writer
    /// calls carry no field names.
    /// </summary>
    public class ConfAssetsPackerRule : IMetaStruct
    {
        /// <summary>
        /// CLASS_ID returns this number as its own literal and does not read this field, so the two
        /// must be changed together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 211139368u;
        public uint CLASS_ID()
        {
            return 211139368u;
        }
        public string CLASS_NAME()
        {
            return "ConfAssetsPackerRule";
        }
        /// <summary>
        /// The initializers differ from reset in one place: format starts empty here, but reset
        /// sets it to "RGBA8888". A freshly built rule therefore differs from a reset one until
        /// reset, readFields or copyFrom has run.
        /// </summary>
        public string regex = string.Empty;
        public float scale = 1f;
        public float texture_res = 1f;
        public int multipack = 1;
        public string pack_textures = string.Empty;
        public string format = string.Empty;
        public string dithering = string.Empty;
        public int extrude = 1;
        public float px2pt = 1f;
        public List<string> options = new List<string>();
        /// <summary>
        /// Keeps the existing options list object and creates one only when it is null, so any
        /// holder of a reference to the list sees it emptied rather than replaced.
        /// </summary>
        public void reset()
        {
            this.regex = string.Empty;
            this.scale = 1f;
            this.texture_res = 1f;
            this.multipack = 1;
            this.pack_textures = string.Empty;
            this.format = "RGBA8888";
            this.dithering = string.Empty;
            this.extrude = 1;
            this.px2pt = 1f;
            if (this.options == null)
            {
                this.options = new List<string>();
            }
            this.options.Clear();
        }
        /// <summary>
        /// The array wrapper gives one rule the shape [regex, scale, texture_res, multipack,
        /// pack_textures, format, dithering, extrude, px2pt, [options...]].
        /// ConfAssetsPackerSettings writes each rule this way, which is why its readFields reads
        /// rules with read and not readFields.
        /// </summary>
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error;
            error = writer.BeginArray(this.getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return writer.EndArray();
        }
        /// <summary>
        /// Emits the values without the enclosing array, and the order here is the stream order.
        /// The first failing writer call ends the method with its code, and later values are not
        /// written.
        /// </summary>
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = writer.WriteString(this.regex);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteFloat(this.scale);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteFloat(this.texture_res);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteI32(this.multipack);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteString(this.pack_textures);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteString(this.format);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteString(this.dithering);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteI32(this.extrude);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = writer.WriteFloat(this.px2pt);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            // A null options list is written as an empty array, so it reads back as an empty list
            // rather than null.
            error = writer.BeginArray((this.options != null) ? this.options.Count : 0);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            for (int i = 0; this.options != null && i < this.options.Count; i++)
            {
                error = writer.WriteString(this.options[i]);
                if (error != EnumDataIoError.SUCCESS)
                {
                    return error;
                }
            }
            error = writer.EndArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }
        /// <summary>
        /// Expects the array produced by write: it opens the array, reads the ten values, then
        /// closes it. A code from any step is returned unchanged, and field errors have already
        /// been logged by readFields.
        /// </summary>
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = this.readFields(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            return err;
        }
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            // Because reset runs first, a failed read leaves the earlier fields filled and the
            // later ones at reset defaults, and options may hold only the strings read so far.
            this.reset();
            err = reader.ReadString(ref this.regex);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.regex', " + err);
                return err;
            }
            err = reader.ReadFloat(ref this.scale);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.scale', " + err);
                return err;
            }
            err = reader.ReadFloat(ref this.texture_res);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.texture_res', " + err);
                return err;
            }
            err = reader.ReadI32(ref this.multipack);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.multipack', " + err);
                return err;
            }
            err = reader.ReadString(ref this.pack_textures);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.pack_textures', " + err);
                return err;
            }
            err = reader.ReadString(ref this.format);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.format', " + err);
                return err;
            }
            err = reader.ReadString(ref this.dithering);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.dithering', " + err);
                return err;
            }
            err = reader.ReadI32(ref this.extrude);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.extrude', " + err);
                return err;
            }
            err = reader.ReadFloat(ref this.px2pt);
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.px2pt', " + err);
                return err;
            }
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.options.BeginArray', " + err);
                return err;
            }
            // The element count is taken from the reader after the nested array is opened. Setting
            // Capacity to it allocates the list once, and with a size of 0 the loop is skipped and
            // options stays empty.
            int size = 0;
            err = reader.GetArraySize(ref size);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            this.options.Capacity = size;
            // Counts down from size, so for a size of 3 it reads three strings and appends them in
            // stream order.
            while (size > 0)
            {
                string option = string.Empty;
                err = reader.ReadString(ref option);
                if (err != EnumDataIoError.SUCCESS)
                {
                    MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.options.[]', " + err);
                    return err;
                }
                this.options.Add(option);
                size--;
            }
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerRule.options.EndArray', " + err);
                return err;
            }
            return err;
        }
        /// <summary>
        /// Nine scalars plus the options array counted as one value gives 10, which must match what
        /// writeFields emits.
        /// </summary>
        public int getFieldsCount()
        {
            return 10;
        }
        /// <summary>
        /// Strings are shared with other, but the options entries are added to this rule's own
        /// list, so later changes to other's list do not show here. Passing this rule as other
        /// leaves it at reset values, because reset has already cleared the fields and the shared
        /// list before they are read.
        /// </summary>
        public void copyFrom(ConfAssetsPackerRule other)
        {
            this.reset();
            this.regex = other.regex;
            this.scale = other.scale;
            this.texture_res = other.texture_res;
            this.multipack = other.multipack;
            this.pack_textures = other.pack_textures;
            this.format = other.format;
            this.dithering = other.dithering;
            this.extrude = other.extrude;
            this.px2pt = other.px2pt;
            for (int i = 0; other.options != null && i < other.options.Count; i++)
            {
                this.options.Add(other.options[i]);
            }
        }
    }
    /// <summary>
    /// Serialized as a one-element array holding the array of rules, so two rules give [[rule1,
    /// rule2]], where each rule is itself an array.
    /// </summary>
    public class ConfAssetsPackerSettings : IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 189966469u;
        public uint CLASS_ID()
        {
            return 189966469u;
        }
        public string CLASS_NAME()
        {
            return "ConfAssetsPackerSettings";
        }
        public List<ConfAssetsPackerRule> rules = new List<ConfAssetsPackerRule>();
        /// <summary>
        /// Empties the list in place and creates it only when it is null. Removed rules are dropped
        /// from the list but are not reset.
        /// </summary>
        public void reset()
        {
            if (this.rules == null)
            {
                this.rules = new List<ConfAssetsPackerRule>();
            }
            this.rules.Clear();
        }
        public EnumDataIoError write(IDataWriter writer)
        {
            EnumDataIoError error;
            error = writer.BeginArray(this.getFieldsCount());
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            error = this.writeFields(writer);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return writer.EndArray();
        }
        public EnumDataIoError writeFields(IDataWriter writer)
        {
            EnumDataIoError error = EnumDataIoError.SUCCESS;
            error = writer.BeginArray((this.rules != null) ? this.rules.Count : 0);
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            for (int i = 0; this.rules != null && i < this.rules.Count; i++)
            {
                // Each rule is written with write, not writeFields, so every rule is its own
                // nested array, and readFields relies on this by calling read for each rule.
                error = this.rules[i].write(writer);
                if (error != EnumDataIoError.SUCCESS)
                {
                    return error;
                }
            }
            error = writer.EndArray();
            if (error != EnumDataIoError.SUCCESS)
            {
                return error;
            }
            return error;
        }
        public EnumDataIoError read(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = this.readFields(reader);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            return err;
        }
        public EnumDataIoError readFields(IDataReader reader)
        {
            EnumDataIoError err = EnumDataIoError.SUCCESS;
            // Clearing rules first means that reading into an existing settings object replaces
            // its rules instead of appending to them.
            this.reset();
            err = reader.BeginArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerSettings.rules.BeginArray', " + err);
                return err;
            }
            int size = 0;
            err = reader.GetArraySize(ref size);
            if (err != EnumDataIoError.SUCCESS)
            {
                return err;
            }
            this.rules.Capacity = size;
            while (size > 0)
            {
                // A new rule is made for each element and added only after a successful read. On
                // failure the list holds just the rules that were read completely.
                ConfAssetsPackerRule rules = new ConfAssetsPackerRule();
                err = rules.read(reader);
                if (err != EnumDataIoError.SUCCESS)
                {
                    MetaHelper.LogError("Failed read 'ConfAssetsPackerSettings.rules.[]', " + err);
                    return err;
                }
                this.rules.Add(rules);
                size--;
            }
            err = reader.EndArray();
            if (err != EnumDataIoError.SUCCESS)
            {
                MetaHelper.LogError("Failed read 'ConfAssetsPackerSettings.rules.EndArray', " + err);
                return err;
            }
            return err;
        }
        public int getFieldsCount()
        {
            return 1;
        }
        /// <summary>
        /// Deep copy: each rule is a new ConfAssetsPackerRule filled by its own copyFrom, so the
        /// two settings objects share no rule instances and no option lists.
        /// </summary>
        public void copyFrom(ConfAssetsPackerSettings other)
        {
            this.reset();
            for (int i = 0; other.rules != null && i < other.rules.Count; i++)
            {
                ConfAssetsPackerRule tmp = new ConfAssetsPackerRule();
                tmp.copyFrom(other.rules[i]);
                this.rules.Add(tmp);
            }
        }
    }
}
