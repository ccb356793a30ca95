/*
 * Defines serializable config records: crafting and script prototypes, several lockbox and chest
 * prototypes, and dungeon lockbox loot sections. Every class follows one pattern of reset, deep
 * copy, clone, and field-by-field write and read through IDataWriter and IDataReader. write opens
 * an array sized by getFieldsCount, calls writeFields, which emits the base class's fields first
 * and then this class's in a fixed order, and closes the array; read mirrors this through
 * readFields. Every readFields resets the object before reading, so a failed read leaves defaults
 * plus whatever fields were read before the failing one. Derived classes chain to base members, so
 * field order and counts must stay in step across the hierarchy.
 */
using System.Collections.Generic;

namespace game
{

/// <summary>
/// Crafting prototype that adds two DataItem values, five unsigned numbers and a list of
/// ConfCraftItem entries to ProtoBase. They are serialized after the base fields in this order:
/// source, product, extra_resource_id, time, rating_cost, cost, boost_cost, items.
/// </summary>
public class ProtoCraft : ProtoBase, IMetaStruct
{
	/// <summary>
	/// Holds the same value that CLASS_ID returns. It is a mutable static, so assigning it does not
	/// change what CLASS_ID returns.
	/// </summary>
	public static uint STATIC_CLASS_ID = 0xF3A6C50u;
	
	public uint extra_resource_id;
	
	public uint time;
	
	public uint rating_cost;
	
	public uint cost;
	
	public uint boost_cost;
	
	public DataItem source = default(DataItem);
	
	public DataItem product = default(DataItem);
	
	/// <summary>
	/// reset never leaves this null, and writeFields treats a null list as empty.
	/// </summary>
	public List<ConfCraftItem> items = new List<ConfCraftItem>();
	
	public ProtoCraft()
	{
	}
	
	/// <summary>
	/// Not virtual, so a call through a ProtoBase-typed variable runs the base member and never
	/// reaches this one.
	/// </summary>
	public uint CLASS_ID()
	{
		return 0xF3A6C50u;
	}
	
	public string CLASS_NAME()
	{
		return "ProtoCraft";
	}
	
	/// <summary>
	/// Declared with new, so it hides the base reset. A call made through a base-typed reference
	/// runs only the base version and leaves these fields and items untouched. items is recreated
	/// if it was set to null, so later Add calls in copyFrom and readFields have a list to fill.
	/// </summary>
	public new void reset()
	{
		base.reset();
		source.reset();
		product.reset();
		extra_resource_id = 0;
		time = 0;
		rating_cost = 0;
		cost = 0;
		boost_cost = 0;

		if (items == null)
			items = new List<ConfCraftItem>();
		items.Clear();

	}
	
	/// <summary>
	/// The cast throws InvalidCastException when other is neither a ProtoCraft nor a subclass of
	/// it.
	/// </summary>
	public override void copy(IMetaStruct other)
	{
		copyFrom((ProtoCraft)other);
	}
	
	/// <summary>
	/// Deep copy. It resets first so no old items survive, then copies the base fields and nested
	/// values and builds a fresh ConfCraftItem for each source entry. As a result the two objects
	/// share no list or item instances, and a null other.items leaves items empty.
	/// </summary>
	public void copyFrom(ProtoCraft other)
	{
		reset();
		base.copyFrom(other);
		source.copyFrom(other.source);
		product.copyFrom(other.product);
		extra_resource_id = other.extra_resource_id;
		time = other.time;
		rating_cost = other.rating_cost;
		cost = other.cost;
		boost_cost = other.boost_cost;

		for (int i = 0; other.items != null && i < other.items.Count; i ++)
		{
			ConfCraftItem v = new ConfCraftItem();
			v.copyFrom(other.items[i]);
			items.Add(v);
		}
	}
	
	/// <summary>
	/// copy dispatches to copyFrom, so the result is a deep copy that shares no list with this
	/// object.
	/// </summary>
	public override IMetaStruct clone()
	{
		ProtoCraft that = new ProtoCraft();
		that.copy(this);
		return that;
	}
	
