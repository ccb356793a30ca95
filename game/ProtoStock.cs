/*
 * Describes an item prototype on top of ProtoBase: an inventory icon, prefab, animation and sound
 * names, a byte flag autocollect, and a description held either as a single string or as a list of
 * strings. Serialization appends these fields after the ProtoBase fields in a fixed order, ending
 * with the string list as a nested array. readFields consumes them in that same order. The
 * description property picks between the two description forms when read. ProtoDynamicStock,
 * ProtoKeystone and ProtoSpecialStock derive from it and place their own fields after the ones
 * written here.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    public class ProtoStock : ProtoBase, IMetaStruct
    {
        // static
        public static uint STATIC_CLASS_ID = 5271732;
        // properties
        public byte autocollect;
        public ConfAtlasItem icon = new ConfAtlasItem();
        public string drop_prefab = string.Empty;
        public string collect_prefab = string.Empty;
        public string drop_animation = string.Empty;
        public string _description = string.Empty;
        public string drop_sound = string.Empty;
        /// <summary>
        /// Alternative description form, used by the getter only when _description is empty; it is
        /// serialized as a nested string array.
        /// </summary>
        public List<string> __description = new List<string>();
        // description ->
        public string description
        {
            get
            {
                // A non-empty _description wins even if the list also has entries; an empty one
                // falls back to MetaHelper.L_FromList over the list.
                if (_description.Length > 0)
                {
                    return MetaHelper.L_T(_description);
                }
                else
                {
                    return MetaHelper.L_FromList(__description);
                }
            }
            // The setter changes only _description and leaves the list as it is, so assigning an
            // empty string makes the getter fall back to the list.
            set { _description = value; }
        }
        // description <-

        public uint CLASS_ID() { return ProtoStock.STATIC_CLASS_ID; }
        public string CLASS_NAME() { return "ProtoStock"; }

        /// <summary>
        /// Declared with new, so calls made through a ProtoStock reference, or from ProtoStock's
        /// own methods, run this version even on a derived instance.
        /// </summary>
        public new void reset()
        {
            base.reset();
            if (icon == null) icon = new ConfAtlasItem();
            icon.reset();
            // The icon gets non-empty atlas and sprite defaults after its own reset, and
            // drop_animation is the only string field here with a non-empty default.
            icon.atlas = "inventory_Atlas"; // DEFAULT
            icon.sprite = "item_icon"; // DEFAULT
            drop_prefab = string.Empty;
            collect_prefab = string.Empty;
            drop_animation = "effects/drop_loot"; // DEFAULT
            _description = string.Empty;
            autocollect = 0;
            drop_sound = string.Empty;
            // The list is public and may have been set to null, so it is recreated before being
            // cleared.
            if (__description == null) __description = new List<string>();
            __description.Clear();
        }

        /// <summary>
        /// The cast throws InvalidCastException for an IMetaStruct that is not a ProtoStock.
        /// </summary>
        public override void copy(IMetaStruct other) { copyFrom((ProtoStock)other); }

        public void copyFrom(ProtoStock other)
        {
            reset();
            base.copyFrom(other);
            {
                // icon is copied into the existing instance, so this object never shares its icon
                // with other.
                this.icon.copyFrom(other.icon);
                this.drop_prefab = other.drop_prefab;
                this.collect_prefab = other.collect_prefab;
                this.drop_animation = other.drop_animation;
                this._description = other._description;
                this.autocollect = other.autocollect;
                this.drop_sound = other.drop_sound;
            }
            // reset has already cleared the list, so the source strings are appended to an empty
            // list; a null source list leaves it empty.
            for (int i = 0; other.__description != null && i < other.__description.Count; ++i)
            {
                __description.Add(other.__description[i]);
            }
        }

        public override IMetaStruct clone() { var ret = new ProtoStock(); ret.copy(this); return ret; }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.None) return err;
            err = this.writeFields(writer); if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.None;
            // ProtoBase fields go first, and derived types call this method before writing their
            // own fields, so this order fixes their layout too.
            err = base.writeFields(writer); if (err != MetaIoError.None) { return err; };
            {
                err = icon.write(writer); if (err != MetaIoError.None) { return err; };
                err = writer.WriteString(drop_prefab); if (err != MetaIoError.None) { return err; };
                err = writer.WriteString(collect_prefab); if (err != MetaIoError.None) { return err; };
                err = writer.WriteString(drop_animation); if (err != MetaIoError.None) { return err; };
                err = writer.WriteString(_description); if (err != MetaIoError.None) { return err; };
                // autocollect is the only field written as a single byte.
                err = writer.WriteU8(autocollect); if (err != MetaIoError.None) { return err; };
                err = writer.WriteString(drop_sound); if (err != MetaIoError.None) { return err; };
            }
            // A null list is written as a zero-length array and reads back as an empty list.
            err = writer.BeginArray((__description != null) ? __description.Count : 0); if (err != MetaIoError.None) return err;
            for (int i = 0; __description != null && i < __description.Count; ++i)
            {
                err = writer.WriteString(__description[i]); if (err != MetaIoError.None) { return err; };
            }
            err = writer.EndArray(); if (err != MetaIoError.None) return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // An EofOrCorrupted result from BeginArray is reported as UnexpectedToken.
            err = reader.BeginArray(); if (err != MetaIoError.None) return err == MetaIoError.EofOrCorrupted ? MetaIoError.UnexpectedToken : err;
            err = this.readFields(reader); if (err != MetaIoError.None) return err;
            err = reader.EndArray(); if (err != MetaIoError.None) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // Everything is reset first, so a read that stops partway leaves the fields after the
            // failing one at their defaults; for example, drop_animation goes back to its default
            // if collect_prefab fails.
            this.reset();
            err = base.readFields(reader); if (err != MetaIoError.None) { return err; };
            err = icon.read(reader); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "icon" + "', " + err); return err; };
            err = reader.ReadString(ref drop_prefab); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "drop_prefab" + "', " + err); return err; };
            err = reader.ReadString(ref collect_prefab); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "collect_prefab" + "', " + err); return err; };
            err = reader.ReadString(ref drop_animation); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "drop_animation" + "', " + err); return err; };
            err = reader.ReadString(ref _description); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "_description" + "', " + err); return err; };
            err = reader.ReadU8(ref autocollect); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "autocollect" + "', " + err); return err; };
            err = reader.ReadString(ref drop_sound); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "drop_sound" + "', " + err); return err; };
            {
                err = reader.BeginArray(); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "__description" + "." + "BeginArray" + "', " + err); return err; };
                int size = 0;
                // This failure is returned without logging, unlike the surrounding steps.
                err = reader.GetArraySize(ref size);
                if (err != MetaIoError.None) return err;
                // Capacity is raised once to the announced size and never lowered.
                if (__description.Capacity < size) __description.Capacity = size;
                // size counts down, so a size of 2 reads two strings, and zero or a negative size
                // reads none.
                for (; size > 0; --size)
                {
                    string __description_i = string.Empty;
                    err = reader.ReadString(ref __description_i); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "__description" + ".[]" + "', " + err); return err; };
                    __description.Add(__description_i);
                }
                err = reader.EndArray(); if (err != MetaIoError.None) { MetaHelper.LogError("Failed read 'ProtoStock." + "__description" + "." + "EndArray" + "', " + err); return err; };
            }
            return err;
        }

        /// <summary>
        /// write passes this count to BeginArray for the outer array.
        /// </summary>
        public override int getFieldsCount() { return 13; }
    }
}
