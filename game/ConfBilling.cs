/*
 * Copies and serializes a nested billing configuration: ConfBillingItem entries sit in
 * ConfBillingGroup.items, groups sit in ConfBilling.groups, and ConfBillingForCurrency entries sit
 * in ConfBillingMapping.mapping, with the two roots extending ConfBase. Each type writes an array
 * headed by getFieldsCount() and then writes its fields in a fixed order. readFields consumes that
 * same order, so writeFields, readFields and the count must change together. readFields and
 * copyFrom both start with reset, so every load or copy rebuilds the target from defaults. Any
 * non-OK writer or reader result stops the walk and is returned to the caller.
 */
namespace game {
public partial class ConfBillingItem : IMetaStruct {
    /// <summary>
    /// CLASS_ID returns this same number as a literal, so the two must be edited together to stay
    /// in agreement.
    /// </summary>
    public static uint STATIC_CLASS_ID = 34400151;
    public uint CLASS_ID() { return 34400151; }
    public string CLASS_NAME() { return "ConfBillingItem"; }
    /// <summary>
    /// Returns every field to its default in place. An existing reward list, title list or atlas
    /// item is cleared or reset rather than replaced, and only a null one is allocated, so
    /// afterwards none of them is null.
    /// </summary>
    public void reset() {
        id = string.Empty;
        _title = string.Empty;
        usd_price = 0;
        best = 0;
        if (reward == null) { reward = new System.Collections.Generic.List<ItemAmount>(); }
        reward.Clear();
        profit_percent = 0;
        if (icon == null) { icon = new ConfAtlasItem(); }
        icon.reset();
        if (icon_no_bg == null) { icon_no_bg = new ConfAtlasItem(); }
        icon_no_bg.reset();
        custom_success_ui_bg = 0;
        if (__title == null) { __title = new System.Collections.Generic.List<string>(); }
        __title.Clear();
    }

    /// <summary>
    /// The cast throws InvalidCastException when other is not a ConfBillingItem. A null other gets
    /// through the cast and then fails in copyFrom when its fields are read.
    /// </summary>
    public virtual void copy(IMetaStruct other) {
        copyFrom((ConfBillingItem)other);
    }

    /// <summary>
    /// Produces a deep copy. After reset, scalars and strings are assigned, each reward entry is
    /// duplicated into a new ItemAmount, and both atlas items are copied into this object's own
    /// instances, so later changes to other's lists or sub-objects do not reach this one. A null
    /// list on other is treated as empty by the loop conditions.
    /// </summary>
    public void copyFrom(ConfBillingItem other) {
        reset();
        id = other.id;
        _title = other._title;
        usd_price = other.usd_price;
        best = other.best;
        for (int i = 0; other.reward != null && i < other.reward.Count; ++i) {
            var item = new ItemAmount();
            item.copyFrom(other.reward[i]);
            reward.Add(item);
        }
        profit_percent = other.profit_percent;
        // Relies on reset above having created icon and icon_no_bg when they were null.
        icon.copyFrom(other.icon);
        icon_no_bg.copyFrom(other.icon_no_bg);
        custom_success_ui_bg = other.custom_success_ui_bg;
        // Title strings are added by reference, which is enough because strings are immutable.
        for (int i = 0; other.__title != null && i < other.__title.Count; ++i) {
            __title.Add(other.__title[i]);
        }
    }

    /// <summary>
    /// Deep clone through copy, so the result shares no lists or nested structs with this instance.
    /// </summary>
    public virtual IMetaStruct clone() {
        var obj = new ConfBillingItem();
        obj.copy(this);
        return obj;
    }

    /// <summary>
    /// Frames the fields as one array whose declared length is getFieldsCount(). An error from
    /// opening the array, from any field or from closing it is returned as soon as it occurs.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        var err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) { return err; }
        err = writeFields(writer);
        if (err != MetaIoError.OK) { return err; }
        return writer.EndArray();
    }