	/// <summary>
	/// The declared array length comes from getFieldsCount, not from counting what writeFields
	/// emits, so the two must be kept equal by hand. The result of EndArray is returned directly.
	/// </summary>
	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			return err;
		if ((err = writeFields(writer)) != MetaIoError.OK)
			return err;
		
		return writer.EndArray();
	}

	/// <summary>
	/// Emits the base fields first, then this class's fields in the same order readFields reads
	/// them; reordering one side without the other shifts every later field. It stops at the first
	/// failing write and returns that error, leaving the writer mid-array.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = base.writeFields(writer)) != MetaIoError.OK)
			return err;
		if ((err = source.write(writer)) != MetaIoError.OK)
			return err;
		if ((err = product.write(writer)) != MetaIoError.OK)
			return err;
		if ((err = writer.WriteU32(extra_resource_id)) != MetaIoError.OK)
			return err;
		if ((err = writer.WriteU32(time)) != MetaIoError.OK)
			return err;
		if ((err = writer.WriteU32(rating_cost)) != MetaIoError.OK)
			return err;
		if ((err = writer.WriteU32(cost)) != MetaIoError.OK)
			return err;
		if ((err = writer.WriteU32(boost_cost)) != MetaIoError.OK)
			return err;
		
		// A null items list is written as an array of length zero, so a reader gets zero entries
		// rather than a missing value.
		if ((err = writer.BeginArray(items != null ? (items).Count : 0)) != MetaIoError.OK)
			return err;
		
		for (int i = 0; items != null && i < items.Count; i ++)
			if ((err = items[i].write(writer)) != MetaIoError.OK)
				return err;
		
		if ((err = writer.EndArray()) != MetaIoError.OK)
			return err;
		return err;
	}

	/// <summary>
	/// A MISSING result when opening the outer array is reported as TYPE_MISMATCH, so an absent
	/// struct reads as a format error. Errors from readFields and EndArray pass through unchanged.
	/// </summary>
	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = reader.BeginArray()) != MetaIoError.OK)
			return err != MetaIoError.MISSING ? err : MetaIoError.TYPE_MISMATCH;
		if ((err = readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.EndArray()) != MetaIoError.OK)
			return err;

		return err;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		// Clears the object first so fields left unread after a failure keep their defaults, and
		// so items starts empty instead of appending to old entries.
		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = source.read(reader)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCraft.source', " + err);
			return err;
		}
		if ((err = product.read(reader)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCraft.product', " + err);
			return err;
		}
		if ((err = reader.ReadU32(ref extra_resource_id)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCraft.extra_resource_id', " + err);
			return err;
		}
		if ((err = reader.ReadU32(ref time)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCraft.time', " + err);
			return err;
		}
		if ((err = reader.ReadU32(ref rating_cost)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCraft.rating_cost', " + err);
			return err;
		}
		if ((err = reader.ReadU32(ref cost)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCraft.cost', " + err);
			return err;
		}
		if ((err = reader.ReadU32(ref boost_cost)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCraft.boost_cost', " + err);
			return err;
		}
		// If this fails, the five numbers above are already set while items stays empty.
		if ((err = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCraft.items.BeginArray', " + err);
			return err;
		}

		int len = 0;

		// A failure reading the size returns without logging, unlike the other steps here.
		if ((err = reader.GetArraySize(ref len)) != MetaIoError.OK)
			return err;

		// Pre-sizes the list once. For len 3, capacity becomes at least 3 and three ConfCraftItem
		// values are read. A zero or negative len leaves capacity alone and the loop reads
		// nothing.
		if (items.Capacity < len)
			items.Capacity = len;

		for (; len > 0; len --)
		{
			ConfCraftItem v = new ConfCraftItem();

			// The first element that fails to read aborts the loop; the elements already added
			// stay in items.
			if ((err = v.read(reader)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ProtoCraft.items.[]', " + err);
				return err;
			}
			items.Add(v);
		}
		
		if ((err = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCraft.items.EndArray', " + err);
			return err;
		}

		return err;
	}
	
	/// <summary>
	/// Must equal the number of values writeFields emits: the base fields plus the eight written
	/// here. ProtoScript adds one field and returns 5, which agrees with this value only if
	/// ProtoBase contributes four. Adding a field here means raising this value by one.
	/// </summary>
	public override int getFieldsCount()
	{
		return 12;
	}
}

/// <summary>
/// Script prototype: the ProtoBase fields followed by one ConfScript value, handled with the same
/// reset, copy and serialize sequence as ProtoCraft.
/// </summary>
public class ProtoScript : ProtoBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 0xD54F7D1u;
	
	public ConfScript script = default(ConfScript);
	
	public ProtoScript()
	{
	}
	
	public uint CLASS_ID()
	{
		return 0xD54F7D1u;
	}
	
	public string CLASS_NAME()
	{
		return "ProtoScript";
	}
	
	/// <summary>
	/// Hides the base reset. script is reset in place rather than replaced.
	/// </summary>
	public new void reset()
	{
		base.reset();
		script.reset();

	}
	
	public override void copy(IMetaStruct other)
	{
		copyFrom((ProtoScript)other);
	}
	
	public void copyFrom(ProtoScript other)
	{
		reset();
		base.copyFrom(other);
		script.copyFrom(other.script);

	}
	
	public override IMetaStruct clone()
	{
		ProtoScript that = new ProtoScript();
		that.copy(this);
		return that;
	}
	
	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			return err;
		if ((err = writeFields(writer)) != MetaIoError.OK)
			return err;
		
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = base.writeFields(writer)) != MetaIoError.OK)
			return err;
		if ((err = script.write(writer)) != MetaIoError.OK)
			return err;
		return err;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = reader.BeginArray()) != MetaIoError.OK)
			return err != MetaIoError.MISSING ? err : MetaIoError.TYPE_MISMATCH;
		if ((err = readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.EndArray()) != MetaIoError.OK)
			return err;

		return err;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = script.read(reader)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoScript.script', " + err);
			return err;
		}

		return err;
	}
	
	public override int getFieldsCount()
	{
		// The ProtoBase fields plus script.
		return 5;
	}
}

