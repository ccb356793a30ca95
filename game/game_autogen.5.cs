/*
 * Defines config records that are deep-copied and serialized as arrays of values: two tables that
 * map a UInt32 from value to option records or to another UInt32, A/B test settings, a booster
 * icon entry with two sources for its title and description, and a stats color rule. Each type
 * pairs reset, copyFrom and clone for deep copies with write and read. write opens an array whose
 * header count is getFieldsCount(), then emits writeFields in a fixed order. readFields resets the
 * object and reads the values back in that same order. Types derived from ConfBase handle the base
 * values before their own. Errors come back as MetaIoError, and processing stops at the first one;
 * reads also log the path of the field that failed.
 */
using System;
using System.Collections.Generic;
using game;
namespace game{
/// <summary>
/// Pairs one UInt32 from value with a list of ConfFocusMigrate042016Option records, and serves as
/// the element type of ConfFocusMigrate042016.items.
/// </summary>
public class ConfFocusMigrate042016Item : IMetaStruct
{
    public UInt32 from;
    /// <summary>
    /// Starts non-null, and reset recreates it if it was set to null, so code that runs after reset
    /// can Add without a check; write and copyFrom still treat a null list as empty.
    /// </summary>
    public List<ConfFocusMigrate042016Option> to = new List<ConfFocusMigrate042016Option>();

    public ConfFocusMigrate042016Item()
    {
    }
    /// <summary>
    /// Holds the same literal that CLASS_ID() returns; neither reads the other, so the two must be
    /// kept equal by hand.
    /// </summary>
    public static UInt32 STATIC_CLASS_ID = 96145459;

    public UInt32 CLASS_ID(){
        return 96145459;
    }
    public string CLASS_NAME(){
        return "ConfFocusMigrate042016Item";
    }

    /// <summary>
    /// Clears the list in place rather than replacing it, so any other holder of this list sees it
    /// emptied too.
    /// </summary>
    public void reset()
    {
        this.from = 0;
        if (this.to == null) this.to = new List<ConfFocusMigrate042016Option>();
        this.to.Clear();
    }
	/// <summary>
	/// other must be this class or a subclass, or the cast throws InvalidCastException; a null gets
	/// through the cast but fails in copyFrom when other's fields are read.
	/// </summary>
	public virtual void copy(IMetaStruct other){
		this.copyFrom((ConfFocusMigrate042016Item)(object)(other));
	}
    public void copyFrom(ConfFocusMigrate042016Item other)
    {
        // Resets first so no entries from the previous state survive, then builds new Option
        // objects through their copyFrom instead of sharing other's, so later edits to either
        // object do not reach the other.
        this.reset();
        this.from = (uint)other.from;
        // A null other.to ends the loop at once and leaves this.to empty.
        for (int i = 0; other.to != null && i < other.to.Count; ++i)
        {
            ConfFocusMigrate042016Option data = new ConfFocusMigrate042016Option();
            data.copyFrom(other.to[i]);
            
            this.to.Add(data);
        }
    }
    /// <summary>
    /// Returns an independent deep copy built by calling copy on a fresh instance.
    /// </summary>
    public virtual IMetaStruct clone(){
        ConfFocusMigrate042016Item ret = new ConfFocusMigrate042016Item();
        ret.copy(this);
        return ret;
    }

	/// <summary>
	/// Frames the record as an array whose header is getFieldsCount(), here 2 for from and the to
	/// array, then writes the values and closes the array; read expects exactly this framing.
	/// </summary>
	public virtual MetaIoError write(IDataWriter writer){
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if (ret != MetaIoError.OK) return ret;

		ret = this.writeFields(writer);
		if (ret != MetaIoError.OK) return ret;

		return writer.EndArray();
	}
	/// <summary>
	/// Writes from first, then to as a nested array, and readFields reads them in the same order. A
	/// null to is written as an empty array of count 0, so it comes back as an empty list. Each
	/// Option writes its own array framing.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer){
		MetaIoError ret = MetaIoError.OK;
		if ((ret=writer.WriteU32(this.from)) != MetaIoError.OK) { return ret; }
		if ((ret = writer.BeginArray(((this.to != null) ? this.to.Count : 0))) != MetaIoError.OK)
			return ret;
		// Returns the error of the first element whose write fails, without writing the rest or
		// calling EndArray.
		for (int i = 0; this.to != null && i < this.to.Count; ++i){
			if ((ret=this.to[i].write(writer)) != MetaIoError.OK) { return ret; }
		}
		if ((ret = writer.EndArray()) != MetaIoError.OK)
			return ret;
		return ret;
	}

