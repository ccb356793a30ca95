/*
 * Defines three serializable metadata records that share the IMetaStruct contract: a booster
 * prototype, an ability-group prototype that adds no fields of its own, and a localizable string.
 * Each type writes itself as one array whose declared size comes from getFieldsCount, and
 * writeFields emits base-class fields first and then its own fields in a fixed order. readFields
 * resets the object and reads back in that same order, stopping at the first error and logging the
 * name of most fields that fail. copyFrom also resets before copying, and clone builds a new
 * instance and copies into it, so list contents never carry over from an earlier state.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    /// <summary>
    /// Booster prototype that extends ProtoResource; its own fields are serialized after every
    /// field that base.writeFields emits.
    /// </summary>
    public class ProtoBooster : ProtoResource, IMetaStruct
    {
        public uint active_duration;
        public uint extra_duration;
        public uint passive_duration;
        public uint type_id;
        public uint stack_size;
        /// <summary>
        /// The three scripts are created here and never replaced, so reset, copyFrom and readFields
        /// all work on these same instances in place.
        /// </summary>
        public ConfScript equip_script = new ConfScript();
        public ConfScript unequip_script = new ConfScript();
        public ConfScript persistent_script = new ConfScript();
        /// <summary>
        /// Stored as ObscuredFloat, but read and written as plain floats through implicit
        /// conversion.
        /// </summary>
        public ObscuredFloat active_value = 0;
        public ObscuredFloat extra_value = 0;
        /// <summary>
        /// These byte fields act as flags with defaults of 1, 1 and 0; reset restores exactly these
        /// defaults, not zero.
        /// </summary>
        public byte value_is_percent = 1;
        public byte renewable = 1;
        public byte expire_on_new_location = 0;
        /// <summary>
        /// The suffix comes in two forms, a single string and a list of strings; the value_suffix
        /// getter decides which one is used.
        /// </summary>
        public string _value_suffix = string.Empty;
        public List<string> __value_suffix = new List<string>();
        /// <summary>
        /// A non-empty _value_suffix wins and goes through MetaHelper.L_T; if it is empty, the list
        /// goes to MetaHelper.L_FromList instead. The setter only sets the single string, so
        /// setting it to an empty string brings the list back into use.
        /// </summary>
        public string value_suffix { get { return _value_suffix.Length > 0 ? MetaHelper.L_T(_value_suffix) : MetaHelper.L_FromList(__value_suffix); } set { _value_suffix = value; } }
        public static uint STATIC_CLASS_ID = 137326893;
        #region IMetaStruct
        public uint CLASS_ID() { return 137326893; }
        public string CLASS_NAME() { return "ProtoBooster"; }
        /// <summary>
        /// Restores the defaults, including base fields, and keeps the same list and script
        /// objects. A null list is replaced with a new one, so later Add calls do not need a null
        /// check.
        /// </summary>
        public void reset()
        {
            base.reset();
            equip_script.reset();
            unequip_script.reset();
            persistent_script.reset();
            active_duration = 0;
            extra_duration = 0;
            passive_duration = 0;
            type_id = 0;
            stack_size = 0;
            active_value = 0;
            extra_value = 0;
            value_is_percent = 1;
            renewable = 1;
            expire_on_new_location = 0;
            _value_suffix = string.Empty;
            if (__value_suffix == null) { __value_suffix = new List<string>(); }
            __value_suffix.Clear();
        }
        /// <summary>
        /// The cast throws InvalidCastException if other is not a ProtoBooster.
        /// </summary>
        public override void copy(IMetaStruct other) { copyFrom((ProtoBooster)other); }
        public void copyFrom(ProtoBooster other)
        {
            // Resetting first empties __value_suffix, so the loop below leaves exactly the
            // source's entries rather than adding them to old ones.
            reset();
            base.copyFrom(other);
            equip_script.copyFrom(other.equip_script);
            unequip_script.copyFrom(other.unequip_script);
            persistent_script.copyFrom(other.persistent_script);
            active_duration = other.active_duration;
            extra_duration = other.extra_duration;
            passive_duration = other.passive_duration;
            type_id = other.type_id;
            stack_size = other.stack_size;
            active_value = other.active_value;
            extra_value = other.extra_value;
            value_is_percent = other.value_is_percent;
            renewable = other.renewable;
            expire_on_new_location = other.expire_on_new_location;
            _value_suffix = other._value_suffix;
            // A null source list counts as empty. Only the strings are copied, so the two objects
            // never share a list.
            for (int i = 0; other.__value_suffix != null && i < other.__value_suffix.Count; ++i)
            {
                __value_suffix.Add(other.__value_suffix[i]);
            }
        }
        /// <summary>
        /// Builds a new booster and fills it through copy, so a clone gets its own scripts and its
        /// own list.
        /// </summary>
        public override IMetaStruct clone()
        {
            ProtoBooster res = new ProtoBooster();
            res.copy(this);
            return res;
        }
        /// <summary>
        /// Wraps all fields in one array. The size given to BeginArray must match the number of
        /// entries that writeFields actually emits, base fields included.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.OK) { return err; }
            err = writeFields(writer);
            if (err != MetaIoError.OK) { return err; }
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            // Base fields go first; readFields reads them first as well, so changing the order
            // here means changing it there too.
            if ((err = base.writeFields(writer)) != MetaIoError.OK) { return err; }
            if ((err = equip_script.write(writer)) != MetaIoError.OK) { return err; }
            if ((err = unequip_script.write(writer)) != MetaIoError.OK) { return err; }
            if ((err = persistent_script.write(writer)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteU32(active_duration)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteU32(extra_duration)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteU32(passive_duration)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteU32(type_id)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteU32(stack_size)) != MetaIoError.OK) { return err; }
            // Converts the ObscuredFloat implicitly to a float before writing it.
            if ((err = writer.WriteFloat(active_value)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteFloat(extra_value)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteU8(value_is_percent)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteU8(renewable)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteU8(expire_on_new_location)) != MetaIoError.OK) { return err; }
            if ((err = writer.WriteString(_value_suffix)) != MetaIoError.OK) { return err; }
            // The list is written as one nested array entry. A null list is written as an empty
            // array with count 0 instead of being skipped, so the field count stays the same.
            if ((err = writer.BeginArray(__value_suffix != null ? __value_suffix.Count : 0)) != MetaIoError.OK) { return err; }
            for (int i = 0; __value_suffix != null && i < __value_suffix.Count; ++i)
            {
                if ((err = writer.WriteString(__value_suffix[i])) != MetaIoError.OK) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
            return err;
        }
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // An EOF at the start of the array becomes READ_FIXED_ARRAY_SIZE_MISMATCH, so a
            // truncated stream reports a size problem rather than a plain end of data.
            if ((err = reader.BeginArray()) != MetaIoError.OK) { return err != MetaIoError.EOF ? err : MetaIoError.READ_FIXED_ARRAY_SIZE_MISMATCH; }
            if ((err = readFields(reader)) != MetaIoError.OK) { return err; }
            if ((err = reader.EndArray()) != MetaIoError.OK) { return err; }
            return err;
        }
        /// <summary>
        /// Must read the fields in exactly the order writeFields writes them. On failure it returns
        /// at once, so fields read so far keep their new values and the rest keep reset defaults.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            // Resetting here empties the list, so the strings added below replace any earlier
            // contents instead of being appended to them.
            reset();
            if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
            if ((err = equip_script.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.equip_script', " + err); return err; }
            if ((err = unequip_script.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.unequip_script', " + err); return err; }
            if ((err = persistent_script.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.persistent_script', " + err); return err; }
            if ((err = reader.ReadU32(ref active_duration)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.active_duration', " + err); return err; }
            if ((err = reader.ReadU32(ref extra_duration)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.extra_duration', " + err); return err; }
            if ((err = reader.ReadU32(ref passive_duration)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.passive_duration', " + err); return err; }
            if ((err = reader.ReadU32(ref type_id)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.type_id', " + err); return err; }
            if ((err = reader.ReadU32(ref stack_size)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.stack_size', " + err); return err; }
            // The float is read into a local because ReadFloat takes a ref float and cannot write
            // directly into an ObscuredFloat; it is assigned only after a successful read.
            float tmp_active_value = 0;
            if ((err = reader.ReadFloat(ref tmp_active_value)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.active_value', " + err); return err; } active_value = tmp_active_value;
            float tmp_extra_value = 0;
            if ((err = reader.ReadFloat(ref tmp_extra_value)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.extra_value', " + err); return err; } extra_value = tmp_extra_value;
            if ((err = reader.ReadU8(ref value_is_percent)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.value_is_percent', " + err); return err; }
            if ((err = reader.ReadU8(ref renewable)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.renewable', " + err); return err; }
            if ((err = reader.ReadU8(ref expire_on_new_location)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.expire_on_new_location', " + err); return err; }
            if ((err = reader.ReadString(ref _value_suffix)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster._value_suffix', " + err); return err; }
            // Opens the nested array, then asks for its element count. For example, a count of 3
            // reserves capacity and then reads and appends three strings in stream order.
            if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.__value_suffix.BeginArray', " + err); return err; }
            int __value_suffix_length = 0;
            err = reader.GetArraySize(ref __value_suffix_length); if (err != MetaIoError.OK) { return err; }
            // Capacity only ever grows here, which avoids repeated resizing while the loop adds
            // entries.
            if (__value_suffix.Capacity < __value_suffix_length) { __value_suffix.Capacity = __value_suffix_length; }
            for (; __value_suffix_length > 0; --__value_suffix_length)
            {
                string tmp____value_suffix = string.Empty;
                if ((err = reader.ReadString(ref tmp____value_suffix)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.__value_suffix.[]', " + err); return err; }
                __value_suffix.Add(tmp____value_suffix);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ProtoBooster.__value_suffix.EndArray', " + err); return err; }
            return err;
        }
        /// <summary>
        /// The number of array entries that write declares. This type's own writeFields emits 15
        /// entries: three scripts, five uints, two floats, three bytes, the string and the list
        /// array. The rest come from the base class.
        /// </summary>
        public override int getFieldsCount() { return 47; }
        #endregion
    }
    /// <summary>
    /// Ability-group prototype whose whole serialized form is the ProtoBase fields. Every method
    /// here only delegates to the base class or wraps its output.
    /// </summary>
    public class ProtoAbilityGroup : ProtoBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 43919380;
        #region IMetaStruct
        public uint CLASS_ID() { return 43919380; }
        public string CLASS_NAME() { return "ProtoAbilityGroup"; }
        /// <summary>
        /// Has no fields of its own, so resetting means only resetting the base state.
        /// </summary>
        public void reset()
        {
            base.reset();
        }
        public override void copy(IMetaStruct other) { copyFrom((ProtoAbilityGroup)other); }
        public void copyFrom(ProtoAbilityGroup other)
        {
            reset();
            base.copyFrom(other);
        }
        public override IMetaStruct clone()
        {
            ProtoAbilityGroup res = new ProtoAbilityGroup();
            res.copy(this);
            return res;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.OK) { return err; }
            err = writeFields(writer);
            if (err != MetaIoError.OK) { return err; }
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            if ((err = base.writeFields(writer)) != MetaIoError.OK) { return err; }
            return err;
        }
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            if ((err = reader.BeginArray()) != MetaIoError.OK) { return err != MetaIoError.EOF ? err : MetaIoError.READ_FIXED_ARRAY_SIZE_MISMATCH; }
            if ((err = readFields(reader)) != MetaIoError.OK) { return err; }
            if ((err = reader.EndArray()) != MetaIoError.OK) { return err; }
            return err;
        }
        /// <summary>
        /// Resets and then reads only the base fields. Unlike ProtoBooster, a failure here is
        /// returned without its own log message.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            err = base.readFields(reader);
            if (err != MetaIoError.OK) { return err; }
            return err;
        }
        /// <summary>
        /// All 4 declared entries must come from ProtoBase.writeFields, since this type writes
        /// nothing else.
        /// </summary>
        public override int getFieldsCount() { return 4; }
        #endregion
    }
    /// <summary>
    /// Localizable text held either as one string or as a list of strings, serialized as a
    /// two-entry array. It has no base class, so its members are virtual rather than overrides.
    /// </summary>
    public class ConfLocalizableString : IMetaStruct
    {
        public string _text = string.Empty;
        public List<string> __text = new List<string>();
        /// <summary>
        /// Uses the same rule as ProtoBooster.value_suffix: a non-empty _text goes to
        /// MetaHelper.L_T, otherwise __text goes to MetaHelper.L_FromList, and the setter touches
        /// only _text.
        /// </summary>
        public string text { get { return _text.Length > 0 ? MetaHelper.L_T(_text) : MetaHelper.L_FromList(__text); } set { _text = value; } }
        public static uint STATIC_CLASS_ID = 30928298;
        #region IMetaStruct
        public uint CLASS_ID() { return 30928298; }
        public string CLASS_NAME() { return "ConfLocalizableString"; }
        public void reset()
        {
            _text = string.Empty;
            if (__text == null) { __text = new List<string>(); }
            __text.Clear();
        }
        /// <summary>
        /// The cast throws InvalidCastException if other is not a ConfLocalizableString.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((ConfLocalizableString)other); }
        public void copyFrom(ConfLocalizableString other)
        {
            reset();
            _text = other._text;
            for (int i = 0; other.__text != null && i < other.__text.Count; ++i)
            {
                __text.Add(other.__text[i]);
            }
        }
        public virtual IMetaStruct clone()
        {
            ConfLocalizableString res = new ConfLocalizableString();
            res.copy(this);
            return res;
        }
        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.OK) { return err; }
            err = writeFields(writer);
            if (err != MetaIoError.OK) { return err; }
            return writer.EndArray();
        }
        /// <summary>
        /// Emits exactly two entries, the string and then the nested list array, which matches the
        /// 2 returned by getFieldsCount. A null list is written as an empty nested array.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            if ((err = writer.WriteString(_text)) != MetaIoError.OK) { return err; }
            if ((err = writer.BeginArray(__text != null ? __text.Count : 0)) != MetaIoError.OK) { return err; }
            for (int i = 0; __text != null && i < __text.Count; ++i)
            {
                if ((err = writer.WriteString(__text[i])) != MetaIoError.OK) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
            return err;
        }
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            if ((err = reader.BeginArray()) != MetaIoError.OK) { return err != MetaIoError.EOF ? err : MetaIoError.READ_FIXED_ARRAY_SIZE_MISMATCH; }
            if ((err = readFields(reader)) != MetaIoError.OK) { return err; }
            if ((err = reader.EndArray()) != MetaIoError.OK) { return err; }
            return err;
        }
        /// <summary>
        /// reset clears __text first, so after a successful read the list holds only the strings
        /// from the stream. On an error partway through, the entries read so far remain.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;
            reset();
            if ((err = reader.ReadString(ref _text)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLocalizableString._text', " + err); return err; }
            if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLocalizableString.__text.BeginArray', " + err); return err; }
            int __text_length = 0;
            // The nested array size sets how many strings are read; a size of 0 skips the loop and
            // leaves the list empty.
            err = reader.GetArraySize(ref __text_length); if (err != MetaIoError.OK) { return err; }
            if (__text.Capacity < __text_length) { __text.Capacity = __text_length; }
            for (; __text_length > 0; --__text_length)
            {
                string tmp____text = string.Empty;
                if ((err = reader.ReadString(ref tmp____text)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLocalizableString.__text.[]', " + err); return err; }
                __text.Add(tmp____text);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfLocalizableString.__text.EndArray', " + err); return err; }
            return err;
        }
        /// <summary>
        /// Must stay equal to the number of entries writeFields emits: one for _text and one for
        /// the __text array.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
        #endregion
    }
}