/// <summary>
/// Lockbox prototype built on ProtoItem. It adds min_level, written as one unsigned value after all
/// ProtoItem fields. ProtoCommonLockbox and ProtoAbilityLockbox extend it.
/// </summary>
public class ProtoLockbox : ProtoItem, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 0xADC4657u;
	
	public uint min_level;
	
	public ProtoLockbox()
	{
	}
	
	public uint CLASS_ID()
	{
		return 0xADC4657u;
	}
	
	public string CLASS_NAME()
	{
		return "ProtoLockbox";
	}
	
	/// <summary>
	/// Each subclass hides this method with its own reset and calls it through base.reset, so
	/// min_level is cleared together with the subclass fields.
	/// </summary>
	public new void reset()
	{
		base.reset();
		min_level = 0;

	}
	
	public override void copy(IMetaStruct other)
	{
		copyFrom((ProtoLockbox)other);
	}
	
	public void copyFrom(ProtoLockbox other)
	{
		reset();
		base.copyFrom(other);
		min_level = other.min_level;

	}
	
	public override IMetaStruct clone()
	{
		ProtoLockbox that = new ProtoLockbox();
		that.copy(this);
		return that;
	}
	
	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			return err;
		if ((err = writeFields(writer)) != MetaIoError.OK)
			return err;
		
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = base.writeFields(writer)) != MetaIoError.OK)
			return err;
		if ((err = writer.WriteU32(min_level)) != MetaIoError.OK)
			return err;
		return err;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = reader.BeginArray()) != MetaIoError.OK)
			return err != MetaIoError.MISSING ? err : MetaIoError.TYPE_MISMATCH;
		if ((err = readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.EndArray()) != MetaIoError.OK)
			return err;

		return err;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK)
			return err;
		// min_level is read only after every ProtoItem field succeeded; on failure it stays 0 from
		// reset.
		if ((err = reader.ReadU32(ref min_level)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoLockbox.min_level', " + err);
			return err;
		}

		return err;
	}
	
	public override int getFieldsCount()
	{
		// The ProtoItem fields plus min_level. Both subclasses hard-code counts derived from this
		// one, so changing it means updating ProtoCommonLockbox (30) and ProtoAbilityLockbox (29)
		// as well.
		return 29;
	}
}