	/// <summary>
	/// A NOT_ARRAY result from BeginArray is reported as TYPE_MISMATCH, telling the caller the
	/// value at this position was not encoded as a record; other errors pass through unchanged.
	/// </summary>
	public virtual MetaIoError read(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) return ret == MetaIoError.NOT_ARRAY ? MetaIoError.TYPE_MISMATCH : ret;
		ret = this.readFields(reader);
		if (ret != MetaIoError.OK) return ret;
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) return ret;
		return ret;
	}
	/// <summary>
	/// Expects the reader to be inside this record's array already. reset runs first so reading
	/// into a reused object does not append to its old list; on failure, the fields read so far
	/// keep their values and the rest keep their reset values.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		this.reset();
		if ((ret=reader.ReadU32(ref this.from)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfFocusMigrate042016Item.from', " + ret); return ret; }
		if ((ret=reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfFocusMigrate042016Item.to.BeginArray', " + ret); return ret; }
		int to_array_size = 0;
		// Takes the size from the header just opened; a header of 3, for example, makes the loop
		// read exactly three Option records before EndArray is expected.
		ret = reader.GetArraySize(ref to_array_size);
		if (ret != MetaIoError.OK) return ret;
		// Raises Capacity only when the list would have to grow, which avoids repeated
		// reallocation while adding; a size of 0 skips both this step and the loop.
		if (this.to.Capacity < to_array_size) this.to.Capacity = to_array_size;
		while (to_array_size > 0)
		{
			ConfFocusMigrate042016Option to_array_unit = new ConfFocusMigrate042016Option();
			if ((ret=to_array_unit.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfFocusMigrate042016Item.to.[]', " + ret); return ret; }
			this.to.Add(to_array_unit);
			--to_array_size;
		}
		if ((ret=reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfFocusMigrate042016Item.to.EndArray', " + ret); return ret; }
		return ret;
	}

	/// <summary>
	/// Must equal the number of top-level values writeFields emits, because it becomes the array
	/// header count.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 2;
	}
}
/// <summary>
/// Holds a list of ConfFocusMigrate042016Item entries on top of the ConfBase part, which is
/// serialized ahead of items.
/// </summary>
public class ConfFocusMigrate042016 : ConfBase, IMetaStruct
{
    public List<ConfFocusMigrate042016Item> items = new List<ConfFocusMigrate042016Item>();

    public ConfFocusMigrate042016()
    {
    }
    public static UInt32 STATIC_CLASS_ID = 263575328;

    public  UInt32 CLASS_ID(){
        return 263575328;
    }
    public  string CLASS_NAME(){
        return "ConfFocusMigrate042016";
    }

    /// <summary>
    /// Declared without override, so a call made through a ConfBase reference runs only
    /// ConfBase.reset and leaves items alone; a call through this type clears both layers.
    /// </summary>
    public void reset()
    {
        base.reset();
        if (this.items == null) this.items = new List<ConfFocusMigrate042016Item>();
        this.items.Clear();
    }
	public override void copy(IMetaStruct other){
		this.copyFrom((ConfFocusMigrate042016)(object)(other));
	}
    /// <summary>
    /// Resets both layers, lets base.copyFrom copy the ConfBase part, then deep-copies each item
    /// through ConfFocusMigrate042016Item.copyFrom, so the nested to lists are duplicated as well.
    /// </summary>
    public void copyFrom(ConfFocusMigrate042016 other)
    {
        this.reset();
        base.copyFrom(other);
        for (int i = 0; other.items != null && i < other.items.Count; ++i)
        {
            ConfFocusMigrate042016Item data = new ConfFocusMigrate042016Item();
            data.copyFrom(other.items[i]);
            
            this.items.Add(data);
        }
    }
    /// <summary>
    /// Produces new objects at every level: a config with 2 items of 3 options each yields 2 new
    /// items and 6 new options.
    /// </summary>
    public override IMetaStruct clone(){
        ConfFocusMigrate042016 ret = new ConfFocusMigrate042016();
        ret.copy(this);
        return ret;
    }

	public override MetaIoError write(IDataWriter writer){
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if (ret != MetaIoError.OK) return ret;

		ret = this.writeFields(writer);
		if (ret != MetaIoError.OK) return ret;

		return writer.EndArray();
	}
	/// <summary>
	/// base.writeFields must succeed before items is written, because readFields reads the base
	/// values from the same position.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer){
		MetaIoError ret = MetaIoError.OK;
		if ((ret=base.writeFields(writer)) != MetaIoError.OK) { return ret; }
		if ((ret = writer.BeginArray(((this.items != null) ? this.items.Count : 0))) != MetaIoError.OK)
			return ret;
		for (int i = 0; this.items != null && i < this.items.Count; ++i){
			if ((ret=this.items[i].write(writer)) != MetaIoError.OK) { return ret; }
		}
		if ((ret = writer.EndArray()) != MetaIoError.OK)
			return ret;
		return ret;
	}

	public override MetaIoError read(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) return ret == MetaIoError.NOT_ARRAY ? MetaIoError.TYPE_MISMATCH : ret;
		ret = this.readFields(reader);
		if (ret != MetaIoError.OK) return ret;
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) return ret;
		return ret;
	}
	/// <summary>
	/// reset runs before base.readFields so both layers start clean; a failure in base.readFields
	/// is returned without extra logging here, while failures on items log their path.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		this.reset();
		if ((ret=base.readFields(reader)) != MetaIoError.OK) { return ret; }
		if ((ret=reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfFocusMigrate042016.items.BeginArray', " + ret); return ret; }
		int items_array_size = 0;
		ret = reader.GetArraySize(ref items_array_size);
		if (ret != MetaIoError.OK) return ret;
		if (this.items.Capacity < items_array_size) this.items.Capacity = items_array_size;
		// Each element is read with read rather than readFields, so the element's own
		// BeginArray/EndArray frame is consumed inside the loop.
		while (items_array_size > 0)
		{
			ConfFocusMigrate042016Item items_array_unit = new ConfFocusMigrate042016Item();
			if ((ret=items_array_unit.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfFocusMigrate042016.items.[]', " + ret); return ret; }
			this.items.Add(items_array_unit);
			--items_array_size;
		}
		if ((ret=reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfFocusMigrate042016.items.EndArray', " + ret); return ret; }
		return ret;
	}

	/// <summary>
	/// 3 is the single items array plus two values for the ConfBase part; the header matches the
	/// data only while base.writeFields emits two values.
	/// </summary>
	public override int getFieldsCount()
	{
		return 3;
	}
}
/// <summary>
/// A flat pair of UInt32 values and the element type of ConfAccessoryMigrate042016.items; unlike
/// the focus variant, to here is a single value, not a list.
/// </summary>
public class ConfAccessoryMigrate042016Item : IMetaStruct
{
    public UInt32 from;
    public UInt32 to;

    public ConfAccessoryMigrate042016Item()
    {
    }
    public static UInt32 STATIC_CLASS_ID = 145498316;

    public UInt32 CLASS_ID(){
        return 145498316;
    }
    public string CLASS_NAME(){
        return "ConfAccessoryMigrate042016Item";
    }

    public void reset()
    {
        this.from = 0;
        this.to = 0;
    }
	public virtual void copy(IMetaStruct other){
		this.copyFrom((ConfAccessoryMigrate042016Item)(object)(other));
	}
    /// <summary>
    /// Both fields are value types, so plain assignment gives an independent copy; the preceding
    /// reset is overwritten right away.
    /// </summary>
    public void copyFrom(ConfAccessoryMigrate042016Item other)
    {
        this.reset();
        this.from = (uint)other.from;
        this.to = (uint)other.to;
    }
    public virtual IMetaStruct clone(){
        ConfAccessoryMigrate042016Item ret = new ConfAccessoryMigrate042016Item();
        ret.copy(this);
        return ret;
    }

	public virtual MetaIoError write(IDataWriter writer){
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if (ret != MetaIoError.OK) return ret;

		ret = this.writeFields(writer);
		if (ret != MetaIoError.OK) return ret;

		return writer.EndArray();
	}
	/// <summary>
	/// Writes from, then to; readFields reads them in the same order, so swapping them here alone
	/// would swap the fields on reload.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer){
		MetaIoError ret = MetaIoError.OK;
		if ((ret=writer.WriteU32(this.from)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteU32(this.to)) != MetaIoError.OK) { return ret; }
		return ret;
	}

	public virtual MetaIoError read(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) return ret == MetaIoError.NOT_ARRAY ? MetaIoError.TYPE_MISMATCH : ret;
		ret = this.readFields(reader);
		if (ret != MetaIoError.OK) return ret;
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) return ret;
		return ret;
	}
	/// <summary>
	/// If reading from fails, both fields stay 0 from reset; if reading to fails, from keeps its
	/// value and to stays 0.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		this.reset();
		if ((ret=reader.ReadU32(ref this.from)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAccessoryMigrate042016Item.from', " + ret); return ret; }
		if ((ret=reader.ReadU32(ref this.to)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAccessoryMigrate042016Item.to', " + ret); return ret; }
		return ret;
	}

	/// <summary>
	/// 2 matches the two WriteU32 calls in writeFields.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 2;
	}
}
/// <summary>
/// Same layout as ConfFocusMigrate042016, except each item carries a single to value.
/// </summary>
public class ConfAccessoryMigrate042016 : ConfBase, IMetaStruct
{
    public List<ConfAccessoryMigrate042016Item> items = new List<ConfAccessoryMigrate042016Item>();

    public ConfAccessoryMigrate042016()
    {
    }
    public static UInt32 STATIC_CLASS_ID = 6607619;

    public  UInt32 CLASS_ID(){
        return 6607619;
    }
    public  string CLASS_NAME(){
        return "ConfAccessoryMigrate042016";
    }

    /// <summary>
    /// Clears the ConfBase state through base.reset, then empties items in place, creating the list
    /// first if it was set to null.
    /// </summary>
    public void reset()
    {
        base.reset();
        if (this.items == null) this.items = new List<ConfAccessoryMigrate042016Item>();
        this.items.Clear();
    }
	public override void copy(IMetaStruct other){
		this.copyFrom((ConfAccessoryMigrate042016)(object)(other));
	}
    /// <summary>
    /// Each element is copied into a new ConfAccessoryMigrate042016Item, so the two configs share
    /// no item objects.
    /// </summary>
    public void copyFrom(ConfAccessoryMigrate042016 other)
    {
        this.reset();
        base.copyFrom(other);
        for (int i = 0; other.items != null && i < other.items.Count; ++i)
        {
            ConfAccessoryMigrate042016Item data = new ConfAccessoryMigrate042016Item();
            data.copyFrom(other.items[i]);
            
            this.items.Add(data);
        }
    }
    public override IMetaStruct clone(){
        ConfAccessoryMigrate042016 ret = new ConfAccessoryMigrate042016();
        ret.copy(this);
        return ret;
    }

	public override MetaIoError write(IDataWriter writer){
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if (ret != MetaIoError.OK) return ret;

		ret = this.writeFields(writer);
		if (ret != MetaIoError.OK) return ret;

		return writer.EndArray();
	}
	/// <summary>
	/// A null items is written as an empty array of count 0, after the base values.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer){
		MetaIoError ret = MetaIoError.OK;
		if ((ret=base.writeFields(writer)) != MetaIoError.OK) { return ret; }
		if ((ret = writer.BeginArray(((this.items != null) ? this.items.Count : 0))) != MetaIoError.OK)
			return ret;
		for (int i = 0; this.items != null && i < this.items.Count; ++i){
			if ((ret=this.items[i].write(writer)) != MetaIoError.OK) { return ret; }
		}
		if ((ret = writer.EndArray()) != MetaIoError.OK)
			return ret;
		return ret;
	}

	public override MetaIoError read(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) return ret == MetaIoError.NOT_ARRAY ? MetaIoError.TYPE_MISMATCH : ret;
		ret = this.readFields(reader);
		if (ret != MetaIoError.OK) return ret;
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) return ret;
		return ret;
	}
	/// <summary>
	/// An items header of 0 reads no elements and goes straight to EndArray, leaving items empty.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		this.reset();
		if ((ret=base.readFields(reader)) != MetaIoError.OK) { return ret; }
		if ((ret=reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAccessoryMigrate042016.items.BeginArray', " + ret); return ret; }
		int items_array_size = 0;
		ret = reader.GetArraySize(ref items_array_size);
		if (ret != MetaIoError.OK) return ret;
		if (this.items.Capacity < items_array_size) this.items.Capacity = items_array_size;
		while (items_array_size > 0)
		{
			ConfAccessoryMigrate042016Item items_array_unit = new ConfAccessoryMigrate042016Item();
			if ((ret=items_array_unit.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAccessoryMigrate042016.items.[]', " + ret); return ret; }
			this.items.Add(items_array_unit);
			--items_array_size;
		}
		if ((ret=reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfAccessoryMigrate042016.items.EndArray', " + ret); return ret; }
		return ret;
	}

	/// <summary>
	/// 3 is the items array plus the two values counted for the ConfBase part.
	/// </summary>
	public override int getFieldsCount()
	{
		return 3;
	}
}
/// <summary>
/// Holds five A/B test settings after the ConfBase values: max_group, force_group,
/// player_reg_stamp_min, and the start_stamp and end_stamp pair.
/// </summary>
public class ConfABTest : ConfBase, IMetaStruct
{
    public UInt32 max_group;
    /// <summary>
    /// Signed, with an initial value of -1 that reset restores instead of 0. It is the only field
    /// here written with WriteI32 and read with ReadI32, so negative values survive a round trip.
    /// </summary>
    public int force_group = -1;
    public UInt32 player_reg_stamp_min;
    public UInt32 start_stamp;
    public UInt32 end_stamp;

    public ConfABTest()
    {
    }
    public static UInt32 STATIC_CLASS_ID = 132418872;

    public  UInt32 CLASS_ID(){
        return 132418872;
    }
    public  string CLASS_NAME(){
        return "ConfABTest";
    }

    /// <summary>
    /// Returns each field to its declared initial value, -1 for force_group and 0 for the rest, so
    /// a reset object matches a freshly constructed one in these fields.
    /// </summary>
    public void reset()
    {
        base.reset();
        this.max_group = 0;
        this.force_group = -1;
        this.player_reg_stamp_min = 0;
        this.start_stamp = 0;
        this.end_stamp = 0;
    }
	public override void copy(IMetaStruct other){
		this.copyFrom((ConfABTest)(object)(other));
	}
    /// <summary>
    /// All fields are value types, so assignment copies them; each cast leaves the value unchanged
    /// because the source already has the target type.
    /// </summary>
    public void copyFrom(ConfABTest other)
    {
        this.reset();
        base.copyFrom(other);
        this.max_group = (uint)other.max_group;
        this.force_group = (int)other.force_group;
        this.player_reg_stamp_min = (uint)other.player_reg_stamp_min;
        this.start_stamp = (uint)other.start_stamp;
        this.end_stamp = (uint)other.end_stamp;
    }
    public override IMetaStruct clone(){
        ConfABTest ret = new ConfABTest();
        ret.copy(this);
        return ret;
    }

	public override MetaIoError write(IDataWriter writer){
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if (ret != MetaIoError.OK) return ret;

		ret = this.writeFields(writer);
		if (ret != MetaIoError.OK) return ret;

		return writer.EndArray();
	}
	/// <summary>
	/// Writes the base values, then max_group, force_group, player_reg_stamp_min, start_stamp and
	/// end_stamp; readFields must read them in this exact order.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer){
		MetaIoError ret = MetaIoError.OK;
		if ((ret=base.writeFields(writer)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteU32(this.max_group)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteI32(this.force_group)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteU32(this.player_reg_stamp_min)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteU32(this.start_stamp)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteU32(this.end_stamp)) != MetaIoError.OK) { return ret; }
		return ret;
	}

	public override MetaIoError read(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) return ret == MetaIoError.NOT_ARRAY ? MetaIoError.TYPE_MISMATCH : ret;
		ret = this.readFields(reader);
		if (ret != MetaIoError.OK) return ret;
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) return ret;
		return ret;
	}
	/// <summary>
	/// A failure stops at that field: if start_stamp fails, for example, max_group, force_group and
	/// player_reg_stamp_min keep their read values and end_stamp stays 0.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		this.reset();
		if ((ret=base.readFields(reader)) != MetaIoError.OK) { return ret; }
		if ((ret=reader.ReadU32(ref this.max_group)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfABTest.max_group', " + ret); return ret; }
		if ((ret=reader.ReadI32(ref this.force_group)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfABTest.force_group', " + ret); return ret; }
		if ((ret=reader.ReadU32(ref this.player_reg_stamp_min)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfABTest.player_reg_stamp_min', " + ret); return ret; }
		if ((ret=reader.ReadU32(ref this.start_stamp)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfABTest.start_stamp', " + ret); return ret; }
		if ((ret=reader.ReadU32(ref this.end_stamp)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfABTest.end_stamp', " + ret); return ret; }
		return ret;
	}

	/// <summary>
	/// 7 is the five fields written here plus two for the ConfBase part.
	/// </summary>
	public override int getFieldsCount()
	{
		return 7;
	}
}
/// <summary>
/// Holds an atlas icon, a title and a description that each have a single-string source and a list
/// source, and an item value, after the ConfBase values.
/// </summary>
public class ConfBoosterIconInfo : ConfBase, IMetaStruct
{
    public string _title = "";
    public string _description = "";
    /// <summary>
    /// The title getter reads this list only when _title is empty, and the title setter never
    /// changes it.
    /// </summary>
    public List<string> __title = new List<string>();
    public List<string> __description = new List<string>();
    /// <summary>
    /// Chooses its source by _title: a non-empty value is passed to MetaHelper.L_T, and an empty
    /// one falls back to MetaHelper.L_FromList over __title. Setting title writes only _title, so
    /// assigning "" switches the getter back to the list.
    /// </summary>
    public string title {
        get {
            return (_title.Length != 0) ? MetaHelper.L_T(_title) : MetaHelper.L_FromList(__title);
        }
        set { _title = value; }
    }
    /// <summary>
    /// Follows the same rule as title, using _description and __description.
    /// </summary>
    public string description {
        get {
            return (_description.Length != 0) ? MetaHelper.L_T(_description) : MetaHelper.L_FromList(__description);
        }
        set { _description = value; }
    }
    /// <summary>
    /// A nested record that reset recreates if it is null, so copyFrom, writeFields and readFields
    /// can use it directly.
    /// </summary>
    public ConfAtlasItem icon = new ConfAtlasItem();
    public UInt32 item;

    public ConfBoosterIconInfo()
    {
    }
    public static UInt32 STATIC_CLASS_ID = 19109391;

    public  UInt32 CLASS_ID(){
        return 19109391;
    }
    public  string CLASS_NAME(){
        return "ConfBoosterIconInfo";
    }

    /// <summary>
    /// icon is reset in place rather than replaced, so any other holder of it sees its fields
    /// cleared.
    /// </summary>
    public void reset()
    {
        base.reset();
        if (this.icon == null) this.icon = new ConfAtlasItem();
        this.icon.reset();
        this._title = "";
        this._description = "";
        this.item = 0;
        if (this.__title == null) this.__title = new List<string>();
        this.__title.Clear();
        if (this.__description == null) this.__description = new List<string>();
        this.__description.Clear();
    }
	public override void copy(IMetaStruct other){
		this.copyFrom((ConfBoosterIconInfo)(object)(other));
	}
    /// <summary>
    /// icon is copied through its own copyFrom, not by reference. Strings are immutable in .NET, so
    /// sharing the string values does not tie the two objects together.
    /// </summary>
    public void copyFrom(ConfBoosterIconInfo other)
    {
        this.reset();
        base.copyFrom(other);
        this.icon.copyFrom(other.icon);
        this._title = (string)other._title;
        this._description = (string)other._description;
        this.item = (uint)other.item;
        for (int i = 0; other.__title != null && i < other.__title.Count; ++i)
        {
            this.__title.Add((string)other.__title[i]);
        }
        for (int i = 0; other.__description != null && i < other.__description.Count; ++i)
        {
            this.__description.Add((string)other.__description[i]);
        }
    }
    public override IMetaStruct clone(){
        ConfBoosterIconInfo ret = new ConfBoosterIconInfo();
        ret.copy(this);
        return ret;
    }

	public override MetaIoError write(IDataWriter writer){
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if (ret != MetaIoError.OK) return ret;

		ret = this.writeFields(writer);
		if (ret != MetaIoError.OK) return ret;

		return writer.EndArray();
	}
	/// <summary>
	/// The write order differs from the declaration order: base values, icon, _title, _description,
	/// item, __title, __description. readFields follows this written order, and only this order
	/// matters for the encoding.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer){
		MetaIoError ret = MetaIoError.OK;
		if ((ret=base.writeFields(writer)) != MetaIoError.OK) { return ret; }
		// icon writes itself as a nested array, so it counts as one value in the header.
		if ((ret=this.icon.write(writer)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteString(this._title)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteString(this._description)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteU32(this.item)) != MetaIoError.OK) { return ret; }
		// Both string lists are written even when _title or _description is set, so a round trip
		// keeps both sources for each text.
		if ((ret = writer.BeginArray(((this.__title != null) ? this.__title.Count : 0))) != MetaIoError.OK)
			return ret;
		for (int i = 0; this.__title != null && i < this.__title.Count; ++i){
			if ((ret=writer.WriteString(this.__title[i])) != MetaIoError.OK) { return ret; }
		}
		if ((ret = writer.EndArray()) != MetaIoError.OK)
			return ret;
		if ((ret = writer.BeginArray(((this.__description != null) ? this.__description.Count : 0))) != MetaIoError.OK)
			return ret;
		for (int i = 0; this.__description != null && i < this.__description.Count; ++i){
			if ((ret=writer.WriteString(this.__description[i])) != MetaIoError.OK) { return ret; }
		}
		if ((ret = writer.EndArray()) != MetaIoError.OK)
			return ret;
		return ret;
	}

	public override MetaIoError read(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) return ret == MetaIoError.NOT_ARRAY ? MetaIoError.TYPE_MISMATCH : ret;
		ret = this.readFields(reader);
		if (ret != MetaIoError.OK) return ret;
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) return ret;
		return ret;
	}
	/// <summary>
	/// Reads in the order writeFields writes; icon goes through read, so its array frame must be
	/// present at this position, or read returns TYPE_MISMATCH.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		this.reset();
		if ((ret=base.readFields(reader)) != MetaIoError.OK) { return ret; }
		if ((ret=this.icon.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo.icon', " + ret); return ret; }
		if ((ret=reader.ReadString(ref this._title)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo._title', " + ret); return ret; }
		if ((ret=reader.ReadString(ref this._description)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo._description', " + ret); return ret; }
		if ((ret=reader.ReadU32(ref this.item)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo.item', " + ret); return ret; }
		if ((ret=reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo.__title.BeginArray', " + ret); return ret; }
		int __title_array_size = 0;
		ret = reader.GetArraySize(ref __title_array_size);
		if (ret != MetaIoError.OK) return ret;
		if (this.__title.Capacity < __title_array_size) this.__title.Capacity = __title_array_size;
		while (__title_array_size > 0)
		{
			// Starts each element as "" and lets ReadString replace it before the element is
			// added.
			string __title_array_unit = "";
			if ((ret=reader.ReadString(ref __title_array_unit)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo.__title.[]', " + ret); return ret; }
			this.__title.Add(__title_array_unit);
			--__title_array_size;
		}
		if ((ret=reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo.__title.EndArray', " + ret); return ret; }
		if ((ret=reader.BeginArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo.__description.BeginArray', " + ret); return ret; }
		int __description_array_size = 0;
		ret = reader.GetArraySize(ref __description_array_size);
		if (ret != MetaIoError.OK) return ret;
		if (this.__description.Capacity < __description_array_size) this.__description.Capacity = __description_array_size;
		while (__description_array_size > 0)
		{
			// Reads the description list the same way as __title; a failure part-way leaves the
			// elements read so far in the list.
			string __description_array_unit = "";
			if ((ret=reader.ReadString(ref __description_array_unit)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo.__description.[]', " + ret); return ret; }
			this.__description.Add(__description_array_unit);
			--__description_array_size;
		}
		if ((ret=reader.EndArray()) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfBoosterIconInfo.__description.EndArray', " + ret); return ret; }
		return ret;
	}

	/// <summary>
	/// 8 is the six values written here, namely icon, the two strings, item and the two lists, plus
	/// two for the ConfBase part.
	/// </summary>
	public override int getFieldsCount()
	{
		return 8;
	}
}
/// <summary>
/// A standalone record of four UInt32 values (level, bad, middling, normal) that does not derive
/// from ConfBase, so no base values come first.
/// </summary>
public class ConfStatsColorRule : IMetaStruct
{
    public UInt32 level;
    public UInt32 bad;
    public UInt32 middling;
    public UInt32 normal;

    public ConfStatsColorRule()
    {
    }
    public static UInt32 STATIC_CLASS_ID = 100225786;

    public UInt32 CLASS_ID(){
        return 100225786;
    }
    public string CLASS_NAME(){
        return "ConfStatsColorRule";
    }

    public void reset()
    {
        this.level = 0;
        this.bad = 0;
        this.middling = 0;
        this.normal = 0;
    }
	public virtual void copy(IMetaStruct other){
		this.copyFrom((ConfStatsColorRule)(object)(other));
	}
    /// <summary>
    /// Every field is a value type, so the copy is fully independent of other.
    /// </summary>
    public void copyFrom(ConfStatsColorRule other)
    {
        this.reset();
        this.level = (uint)other.level;
        this.bad = (uint)other.bad;
        this.middling = (uint)other.middling;
        this.normal = (uint)other.normal;
    }
    public virtual IMetaStruct clone(){
        ConfStatsColorRule ret = new ConfStatsColorRule();
        ret.copy(this);
        return ret;
    }

	public virtual MetaIoError write(IDataWriter writer){
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if (ret != MetaIoError.OK) return ret;

		ret = this.writeFields(writer);
		if (ret != MetaIoError.OK) return ret;

		return writer.EndArray();
	}
	/// <summary>
	/// Writes level, bad, middling, normal; readFields reads them in this same order.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer){
		MetaIoError ret = MetaIoError.OK;
		if ((ret=writer.WriteU32(this.level)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteU32(this.bad)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteU32(this.middling)) != MetaIoError.OK) { return ret; }
		if ((ret=writer.WriteU32(this.normal)) != MetaIoError.OK) { return ret; }
		return ret;
	}

	public virtual MetaIoError read(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) return ret == MetaIoError.NOT_ARRAY ? MetaIoError.TYPE_MISMATCH : ret;
		ret = this.readFields(reader);
		if (ret != MetaIoError.OK) return ret;
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) return ret;
		return ret;
	}
	/// <summary>
	/// A failure stops the remaining reads, leaving those fields at 0 from reset; if middling
	/// fails, for example, level and bad keep their read values and normal stays 0.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader){
		MetaIoError ret = MetaIoError.OK;
		this.reset();
		if ((ret=reader.ReadU32(ref this.level)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfStatsColorRule.level', " + ret); return ret; }
		if ((ret=reader.ReadU32(ref this.bad)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfStatsColorRule.bad', " + ret); return ret; }
		if ((ret=reader.ReadU32(ref this.middling)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfStatsColorRule.middling', " + ret); return ret; }
		if ((ret=reader.ReadU32(ref this.normal)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'ConfStatsColorRule.normal', " + ret); return ret; }
		return ret;
	}

	/// <summary>
	/// 4 matches the four WriteU32 calls in writeFields.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 4;
	}
}
} //end namespace game