    /// <summary>
    /// Emits ten top-level values in the order readFields expects: id, _title, usd_price, best, the
    /// reward array, profit_percent, icon, icon_no_bg, custom_success_ui_bg and the __title array.
    /// Reordering, adding or removing one here needs the same change in readFields and
    /// getFieldsCount.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        var err = MetaIoError.OK;
        if ((err = writer.WriteString(id)) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteString(_title)) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteU32(usd_price)) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteU8(best)) != MetaIoError.OK) { return err; }
        // A null list is written as an empty array, so a reader rebuilds it as an empty list
        // rather than null.
        if ((err = writer.BeginArray(reward != null ? reward.Count : 0)) != MetaIoError.OK) { return err; }
        for(int _i0_ = 0; reward != null && _i0_ < reward.Count; ++_i0_) {
            // Each reward entry is written by its own write method, paired with ItemAmount.read in
            // readFields.
            if ((err = reward[_i0_].write(writer)) != MetaIoError.OK) { return err; }
        }
        if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteU32(profit_percent)) != MetaIoError.OK) { return err; }
        if ((err = icon.write(writer)) != MetaIoError.OK) { return err; }
        if ((err = icon_no_bg.write(writer)) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteU8(custom_success_ui_bg)) != MetaIoError.OK) { return err; }
        if ((err = writer.BeginArray(__title != null ? __title.Count : 0)) != MetaIoError.OK) { return err; }
        for(int _i0_ = 0; __title != null && _i0_ < __title.Count; ++_i0_) {
            if ((err = writer.WriteString(__title[_i0_])) != MetaIoError.OK) { return err; }
        }
        if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
        return err;
    }

    /// <summary>
    /// Opens the struct's array, reads the fields and closes it. A CORRUPTED result from the
    /// opening step is returned as NESTED, while every other error, including those from readFields
    /// and EndArray, passes through unchanged. The array length read here is not compared with
    /// getFieldsCount.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        var err = MetaIoError.OK;
        if ((err = reader.BeginArray()) != MetaIoError.OK) { return (err == MetaIoError.CORRUPTED ? MetaIoError.NESTED : err); }
        if ((err = readFields(reader)) != MetaIoError.OK) { return err; }
        if ((err = reader.EndArray()) != MetaIoError.OK) { return err; }
        return err;
    }

    /// <summary>
    /// Loads fields in the order writeFields wrote them. reset runs first, so on failure the object
    /// keeps the fields read so far and defaults for the rest. For example, if usd_price fails, id
    /// and _title hold the read values while best, reward and later fields stay zero or empty. Most
    /// failures are logged with the field name before being returned.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        var err = MetaIoError.OK;
        reset();
        if ((err = reader.ReadString(ref id)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.id', " + err); return err; }
        if ((err = reader.ReadString(ref _title)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem._title', " + err); return err; }
        if ((err = reader.ReadU32(ref usd_price)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.usd_price', " + err); return err; }
        if ((err = reader.ReadU8(ref best)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.best', " + err); return err; }
        // The reward length comes from GetArraySize after BeginArray, and a GetArraySize failure
        // is returned without a log line.
        if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.reward.BeginArray', " + err); return err; }
        {
            var _sz_ = 0;
            err = reader.GetArraySize(ref _sz_);
            if (err != MetaIoError.OK) { return err; }
            // Pre-sizes the list for the incoming count. Capacity is only raised, never lowered,
            // so a reused list keeps any larger buffer.
            if (reward.Capacity < _sz_) { reward.Capacity = _sz_; }
            // Runs exactly _sz_ times: for 3 the test sees 2, 1 and 0, and then -1 stops it. For 0
            // or a negative size the body never runs.
            while (--_sz_ >= 0) {
                var _tmp_reward = new ItemAmount();
                // An entry is added only after its read succeeds, so a failed entry is not left in
                // the list, though earlier entries remain.
                if ((err = _tmp_reward.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.reward.[]', " + err); return err; }
                reward.Add(_tmp_reward);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.reward.EndArray', " + err); return err; }
        }
        if ((err = reader.ReadU32(ref profit_percent)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.profit_percent', " + err); return err; }
        // Reads into the atlas item that reset kept or created, rather than into a new instance.
        if ((err = icon.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.icon', " + err); return err; }
        if ((err = icon_no_bg.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.icon_no_bg', " + err); return err; }
        if ((err = reader.ReadU8(ref custom_success_ui_bg)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.custom_success_ui_bg', " + err); return err; }
        if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.__title.BeginArray', " + err); return err; }
        {
            var _sz_ = 0;
            err = reader.GetArraySize(ref _sz_);
            if (err != MetaIoError.OK) { return err; }
            if (__title.Capacity < _sz_) { __title.Capacity = _sz_; }
            // Same countdown as the reward loop. Each string starts as string.Empty and is filled
            // by ReadString before being appended.
            while (--_sz_ >= 0) {
                var _tmp___title = string.Empty;
                if ((err = reader.ReadString(ref _tmp___title)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.__title.[]', " + err); return err; }
                __title.Add(_tmp___title);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingItem.__title.EndArray', " + err); return err; }
        }
        return err;
    }

    /// <summary>
    /// Number of top-level values writeFields emits, used as the array length in write. It must
    /// match the sequence there.
    /// </summary>
    public virtual int getFieldsCount() {
        return 10;
    }
} // ConfBillingItem

public partial class ConfBillingGroup : IMetaStruct {
    public static uint STATIC_CLASS_ID = 156854403;
    public uint CLASS_ID() { return 156854403; }
    public string CLASS_NAME() { return "ConfBillingGroup"; }
    /// <summary>
    /// Clears items, texts, id and the two fallback lists in place, allocating only the lists that
    /// are null.
    /// </summary>
    public void reset() {
        if (items == null) { items = new System.Collections.Generic.List<ConfBillingItem>(); }
        items.Clear();
        _title = string.Empty;
        _description = string.Empty;
        id = string.Empty;
        if (__title == null) { __title = new System.Collections.Generic.List<string>(); }
        __title.Clear();
        if (__description == null) { __description = new System.Collections.Generic.List<string>(); }
        __description.Clear();
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((ConfBillingGroup)other);
    }

    /// <summary>
    /// Deep copy. Each item is rebuilt through ConfBillingItem.copyFrom, so nested rewards and
    /// atlas items are duplicated too, while the string lists copy their entries.
    /// </summary>
    public void copyFrom(ConfBillingGroup other) {
        reset();
        for (int i = 0; other.items != null && i < other.items.Count; ++i) {
            var item = new ConfBillingItem();
            item.copyFrom(other.items[i]);
            items.Add(item);
        }
        _title = other._title;
        _description = other._description;
        id = other.id;
        for (int i = 0; other.__title != null && i < other.__title.Count; ++i) {
            __title.Add(other.__title[i]);
        }
        for (int i = 0; other.__description != null && i < other.__description.Count; ++i) {
            __description.Add(other.__description[i]);
        }
    }

    public virtual IMetaStruct clone() {
        var obj = new ConfBillingGroup();
        obj.copy(this);
        return obj;
    }

    /// <summary>
    /// Same framing as ConfBillingItem.write, here with a declared length of 6.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        var err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) { return err; }
        err = writeFields(writer);
        if (err != MetaIoError.OK) { return err; }
        return writer.EndArray();
    }

    /// <summary>
    /// Unlike ConfBillingItem, the order starts with the items array. The six values are items,
    /// _title, _description, id, __title and __description, and readFields must read them in this
    /// order.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        var err = MetaIoError.OK;
        if ((err = writer.BeginArray(items != null ? items.Count : 0)) != MetaIoError.OK) { return err; }
        for(int _i0_ = 0; items != null && _i0_ < items.Count; ++_i0_) {
            // Each item writes its own framed array, which ConfBillingItem.read consumes when
            // loading.
            if ((err = items[_i0_].write(writer)) != MetaIoError.OK) { return err; }
        }
        if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteString(_title)) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteString(_description)) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteString(id)) != MetaIoError.OK) { return err; }
        if ((err = writer.BeginArray(__title != null ? __title.Count : 0)) != MetaIoError.OK) { return err; }
        for(int _i0_ = 0; __title != null && _i0_ < __title.Count; ++_i0_) {
            if ((err = writer.WriteString(__title[_i0_])) != MetaIoError.OK) { return err; }
        }
        if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
        if ((err = writer.BeginArray(__description != null ? __description.Count : 0)) != MetaIoError.OK) { return err; }
        for(int _i0_ = 0; __description != null && _i0_ < __description.Count; ++_i0_) {
            if ((err = writer.WriteString(__description[_i0_])) != MetaIoError.OK) { return err; }
        }
        if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
        return err;
    }

    public virtual MetaIoError read(IDataReader reader) {
        var err = MetaIoError.OK;
        // Same CORRUPTED-to-NESTED mapping as ConfBillingItem.read, applied to this group's own
        // opening.
        if ((err = reader.BeginArray()) != MetaIoError.OK) { return (err == MetaIoError.CORRUPTED ? MetaIoError.NESTED : err); }
        if ((err = readFields(reader)) != MetaIoError.OK) { return err; }
        if ((err = reader.EndArray()) != MetaIoError.OK) { return err; }
        return err;
    }

    /// <summary>
    /// reset empties items before loading, so entries from an earlier load never mix with new ones.
    /// Each element is read through ConfBillingItem.read, which opens its own array.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        var err = MetaIoError.OK;
        reset();
        if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.items.BeginArray', " + err); return err; }
        {
            var _sz_ = 0;
            err = reader.GetArraySize(ref _sz_);
            if (err != MetaIoError.OK) { return err; }
            if (items.Capacity < _sz_) { items.Capacity = _sz_; }
            while (--_sz_ >= 0) {
                var _tmp_items = new ConfBillingItem();
                // A corrupted opening of a nested item arrives here as NESTED, because
                // ConfBillingItem.read remaps it, and is logged under items.[].
                if ((err = _tmp_items.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.items.[]', " + err); return err; }
                items.Add(_tmp_items);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.items.EndArray', " + err); return err; }
        }
        if ((err = reader.ReadString(ref _title)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup._title', " + err); return err; }
        if ((err = reader.ReadString(ref _description)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup._description', " + err); return err; }
        if ((err = reader.ReadString(ref id)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.id', " + err); return err; }
        if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.__title.BeginArray', " + err); return err; }
        {
            var _sz_ = 0;
            err = reader.GetArraySize(ref _sz_);
            if (err != MetaIoError.OK) { return err; }
            // Same pre-sizing and countdown as the items loop, applied to the title strings and
            // then to the description strings below.
            if (__title.Capacity < _sz_) { __title.Capacity = _sz_; }
            while (--_sz_ >= 0) {
                var _tmp___title = string.Empty;
                if ((err = reader.ReadString(ref _tmp___title)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.__title.[]', " + err); return err; }
                __title.Add(_tmp___title);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.__title.EndArray', " + err); return err; }
        }
        if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.__description.BeginArray', " + err); return err; }
        {
            var _sz_ = 0;
            err = reader.GetArraySize(ref _sz_);
            if (err != MetaIoError.OK) { return err; }
            if (__description.Capacity < _sz_) { __description.Capacity = _sz_; }
            while (--_sz_ >= 0) {
                var _tmp___description = string.Empty;
                if ((err = reader.ReadString(ref _tmp___description)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.__description.[]', " + err); return err; }
                __description.Add(_tmp___description);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingGroup.__description.EndArray', " + err); return err; }
        }
        return err;
    }

    public virtual int getFieldsCount() {
        // Must equal the six values written by writeFields.
        return 6;
    }
} // ConfBillingGroup

public partial class ConfBilling : ConfBase, IMetaStruct {
    public static uint STATIC_CLASS_ID = 135776445;
    /// <summary>
    /// new hides ConfBase's member rather than overriding it, so a call through a ConfBase
    /// reference gets the base version.
    /// </summary>
    public new uint CLASS_ID() { return 135776445; }
    public new string CLASS_NAME() { return "ConfBilling"; }
    /// <summary>
    /// Also hidden with new, so reset called through a ConfBase reference clears only the base
    /// fields. Here base.reset runs first, and then groups is allocated if null and cleared.
    /// </summary>
    public new void reset() {
        base.reset();
        if (groups == null) { groups = new System.Collections.Generic.List<ConfBillingGroup>(); }
        groups.Clear();
    }

    public override void copy(IMetaStruct other) {
        copyFrom((ConfBilling)other);
    }

    /// <summary>
    /// Resets both base and groups, copies the inherited fields through base.copyFrom, then
    /// deep-copies every group through ConfBillingGroup.copyFrom, which in turn copies its items.
    /// </summary>
    public void copyFrom(ConfBilling other) {
        reset();
        base.copyFrom(other);
        for (int i = 0; other.groups != null && i < other.groups.Count; ++i) {
            var item = new ConfBillingGroup();
            item.copyFrom(other.groups[i]);
            groups.Add(item);
        }
    }

    public override IMetaStruct clone() {
        var obj = new ConfBilling();
        obj.copy(this);
        return obj;
    }

    /// <summary>
    /// Declares 3 values in the header. writeFields fills them with whatever base.writeFields emits
    /// followed by the groups array.
    /// </summary>
    public override MetaIoError write(IDataWriter writer) {
        var err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) { return err; }
        err = writeFields(writer);
        if (err != MetaIoError.OK) { return err; }
        return writer.EndArray();
    }

    /// <summary>
    /// Base fields are written before groups, and readFields reads them in the same sequence, so
    /// the base part must stay first.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) {
        var err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) { return err; }
        if ((err = writer.BeginArray(groups != null ? groups.Count : 0)) != MetaIoError.OK) { return err; }
        for(int _i0_ = 0; groups != null && _i0_ < groups.Count; ++_i0_) {
            if ((err = groups[_i0_].write(writer)) != MetaIoError.OK) { return err; }
        }
        if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
        return err;
    }

    public override MetaIoError read(IDataReader reader) {
        var err = MetaIoError.OK;
        if ((err = reader.BeginArray()) != MetaIoError.OK) { return (err == MetaIoError.CORRUPTED ? MetaIoError.NESTED : err); }
        if ((err = readFields(reader)) != MetaIoError.OK) { return err; }
        if ((err = reader.EndArray()) != MetaIoError.OK) { return err; }
        return err;
    }

    /// <summary>
    /// reset here clears base and groups, and base.readFields then loads the inherited fields
    /// before the groups array. A base failure is returned without an extra log line from this
    /// method.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader) {
        var err = MetaIoError.OK;
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
        if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBilling.groups.BeginArray', " + err); return err; }
        {
            var _sz_ = 0;
            err = reader.GetArraySize(ref _sz_);
            if (err != MetaIoError.OK) { return err; }
            if (groups.Capacity < _sz_) { groups.Capacity = _sz_; }
            while (--_sz_ >= 0) {
                var _tmp_groups = new ConfBillingGroup();
                // Each group read opens its own array with its items read inside it, so one
                // ConfBilling load walks groups, then items, then rewards and atlas items.
                if ((err = _tmp_groups.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBilling.groups.[]', " + err); return err; }
                groups.Add(_tmp_groups);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBilling.groups.EndArray', " + err); return err; }
        }
        return err;
    }

    public override int getFieldsCount() {
        // Header length used by write, covering the base values and the groups array together.
        return 3;
    }
} // ConfBilling

public partial class ConfBillingForCurrency : IMetaStruct {
    public static uint STATIC_CLASS_ID = 255850831;
    public uint CLASS_ID() { return 255850831; }
    public string CLASS_NAME() { return "ConfBillingForCurrency"; }
    /// <summary>
    /// Zeroes the code, table and three stamps, and empties ab_test_tables, creating it only when
    /// null.
    /// </summary>
    public void reset() {
        currency_code = string.Empty;
        table = 0;
        if (ab_test_tables == null) { ab_test_tables = new System.Collections.Generic.List<uint>(); }
        ab_test_tables.Clear();
        ab_test_start_stamp = 0;
        ab_test_end_stamp = 0;
        ab_test_player_reg_stamp_min = 0;
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((ConfBillingForCurrency)other);
    }

    /// <summary>
    /// The table ids are uint values, so adding them copies them and nothing in the list is shared
    /// with other.
    /// </summary>
    public void copyFrom(ConfBillingForCurrency other) {
        reset();
        currency_code = other.currency_code;
        table = other.table;
        for (int i = 0; other.ab_test_tables != null && i < other.ab_test_tables.Count; ++i) {
            ab_test_tables.Add(other.ab_test_tables[i]);
        }
        ab_test_start_stamp = other.ab_test_start_stamp;
        ab_test_end_stamp = other.ab_test_end_stamp;
        ab_test_player_reg_stamp_min = other.ab_test_player_reg_stamp_min;
    }

    public virtual IMetaStruct clone() {
        var obj = new ConfBillingForCurrency();
        obj.copy(this);
        return obj;
    }

    public virtual MetaIoError write(IDataWriter writer) {
        var err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) { return err; }
        err = writeFields(writer);
        if (err != MetaIoError.OK) { return err; }
        return writer.EndArray();
    }

    /// <summary>
    /// Writes six values in order: currency_code, table, the ab_test_tables array of U32,
    /// ab_test_start_stamp, ab_test_end_stamp and ab_test_player_reg_stamp_min. readFields mirrors
    /// this order.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        var err = MetaIoError.OK;
        if ((err = writer.WriteString(currency_code)) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteU32(table)) != MetaIoError.OK) { return err; }
        if ((err = writer.BeginArray(ab_test_tables != null ? ab_test_tables.Count : 0)) != MetaIoError.OK) { return err; }
        for(int _i0_ = 0; ab_test_tables != null && _i0_ < ab_test_tables.Count; ++_i0_) {
            if ((err = writer.WriteU32(ab_test_tables[_i0_])) != MetaIoError.OK) { return err; }
        }
        if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteU32(ab_test_start_stamp)) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteU32(ab_test_end_stamp)) != MetaIoError.OK) { return err; }
        if ((err = writer.WriteU32(ab_test_player_reg_stamp_min)) != MetaIoError.OK) { return err; }
        return err;
    }

    public virtual MetaIoError read(IDataReader reader) {
        var err = MetaIoError.OK;
        if ((err = reader.BeginArray()) != MetaIoError.OK) { return (err == MetaIoError.CORRUPTED ? MetaIoError.NESTED : err); }
        if ((err = readFields(reader)) != MetaIoError.OK) { return err; }
        if ((err = reader.EndArray()) != MetaIoError.OK) { return err; }
        return err;
    }

    /// <summary>
    /// After reset, a failure part way leaves earlier fields loaded and later ones zero. For
    /// example, a failed ab_test_end_stamp read leaves currency_code, table, the tables and the
    /// start stamp set, and the end and minimum stamps at 0.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        var err = MetaIoError.OK;
        reset();
        if ((err = reader.ReadString(ref currency_code)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingForCurrency.currency_code', " + err); return err; }
        if ((err = reader.ReadU32(ref table)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingForCurrency.table', " + err); return err; }
        if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingForCurrency.ab_test_tables.BeginArray', " + err); return err; }
        {
            var _sz_ = 0;
            err = reader.GetArraySize(ref _sz_);
            if (err != MetaIoError.OK) { return err; }
            if (ab_test_tables.Capacity < _sz_) { ab_test_tables.Capacity = _sz_; }
            while (--_sz_ >= 0) {
                // A fresh 0u per element receives the ReadU32 result and is appended only on
                // success.
                var _tmp_ab_test_tables = 0u;
                if ((err = reader.ReadU32(ref _tmp_ab_test_tables)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingForCurrency.ab_test_tables.[]', " + err); return err; }
                ab_test_tables.Add(_tmp_ab_test_tables);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingForCurrency.ab_test_tables.EndArray', " + err); return err; }
        }
        if ((err = reader.ReadU32(ref ab_test_start_stamp)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingForCurrency.ab_test_start_stamp', " + err); return err; }
        if ((err = reader.ReadU32(ref ab_test_end_stamp)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingForCurrency.ab_test_end_stamp', " + err); return err; }
        if ((err = reader.ReadU32(ref ab_test_player_reg_stamp_min)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingForCurrency.ab_test_player_reg_stamp_min', " + err); return err; }
        return err;
    }

    public virtual int getFieldsCount() {
        // Matches the six values written by writeFields.
        return 6;
    }
} // ConfBillingForCurrency

public partial class ConfBillingMapping : ConfBase, IMetaStruct {
    public static uint STATIC_CLASS_ID = 220019827;
    public new uint CLASS_ID() { return 220019827; }
    public new string CLASS_NAME() { return "ConfBillingMapping"; }
    /// <summary>
    /// Hides the base reset as ConfBilling does: base fields are reset first, then the mapping list
    /// is created if null and cleared.
    /// </summary>
    public new void reset() {
        base.reset();
        if (mapping == null) { mapping = new System.Collections.Generic.List<ConfBillingForCurrency>(); }
        mapping.Clear();
    }

    public override void copy(IMetaStruct other) {
        copyFrom((ConfBillingMapping)other);
    }

    /// <summary>
    /// Copies the base fields, then deep-copies each per-currency entry through
    /// ConfBillingForCurrency.copyFrom.
    /// </summary>
    public void copyFrom(ConfBillingMapping other) {
        reset();
        base.copyFrom(other);
        for (int i = 0; other.mapping != null && i < other.mapping.Count; ++i) {
            var item = new ConfBillingForCurrency();
            item.copyFrom(other.mapping[i]);
            mapping.Add(item);
        }
    }

    public override IMetaStruct clone() {
        var obj = new ConfBillingMapping();
        obj.copy(this);
        return obj;
    }

    public override MetaIoError write(IDataWriter writer) {
        var err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) { return err; }
        err = writeFields(writer);
        if (err != MetaIoError.OK) { return err; }
        return writer.EndArray();
    }

    /// <summary>
    /// Base fields come first, then the mapping array, with each entry framed by
    /// ConfBillingForCurrency.write.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) {
        var err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) { return err; }
        if ((err = writer.BeginArray(mapping != null ? mapping.Count : 0)) != MetaIoError.OK) { return err; }
        for(int _i0_ = 0; mapping != null && _i0_ < mapping.Count; ++_i0_) {
            if ((err = mapping[_i0_].write(writer)) != MetaIoError.OK) { return err; }
        }
        if ((err = writer.EndArray()) != MetaIoError.OK) { return err; }
        return err;
    }

    public override MetaIoError read(IDataReader reader) {
        var err = MetaIoError.OK;
        if ((err = reader.BeginArray()) != MetaIoError.OK) { return (err == MetaIoError.CORRUPTED ? MetaIoError.NESTED : err); }
        if ((err = readFields(reader)) != MetaIoError.OK) { return err; }
        if ((err = reader.EndArray()) != MetaIoError.OK) { return err; }
        return err;
    }

    /// <summary>
    /// Mirrors writeFields: base.readFields runs first, then the mapping array is read. Each entry
    /// goes through ConfBillingForCurrency.read, which turns a corrupted opening into NESTED.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader) {
        var err = MetaIoError.OK;
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) { return err; }
        if ((err = reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingMapping.mapping.BeginArray', " + err); return err; }
        {
            var _sz_ = 0;
            err = reader.GetArraySize(ref _sz_);
            if (err != MetaIoError.OK) { return err; }
            if (mapping.Capacity < _sz_) { mapping.Capacity = _sz_; }
            while (--_sz_ >= 0) {
                var _tmp_mapping = new ConfBillingForCurrency();
                if ((err = _tmp_mapping.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingMapping.mapping.[]', " + err); return err; }
                mapping.Add(_tmp_mapping);
            }
            if ((err = reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBillingMapping.mapping.EndArray', " + err); return err; }
        }
        return err;
    }

    public override int getFieldsCount() {
        // Header length for write, covering the base values plus the mapping array.
        return 3;
    }
} // ConfBillingMapping

} // game