/// <summary>
/// Lockbox with a list of ConfLootConfig entries appended after all ProtoLockbox fields.
/// </summary>
public class ProtoCommonLockbox : ProtoLockbox, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 0xE483B06u;
	
	public List<ConfLootConfig> loot = new List<ConfLootConfig>();
	
	public ProtoCommonLockbox()
	{
	}
	
	public uint CLASS_ID()
	{
		return 0xE483B06u;
	}
	
	public string CLASS_NAME()
	{
		return "ProtoCommonLockbox";
	}
	
	/// <summary>
	/// Runs the chain of base resets first, then empties loot, recreating it if it was set to null.
	/// </summary>
	public new void reset()
	{
		base.reset();

		if (loot == null)
			loot = new List<ConfLootConfig>();
		loot.Clear();

	}
	
	public override void copy(IMetaStruct other)
	{
		copyFrom((ProtoCommonLockbox)other);
	}
	
	/// <summary>
	/// Each loot entry is copied into a new ConfLootConfig, so the source and the copy share no
	/// entries.
	/// </summary>
	public void copyFrom(ProtoCommonLockbox other)
	{
		reset();
		base.copyFrom(other);

		for (int i = 0; other.loot != null && i < other.loot.Count; i ++)
		{
			ConfLootConfig v = new ConfLootConfig();
			v.copyFrom(other.loot[i]);
			loot.Add(v);
		}
	}
	
	public override IMetaStruct clone()
	{
		ProtoCommonLockbox that = new ProtoCommonLockbox();
		that.copy(this);
		return that;
	}
	
	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			return err;
		if ((err = writeFields(writer)) != MetaIoError.OK)
			return err;
		
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = base.writeFields(writer)) != MetaIoError.OK)
			return err;
		
		// Null loot is written as an array of length zero.
		if ((err = writer.BeginArray(loot != null ? (loot).Count : 0)) != MetaIoError.OK)
			return err;
		
		for (int i = 0; loot != null && i < loot.Count; i ++)
			if ((err = loot[i].write(writer)) != MetaIoError.OK)
				return err;
		
		if ((err = writer.EndArray()) != MetaIoError.OK)
			return err;
		return err;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = reader.BeginArray()) != MetaIoError.OK)
			return err != MetaIoError.MISSING ? err : MetaIoError.TYPE_MISMATCH;
		if ((err = readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.EndArray()) != MetaIoError.OK)
			return err;

		return err;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCommonLockbox.loot.BeginArray', " + err);
			return err;
		}

		int len = 0;

		if ((err = reader.GetArraySize(ref len)) != MetaIoError.OK)
			return err;

		// Size handling is the same as for ProtoCraft.items: a len of zero or less reads no
		// entries.
		if (loot.Capacity < len)
			loot.Capacity = len;

		for (; len > 0; len --)
		{
			ConfLootConfig v = new ConfLootConfig();

			if ((err = v.read(reader)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ProtoCommonLockbox.loot.[]', " + err);
				return err;
			}
			loot.Add(v);
		}
		
		if ((err = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoCommonLockbox.loot.EndArray', " + err);
			return err;
		}

		return err;
	}
	
	public override int getFieldsCount()
	{
		// One more than ProtoLockbox's 29, for the loot array.
		return 30;
	}
}

/// <summary>
/// Adds no fields. reset, copy and serialization forward to ProtoLockbox unchanged, while the type
/// keeps its own class ID and name.
/// </summary>
public class ProtoAbilityLockbox : ProtoLockbox, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 0x1A2AEA4u;
	
	public ProtoAbilityLockbox()
	{
	}
	
	public uint CLASS_ID()
	{
		return 0x1A2AEA4u;
	}
	
	public string CLASS_NAME()
	{
		return "ProtoAbilityLockbox";
	}
	
	public new void reset()
	{
		base.reset();

	}
	
	public override void copy(IMetaStruct other)
	{
		copyFrom((ProtoAbilityLockbox)other);
	}
	
	public void copyFrom(ProtoAbilityLockbox other)
	{
		reset();
		base.copyFrom(other);

	}
	
	public override IMetaStruct clone()
	{
		ProtoAbilityLockbox that = new ProtoAbilityLockbox();
		that.copy(this);
		return that;
	}
	
	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			return err;
		if ((err = writeFields(writer)) != MetaIoError.OK)
			return err;
		
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = base.writeFields(writer)) != MetaIoError.OK)
			return err;
		return err;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = reader.BeginArray()) != MetaIoError.OK)
			return err != MetaIoError.MISSING ? err : MetaIoError.TYPE_MISMATCH;
		if ((err = readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.EndArray()) != MetaIoError.OK)
			return err;

		return err;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK)
			return err;

		return err;
	}
	
	public override int getFieldsCount()
	{
		// Same as ProtoLockbox, because this class adds no field.
		return 29;
	}
}

/// <summary>
/// Chest prototype on ProtoItem with a single ConfReward loot value serialized after the item
/// fields.
/// </summary>
public class ProtoBoosterChest : ProtoItem, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 0xAA7FE35u;
	
	public ConfReward loot = new ConfReward();
	
	public ProtoBoosterChest()
	{
	}
	
	public uint CLASS_ID()
	{
		return 0xAA7FE35u;
	}
	
	public string CLASS_NAME()
	{
		return "ProtoBoosterChest";
	}
	
	/// <summary>
	/// Recreates loot if it is null, then resets it in place, so copyFrom and readFields can fill
	/// it without their own null check.
	/// </summary>
	public new void reset()
	{
		base.reset();
		if (loot == null)
			loot = new ConfReward();
		loot.reset();

	}
	
	public override void copy(IMetaStruct other)
	{
		copyFrom((ProtoBoosterChest)other);
	}
	
	public void copyFrom(ProtoBoosterChest other)
	{
		reset();
		base.copyFrom(other);
		loot.copyFrom(other.loot);

	}
	
	public override IMetaStruct clone()
	{
		ProtoBoosterChest that = new ProtoBoosterChest();
		that.copy(this);
		return that;
	}
	
	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			return err;
		if ((err = writeFields(writer)) != MetaIoError.OK)
			return err;
		
		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = base.writeFields(writer)) != MetaIoError.OK)
			return err;
		if ((err = loot.write(writer)) != MetaIoError.OK)
			return err;
		return err;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = reader.BeginArray()) != MetaIoError.OK)
			return err != MetaIoError.MISSING ? err : MetaIoError.TYPE_MISMATCH;
		if ((err = readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.EndArray()) != MetaIoError.OK)
			return err;

		return err;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		reset();
		if ((err = base.readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = loot.read(reader)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoBoosterChest.loot', " + err);
			return err;
		}

		return err;
	}
	
	public override int getFieldsCount()
	{
		// The ProtoItem fields plus loot. This is the same count as ProtoLockbox because each adds
		// exactly one field to ProtoItem.
		return 29;
	}
}

/// <summary>
/// Pairs an item quality with a ConfReward. It has no base class, so its copy, clone and serialize
/// members are declared virtual here instead of overriding anything.
/// </summary>
public class ConfDungeonLockboxQualitySection : IMetaStruct
{
	public static uint STATIC_CLASS_ID = 0x1267CDu;
	
	public EnumItemQuality quality;
	
	public ConfReward loot = new ConfReward();
	
	public ConfDungeonLockboxQualitySection()
	{
	}
	
	public uint CLASS_ID()
	{
		return 0x1267CDu;
	}
	
	public string CLASS_NAME()
	{
		return "ConfDungeonLockboxQualitySection";
	}
	
	public void reset()
	{
		quality = EnumItemQuality.COMMON;
		if (loot == null)
			loot = new ConfReward();
		loot.reset();

	}
	
	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfDungeonLockboxQualitySection)other);
	}
	
	public void copyFrom(ConfDungeonLockboxQualitySection other)
	{
		reset();
		quality = other.quality;
		loot.copyFrom(other.loot);

	}
	
	public virtual IMetaStruct clone()
	{
		ConfDungeonLockboxQualitySection that = new ConfDungeonLockboxQualitySection();
		that.copy(this);
		return that;
	}
	
	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			return err;
		if ((err = writeFields(writer)) != MetaIoError.OK)
			return err;
		
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		// The enum is written as its 32-bit integer value. readFields casts it back without
		// checking it against the defined members, so unknown numbers round-trip unchanged.
		if ((err = writer.WriteI32((int)quality)) != MetaIoError.OK)
			return err;
		if ((err = loot.write(writer)) != MetaIoError.OK)
			return err;
		return err;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = reader.BeginArray()) != MetaIoError.OK)
			return err != MetaIoError.MISSING ? err : MetaIoError.TYPE_MISMATCH;
		if ((err = readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.EndArray()) != MetaIoError.OK)
			return err;

		return err;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		reset();
		// Read into a local int and assigned only after a successful read, so on failure quality
		// stays COMMON from reset.
		int r_quality = 0;
		if ((err = reader.ReadI32(ref r_quality)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfDungeonLockboxQualitySection.quality', " + err);
			return err;
		}
		quality = (EnumItemQuality)r_quality;
		if ((err = loot.read(reader)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfDungeonLockboxQualitySection.loot', " + err);
			return err;
		}

		return err;
	}
	
	public virtual int getFieldsCount()
	{
		return 2;
	}
}

/// <summary>
/// Pairs a weapon type with a set number. Both fields are written as 32-bit integers, the enum as
/// signed and set as unsigned.
/// </summary>
public class ConfDungeonLockboxSuperset : IMetaStruct
{
	public static uint STATIC_CLASS_ID = 0xC73EDFu;
	
	public EnumWeaponType type;
	
	public uint set;
	
	public ConfDungeonLockboxSuperset()
	{
	}
	
	public uint CLASS_ID()
	{
		return 0xC73EDFu;
	}
	
	public string CLASS_NAME()
	{
		return "ConfDungeonLockboxSuperset";
	}
	
	public void reset()
	{
		type = EnumWeaponType.NONE;
		set = 0;

	}
	
	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfDungeonLockboxSuperset)other);
	}
	
	public void copyFrom(ConfDungeonLockboxSuperset other)
	{
		reset();
		type = other.type;
		set = other.set;

	}
	
	public virtual IMetaStruct clone()
	{
		ConfDungeonLockboxSuperset that = new ConfDungeonLockboxSuperset();
		that.copy(this);
		return that;
	}
	
	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			return err;
		if ((err = writeFields(writer)) != MetaIoError.OK)
			return err;
		
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.WriteI32((int)type)) != MetaIoError.OK)
			return err;
		if ((err = writer.WriteU32(set)) != MetaIoError.OK)
			return err;
		return err;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = reader.BeginArray()) != MetaIoError.OK)
			return err != MetaIoError.MISSING ? err : MetaIoError.TYPE_MISMATCH;
		if ((err = readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.EndArray()) != MetaIoError.OK)
			return err;

		return err;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		reset();
		// type is assigned only after a successful read, so a failure leaves it NONE from reset.
		int r_type = 0;
		if ((err = reader.ReadI32(ref r_type)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfDungeonLockboxSuperset.type', " + err);
			return err;
		}
		type = (EnumWeaponType)r_type;
		if ((err = reader.ReadU32(ref set)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfDungeonLockboxSuperset.set', " + err);
			return err;
		}

		return err;
	}
	
	public virtual int getFieldsCount()
	{
		return 2;
	}
}

/// <summary>
/// Loot rule for one quality: a times count and a list of equipment categories. Each category is
/// stored as a 32-bit integer inside a nested array.
/// </summary>
public class ConfDungeonLockboxLootSection : IMetaStruct
{
	public static uint STATIC_CLASS_ID = 0xFD7974Eu;
	
	public EnumItemQuality quality;
	
	public uint times;
	
	public List<EnumEquipmentCategory> superset = new List<EnumEquipmentCategory>();
	
	public ConfDungeonLockboxLootSection()
	{
	}
	
	public uint CLASS_ID()
	{
		return 0xFD7974Eu;
	}
	
	public string CLASS_NAME()
	{
		return "ConfDungeonLockboxLootSection";
	}
	
	public void reset()
	{
		quality = EnumItemQuality.COMMON;
		times = 0;

		if (superset == null)
			superset = new List<EnumEquipmentCategory>();
		superset.Clear();

	}
	
	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfDungeonLockboxLootSection)other);
	}
	
	public void copyFrom(ConfDungeonLockboxLootSection other)
	{
		reset();
		quality = other.quality;
		times = other.times;

		// Enum values are copied directly because they are value types; no per-element object is
		// created.
		for (int i = 0; other.superset != null && i < other.superset.Count; i ++)
			superset.Add(other.superset[i]);
	}
	
	public virtual IMetaStruct clone()
	{
		ConfDungeonLockboxLootSection that = new ConfDungeonLockboxLootSection();
		that.copy(this);
		return that;
	}
	
	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			return err;
		if ((err = writeFields(writer)) != MetaIoError.OK)
			return err;
		
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = writer.WriteI32((int)quality)) != MetaIoError.OK)
			return err;
		if ((err = writer.WriteU32(times)) != MetaIoError.OK)
			return err;
		
		if ((err = writer.BeginArray(superset != null ? (superset).Count : 0)) != MetaIoError.OK)
			return err;
		
		// Each category is cast to int and written in list order; a null list yields an empty
		// array.
		for (int i = 0; superset != null && i < superset.Count; i ++)
			if ((err = writer.WriteI32((int)superset[i])) != MetaIoError.OK)
				return err;
		
		if ((err = writer.EndArray()) != MetaIoError.OK)
			return err;
		return err;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		if ((err = reader.BeginArray()) != MetaIoError.OK)
			return err != MetaIoError.MISSING ? err : MetaIoError.TYPE_MISMATCH;
		if ((err = readFields(reader)) != MetaIoError.OK)
			return err;
		if ((err = reader.EndArray()) != MetaIoError.OK)
			return err;

		return err;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.OK;

		reset();
		int r_quality = 0;
		if ((err = reader.ReadI32(ref r_quality)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfDungeonLockboxLootSection.quality', " + err);
			return err;
		}
		quality = (EnumItemQuality)r_quality;
		if ((err = reader.ReadU32(ref times)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfDungeonLockboxLootSection.times', " + err);
			return err;
		}
		// If this fails after logging, quality and times are already set and superset stays empty.
		if ((err = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfDungeonLockboxLootSection.superset.BeginArray', " + err);
			return err;
		}

		int len = 0;

		if ((err = reader.GetArraySize(ref len)) != MetaIoError.OK)
			return err;

		if (superset.Capacity < len)
			superset.Capacity = len;

		// Reads exactly len integers. For len 2 the loop runs with len 2, then 1, and stops at 0,
		// adding two categories in stream order.
		for (; len > 0; len --)
		{
			EnumEquipmentCategory v = default(EnumEquipmentCategory);

			int metacast = 0;
			if ((err = reader.ReadI32(ref metacast)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfDungeonLockboxLootSection.superset.[]', " + err);
				return err;
			}
			// The cast accepts any integer, including values with no named EnumEquipmentCategory
			// member.
			v = (EnumEquipmentCategory)metacast;
			superset.Add(v);
		}
		
		if ((err = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfDungeonLockboxLootSection.superset.EndArray', " + err);
			return err;
		}

		return err;
	}
	
	public virtual int getFieldsCount()
	{
		// Counts quality, times and superset; there are no base-class fields to add.
		return 3;
	}
}

}
