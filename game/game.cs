/*
 * Holds serializable game configuration records for ability mappings, daily reward tables and
 * inventory upgrade prices. Each record can reset, deep-copy, clone, and write or read itself
 * through IDataWriter and IDataReader. Every type writes itself as one array container sized by
 * getFieldsCount, and writeFields emits fields in a fixed order that readFields consumes in the
 * same order, so the two must change together. Nested records form a tree (ConfDailyRewards holds
 * tables, tables hold daily rewards, rewards hold item amounts), and each element goes through its
 * own write or read call. Types deriving from ConfBase run the base part first, and errors stop
 * work at the first failing step and come back as MetaIoError values.
 */
using System.Collections.Generic;

namespace game {
/// <summary>
/// Pairs a list of mana entries with a list of ability mappings, on top of the ConfBase part; copy
/// and read fill both lists with newly created elements.
/// </summary>
public class ConfAbilitiesMapping : ConfBase, IMetaStruct {
	/// <summary>
	/// CLASS_ID returns the same number as a literal, so a change to one must be made to the other.
	/// </summary>
	public static uint STATIC_CLASS_ID = 35782667u;
	public uint CLASS_ID() { return 35782667; }
	public string CLASS_NAME() { return "ConfAbilitiesMapping"; }

	public List<ConfManaMappingEntry> mana = new List<ConfManaMappingEntry>();
	public List<ConfAbilityMapping> gems = new List<ConfAbilityMapping>();

	/// <summary>
	/// Recreates a list only if it was set to null, then clears it, so afterwards both lists exist
	/// and are empty; the base part is cleared first.
	/// </summary>
	public void reset() {
		base.reset();
		if (mana == null) { mana = new List<ConfManaMappingEntry>(); } mana.Clear();
		if (gems == null) { gems = new List<ConfAbilityMapping>(); } gems.Clear();
	}

	/// <summary>
	/// The cast means passing any other IMetaStruct type throws InvalidCastException before
	/// anything is changed.
	/// </summary>
	public override void copy(IMetaStruct other) {
		copyFrom((ConfAbilitiesMapping)other);
	}
	
	/// <summary>
	/// Each element is a new object filled by its own copyFrom, so the lists hold no element
	/// objects shared with other; a null list in other counts as empty, and resetting first
	/// discards old entries instead of appending to them.
	/// </summary>
	public void copyFrom(ConfAbilitiesMapping other) {
		reset();
		base.copyFrom(other);
		for (var idx = 0; other.mana != null && idx < other.mana.Count; ++idx) {
			var tmp = new ConfManaMappingEntry();
			tmp.copyFrom(other.mana[idx]);
			mana.Add(tmp);
		}
		for (var idx = 0; other.gems != null && idx < other.gems.Count; ++idx) {
			var tmp = new ConfAbilityMapping();
			tmp.copyFrom(other.gems[idx]);
			gems.Add(tmp);
		}
	}

	/// <summary>
	/// Goes through copy, which dispatches to copyFrom, so the result gets freshly built lists
	/// rather than references to this instance's lists.
	/// </summary>
	public override IMetaStruct clone() {
		var other = new ConfAbilitiesMapping();
		other.copy(this);
		return other;
	}

	/// <summary>
	/// Wraps writeFields in one array container whose declared size is getFieldsCount(); that count
	/// must match what writeFields emits.
	/// </summary>
	public override MetaIoError write(IDataWriter writer) {
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.None) { return err; }
		err = writeFields(writer);
		if (err != MetaIoError.None) { return err; }
		return writer.EndArray();
	}
	
	/// <summary>
	/// Wire order is the base fields, then mana as a nested array of element containers, then gems
	/// likewise. A null list is written as an empty array, so reading it back gives an empty list,
	/// not null. Example: two mana entries and no gems give BeginArray(2), two element containers,
	/// EndArray, then BeginArray(0), EndArray.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		var err = MetaIoError.None;
		if ((err = base.writeFields(writer)) != MetaIoError.None) { return err; }
		if ((err = writer.BeginArray(mana != null ? mana.Count : 0)) != MetaIoError.None) { return err; }
		for (var idx = 0; mana != null && idx < mana.Count; ++idx) {
			if ((err = mana[idx].write(writer)) != MetaIoError.None) { return err; }
		}
		if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
		if ((err = writer.BeginArray(gems != null ? gems.Count : 0)) != MetaIoError.None) { return err; }
		for (var idx = 0; gems != null && idx < gems.Count; ++idx) {
			if ((err = gems[idx].write(writer)) != MetaIoError.None) { return err; }
		}
		if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
		return err;
	}

	/// <summary>
	/// NoContainerOpened from the opening BeginArray is returned as ReachedEndOfContainer, while
	/// other errors pass through unchanged; EndArray runs only after readFields succeeded.
	/// </summary>
	public override MetaIoError read(IDataReader reader) {
		var err = MetaIoError.None;
		err = reader.BeginArray();
		if (err != MetaIoError.None) { return err == MetaIoError.NoContainerOpened ? MetaIoError.ReachedEndOfContainer : err; }
		err = readFields(reader);
		if (err != MetaIoError.None) { return err; }
		err = reader.EndArray();
		if (err != MetaIoError.None) { return err; }
		return err;
	}

	/// <summary>
	/// Resets first, so after a failure the object holds the fields read so far and reset values
	/// for the rest, with no rollback. Each list is read as a size followed by that many element
	/// containers. A GetArraySize failure is returned without a log line, unlike the other steps.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {
		var err = MetaIoError.None;
		reset();
		if ((err = base.readFields(reader)) != MetaIoError.None) { return err; }
		if ((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAbilitiesMapping.mana.BeginArray', " + err); return err; }
		var manaSize = 0;
		err = reader.GetArraySize(ref manaSize);
		if (err != MetaIoError.None) { return err; }
		// Grows capacity once before the loop; a size of zero or less leaves capacity alone and
		// the loop reads nothing. Example: size 3 with capacity 0 raises capacity to 3, then three
		// entries are read and added.
		if (mana.Capacity < manaSize) { mana.Capacity = manaSize; }
		for (; manaSize > 0; manaSize--) {
			var elem = new ConfManaMappingEntry();
			// Each element opens its own container in read, so a missing one surfaces here as an
			// error that is logged and aborts the whole read.
			if ((err = elem.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAbilitiesMapping.mana.[]', " + err); return err; }
			mana.Add(elem);
		}
		if ((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAbilitiesMapping.mana.EndArray', " + err); return err; }
		if ((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAbilitiesMapping.gems.BeginArray', " + err); return err; }
		var gemsSize = 0;
		err = reader.GetArraySize(ref gemsSize);
		if (err != MetaIoError.None) { return err; }
		if (gems.Capacity < gemsSize) { gems.Capacity = gemsSize; }
		for (; gemsSize > 0; gemsSize--) {
			var elem = new ConfAbilityMapping();
			if ((err = elem.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAbilitiesMapping.gems.[]', " + err); return err; }
			gems.Add(elem);
		}
		if ((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfAbilitiesMapping.gems.EndArray', " + err); return err; }
		return err;
	}

	/// <summary>
	/// Container size used by write; it is larger than the two lists declared here because
	/// base.writeFields writes into the same container first, so changing fields here or in
	/// ConfBase means changing this count.
	/// </summary>
	public override int getFieldsCount() { return 4; }
}

/// <summary>
/// Value type, so a List holding it stores copies and changing an element fetched through the
/// indexer changes only the local copy. new ItemAmountForWeapon() leaves amount at 0; only reset
/// and readFields set its default of 1.
/// </summary>
public struct ItemAmountForWeapon : IMetaStruct {
	public static uint STATIC_CLASS_ID = 208124887u;
	public uint CLASS_ID() { return 208124887; }
	public string CLASS_NAME() { return "ItemAmountForWeapon"; }

	public uint proto_id;
	public uint amount;
	public EnumEquipmentCategory wpn;

	public void reset() {
		proto_id = 0u;
		amount = 1u;
		wpn = EnumEquipmentCategory.NONE;
	}

	/// <summary>
	/// Unboxes other; a different boxed type throws InvalidCastException.
	/// </summary>
	public void copy(IMetaStruct other) {
		copyFrom((ItemAmountForWeapon)other);
	}
	
	public void copyFrom(ItemAmountForWeapon other) {
		reset();
		proto_id = other.proto_id;
		amount = other.amount;
		wpn = other.wpn;
	}

	/// <summary>
	/// copy(this) boxes this value, and the filled copy is returned boxed as IMetaStruct.
	/// </summary>
	public IMetaStruct clone() {
		var other = new ItemAmountForWeapon();
		other.copy(this);
		return other;
	}

	public MetaIoError write(IDataWriter writer) {
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.None) { return err; }
		err = writeFields(writer);
		if (err != MetaIoError.None) { return err; }
		return writer.EndArray();
	}
	
	/// <summary>
	/// Three values in fixed order: proto_id and amount as unsigned 32-bit, then wpn as its
	/// underlying value written as signed 32-bit.
	/// </summary>
	public MetaIoError writeFields(IDataWriter writer) {
		var err = MetaIoError.None;
		if ((err = writer.WriteU32(proto_id)) != MetaIoError.None) { return err; }
		if ((err = writer.WriteU32(amount)) != MetaIoError.None) { return err; }
		if ((err = writer.WriteI32((int)wpn)) != MetaIoError.None) { return err; }
		return err;
	}

	public MetaIoError read(IDataReader reader) {
		var err = MetaIoError.None;
		err = reader.BeginArray();
		if (err != MetaIoError.None) { return err == MetaIoError.NoContainerOpened ? MetaIoError.ReachedEndOfContainer : err; }
		err = readFields(reader);
		if (err != MetaIoError.None) { return err; }
		err = reader.EndArray();
		if (err != MetaIoError.None) { return err; }
		return err;
	}

	public MetaIoError readFields(IDataReader reader) {
		var err = MetaIoError.None;
		reset();
		if ((err = reader.ReadU32(ref proto_id)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ItemAmountForWeapon.proto_id', " + err); return err; }
		if ((err = reader.ReadU32(ref amount)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ItemAmountForWeapon.amount', " + err); return err; }
		// The enum is read through an int and cast with no range check, so a stored 7 becomes
		// (EnumEquipmentCategory)7 whether or not that member is defined.
		var _wpn = 0;
		if ((err = reader.ReadI32(ref _wpn)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ItemAmountForWeapon.wpn', " + err); return err; }
		wpn = (EnumEquipmentCategory)_wpn;
		return err;
	}

	/// <summary>
	/// Matches the three values written by writeFields.
	/// </summary>
	public int getFieldsCount() { return 3; }
}

/// <summary>
/// Holds a list of item amounts plus a filter and a forced loot level; it has no base class, so its
/// field count covers only its own three fields.
/// </summary>
public class ConfDailyReward : IMetaStruct {
	public static uint STATIC_CLASS_ID = 186249772u;
	public uint CLASS_ID() { return 186249772; }
	public string CLASS_NAME() { return "ConfDailyReward"; }

	public List<ItemAmountForWeapon> reward = new List<ItemAmountForWeapon>();
	public EnumDailyRewardFilter filter;
	public uint force_loot_level;

	public void reset() {
		if (reward == null) { reward = new List<ItemAmountForWeapon>(); } reward.Clear();
		filter = EnumDailyRewardFilter.NONE;
		force_loot_level = 0u;
	}

	public virtual void copy(IMetaStruct other) {
		copyFrom((ConfDailyReward)other);
	}
	
	/// <summary>
	/// Item amounts are structs, so each is copied by value; building through tmp.copyFrom also
	/// runs reset on it before all three fields are overwritten.
	/// </summary>
	public void copyFrom(ConfDailyReward other) {
		reset();
		for (var idx = 0; other.reward != null && idx < other.reward.Count; ++idx) {
			var tmp = new ItemAmountForWeapon();
			tmp.copyFrom(other.reward[idx]);
			reward.Add(tmp);
		}
		filter = other.filter;
		force_loot_level = other.force_loot_level;
	}

	public virtual IMetaStruct clone() {
		var other = new ConfDailyReward();
		other.copy(this);
		return other;
	}

	public virtual MetaIoError write(IDataWriter writer) {
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.None) { return err; }
		err = writeFields(writer);
		if (err != MetaIoError.None) { return err; }
		return writer.EndArray();
	}
	
	/// <summary>
	/// The reward list goes first as a nested array, then filter as signed 32-bit, then
	/// force_loot_level; readFields reads them in this order.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer) {
		var err = MetaIoError.None;
		if ((err = writer.BeginArray(reward != null ? reward.Count : 0)) != MetaIoError.None) { return err; }
		for (var idx = 0; reward != null && idx < reward.Count; ++idx) {
			if ((err = reward[idx].write(writer)) != MetaIoError.None) { return err; }
		}
		if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
		if ((err = writer.WriteI32((int)filter)) != MetaIoError.None) { return err; }
		if ((err = writer.WriteU32(force_loot_level)) != MetaIoError.None) { return err; }
		return err;
	}

	public virtual MetaIoError read(IDataReader reader) {
		var err = MetaIoError.None;
		err = reader.BeginArray();
		if (err != MetaIoError.None) { return err == MetaIoError.NoContainerOpened ? MetaIoError.ReachedEndOfContainer : err; }
		err = readFields(reader);
		if (err != MetaIoError.None) { return err; }
		err = reader.EndArray();
		if (err != MetaIoError.None) { return err; }
		return err;
	}

	/// <summary>
	/// If reading stops before filter or force_loot_level is reached, they keep the NONE and 0 set
	/// by reset.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader) {
		var err = MetaIoError.None;
		reset();
		if ((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyReward.reward.BeginArray', " + err); return err; }
		var rewardSize = 0;
		err = reader.GetArraySize(ref rewardSize);
		if (err != MetaIoError.None) { return err; }
		if (reward.Capacity < rewardSize) { reward.Capacity = rewardSize; }
		for (; rewardSize > 0; rewardSize--) {
			var elem = new ItemAmountForWeapon();
			if ((err = elem.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyReward.reward.[]', " + err); return err; }
			reward.Add(elem);
		}
		if ((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyReward.reward.EndArray', " + err); return err; }
		// Same int-then-cast pattern as the weapon category, so values outside the enum are kept
		// as they are.
		var _filter = 0;
		if ((err = reader.ReadI32(ref _filter)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyReward.filter', " + err); return err; }
		filter = (EnumDailyRewardFilter)_filter;
		if ((err = reader.ReadU32(ref force_loot_level)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyReward.force_loot_level', " + err); return err; }
		return err;
	}

	public virtual int getFieldsCount() { return 3; }
}

/// <summary>
/// One table of daily rewards with a max_level; it writes two values, max_level and then the items
/// array.
/// </summary>
public class ConfDailyRewardsTable : IMetaStruct {
	public static uint STATIC_CLASS_ID = 251278807u;
	public uint CLASS_ID() { return 251278807; }
	public string CLASS_NAME() { return "ConfDailyRewardsTable"; }

	public uint max_level;
	public List<ConfDailyReward> items = new List<ConfDailyReward>();

	public void reset() {
		max_level = 0u;
		if (items == null) { items = new List<ConfDailyReward>(); } items.Clear();
	}

	public virtual void copy(IMetaStruct other) {
		copyFrom((ConfDailyRewardsTable)other);
	}
	
	/// <summary>
	/// Items are rebuilt with ConfDailyReward.copyFrom, which in turn rebuilds their reward lists,
	/// so the copy reaches every level.
	/// </summary>
	public void copyFrom(ConfDailyRewardsTable other) {
		reset();
		max_level = other.max_level;
		for (var idx = 0; other.items != null && idx < other.items.Count; ++idx) {
			var tmp = new ConfDailyReward();
			tmp.copyFrom(other.items[idx]);
			items.Add(tmp);
		}
	}

	public virtual IMetaStruct clone() {
		var other = new ConfDailyRewardsTable();
		other.copy(this);
		return other;
	}

	public virtual MetaIoError write(IDataWriter writer) {
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.None) { return err; }
		err = writeFields(writer);
		if (err != MetaIoError.None) { return err; }
		return writer.EndArray();
	}
	
	public virtual MetaIoError writeFields(IDataWriter writer) {
		var err = MetaIoError.None;
		if ((err = writer.WriteU32(max_level)) != MetaIoError.None) { return err; }
		if ((err = writer.BeginArray(items != null ? items.Count : 0)) != MetaIoError.None) { return err; }
		for (var idx = 0; items != null && idx < items.Count; ++idx) {
			if ((err = items[idx].write(writer)) != MetaIoError.None) { return err; }
		}
		if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
		return err;
	}

	public virtual MetaIoError read(IDataReader reader) {
		var err = MetaIoError.None;
		err = reader.BeginArray();
		if (err != MetaIoError.None) { return err == MetaIoError.NoContainerOpened ? MetaIoError.ReachedEndOfContainer : err; }
		err = readFields(reader);
		if (err != MetaIoError.None) { return err; }
		err = reader.EndArray();
		if (err != MetaIoError.None) { return err; }
		return err;
	}

	public virtual MetaIoError readFields(IDataReader reader) {
		var err = MetaIoError.None;
		reset();
		// max_level is read before the items array, matching writeFields.
		if ((err = reader.ReadU32(ref max_level)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyRewardsTable.max_level', " + err); return err; }
		if ((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyRewardsTable.items.BeginArray', " + err); return err; }
		var itemsSize = 0;
		err = reader.GetArraySize(ref itemsSize);
		if (err != MetaIoError.None) { return err; }
		if (items.Capacity < itemsSize) { items.Capacity = itemsSize; }
		for (; itemsSize > 0; itemsSize--) {
			var elem = new ConfDailyReward();
			// A failure inside one reward leaves the rewards read before it in items.
			if ((err = elem.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyRewardsTable.items.[]', " + err); return err; }
			items.Add(elem);
		}
		if ((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyRewardsTable.items.EndArray', " + err); return err; }
		return err;
	}

	/// <summary>
	/// Two values: max_level and the items array.
	/// </summary>
	public virtual int getFieldsCount() { return 2; }
}

/// <summary>
/// Top of the daily rewards tree, made of the ConfBase part followed by a list of tables.
/// </summary>
public class ConfDailyRewards : ConfBase, IMetaStruct {
	public static uint STATIC_CLASS_ID = 161331738u;
	public uint CLASS_ID() { return 161331738; }
	public string CLASS_NAME() { return "ConfDailyRewards"; }

	public List<ConfDailyRewardsTable> tables = new List<ConfDailyRewardsTable>();

	public void reset() {
		base.reset();
		if (tables == null) { tables = new List<ConfDailyRewardsTable>(); } tables.Clear();
	}

	public override void copy(IMetaStruct other) {
		copyFrom((ConfDailyRewards)other);
	}
	
	/// <summary>
	/// reset runs before base.copyFrom, so the base part is cleared and then filled from other
	/// before the tables are rebuilt.
	/// </summary>
	public void copyFrom(ConfDailyRewards other) {
		reset();
		base.copyFrom(other);
		for (var idx = 0; other.tables != null && idx < other.tables.Count; ++idx) {
			var tmp = new ConfDailyRewardsTable();
			tmp.copyFrom(other.tables[idx]);
			tables.Add(tmp);
		}
	}

	public override IMetaStruct clone() {
		var other = new ConfDailyRewards();
		other.copy(this);
		return other;
	}

	public override MetaIoError write(IDataWriter writer) {
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.None) { return err; }
		err = writeFields(writer);
		if (err != MetaIoError.None) { return err; }
		return writer.EndArray();
	}
	
	/// <summary>
	/// Base fields come first, then the tables array; a null or empty list writes a zero-sized
	/// array.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		var err = MetaIoError.None;
		if ((err = base.writeFields(writer)) != MetaIoError.None) { return err; }
		if ((err = writer.BeginArray(tables != null ? tables.Count : 0)) != MetaIoError.None) { return err; }
		for (var idx = 0; tables != null && idx < tables.Count; ++idx) {
			if ((err = tables[idx].write(writer)) != MetaIoError.None) { return err; }
		}
		if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
		return err;
	}

	public override MetaIoError read(IDataReader reader) {
		var err = MetaIoError.None;
		err = reader.BeginArray();
		if (err != MetaIoError.None) { return err == MetaIoError.NoContainerOpened ? MetaIoError.ReachedEndOfContainer : err; }
		err = readFields(reader);
		if (err != MetaIoError.None) { return err; }
		err = reader.EndArray();
		if (err != MetaIoError.None) { return err; }
		return err;
	}

	/// <summary>
	/// If base.readFields fails, the error is returned with no log line from this method, and
	/// tables stays empty from reset.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {
		var err = MetaIoError.None;
		reset();
		if ((err = base.readFields(reader)) != MetaIoError.None) { return err; }
		if ((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyRewards.tables.BeginArray', " + err); return err; }
		var tablesSize = 0;
		err = reader.GetArraySize(ref tablesSize);
		if (err != MetaIoError.None) { return err; }
		if (tables.Capacity < tablesSize) { tables.Capacity = tablesSize; }
		for (; tablesSize > 0; tablesSize--) {
			var elem = new ConfDailyRewardsTable();
			if ((err = elem.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyRewards.tables.[]', " + err); return err; }
			tables.Add(elem);
		}
		if ((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfDailyRewards.tables.EndArray', " + err); return err; }
		return err;
	}

	/// <summary>
	/// Counts the ConfBase part together with the tables array, which is why it is larger than the
	/// single list declared here.
	/// </summary>
	public override int getFieldsCount() { return 3; }
}

/// <summary>
/// Holds a pair of unsigned numbers, upgrade_number and price, written and read in that order;
/// reset sets both to 0.
/// </summary>
public class ConfInventoryUpgradePrice : IMetaStruct {
	public static uint STATIC_CLASS_ID = 289809u;
	public uint CLASS_ID() { return 289809; }
	public string CLASS_NAME() { return "ConfInventoryUpgradePrice"; }

	public uint upgrade_number;
	public uint price;

	public void reset() {
		upgrade_number = 0u;
		price = 0u;
	}

	public virtual void copy(IMetaStruct other) {
		copyFrom((ConfInventoryUpgradePrice)other);
	}
	
	public void copyFrom(ConfInventoryUpgradePrice other) {
		reset();
		upgrade_number = other.upgrade_number;
		price = other.price;
	}

	public virtual IMetaStruct clone() {
		var other = new ConfInventoryUpgradePrice();
		other.copy(this);
		return other;
	}

	public virtual MetaIoError write(IDataWriter writer) {
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.None) { return err; }
		err = writeFields(writer);
		if (err != MetaIoError.None) { return err; }
		return writer.EndArray();
	}
	
	public virtual MetaIoError writeFields(IDataWriter writer) {
		var err = MetaIoError.None;
		if ((err = writer.WriteU32(upgrade_number)) != MetaIoError.None) { return err; }
		if ((err = writer.WriteU32(price)) != MetaIoError.None) { return err; }
		return err;
	}

	public virtual MetaIoError read(IDataReader reader) {
		var err = MetaIoError.None;
		err = reader.BeginArray();
		if (err != MetaIoError.None) { return err == MetaIoError.NoContainerOpened ? MetaIoError.ReachedEndOfContainer : err; }
		err = readFields(reader);
		if (err != MetaIoError.None) { return err; }
		err = reader.EndArray();
		if (err != MetaIoError.None) { return err; }
		return err;
	}

	/// <summary>
	/// If price fails to read, upgrade_number keeps the value just read while price stays 0 from
	/// reset.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader) {
		var err = MetaIoError.None;
		reset();
		if ((err = reader.ReadU32(ref upgrade_number)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfInventoryUpgradePrice.upgrade_number', " + err); return err; }
		if ((err = reader.ReadU32(ref price)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfInventoryUpgradePrice.price', " + err); return err; }
		return err;
	}

	public virtual int getFieldsCount() { return 2; }
}
/// <summary>
/// Holds the ConfBase part plus a list of upgrade prices; copy and read fill the list with newly
/// created elements.
/// </summary>
public class ConfInventoryUpgrades : ConfBase, IMetaStruct {
	public static uint STATIC_CLASS_ID = 109823055u;
	public uint CLASS_ID() { return 109823055; }
	public string CLASS_NAME() { return "ConfInventoryUpgrades"; }

	public List<ConfInventoryUpgradePrice> prices = new List<ConfInventoryUpgradePrice>();

	public void reset() {
		base.reset();
		if (prices == null) { prices = new List<ConfInventoryUpgradePrice>(); } prices.Clear();
	}

	public override void copy(IMetaStruct other) {
		copyFrom((ConfInventoryUpgrades)other);
	}
	
	/// <summary>
	/// Each price is copied into a new element holding only two numbers, so after the copy the two
	/// configs can be edited independently.
	/// </summary>
	public void copyFrom(ConfInventoryUpgrades other) {
		reset();
		base.copyFrom(other);
		for (var idx = 0; other.prices != null && idx < other.prices.Count; ++idx) {
			var tmp = new ConfInventoryUpgradePrice();
			tmp.copyFrom(other.prices[idx]);
			prices.Add(tmp);
		}
	}

	public override IMetaStruct clone() {
		var other = new ConfInventoryUpgrades();
		other.copy(this);
		return other;
	}

	public override MetaIoError write(IDataWriter writer) {
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.None) { return err; }
		err = writeFields(writer);
		if (err != MetaIoError.None) { return err; }
		return writer.EndArray();
	}
	
	public override MetaIoError writeFields(IDataWriter writer) {
		var err = MetaIoError.None;
		if ((err = base.writeFields(writer)) != MetaIoError.None) { return err; }
		if ((err = writer.BeginArray(prices != null ? prices.Count : 0)) != MetaIoError.None) { return err; }
		for (var idx = 0; prices != null && idx < prices.Count; ++idx) {
			if ((err = prices[idx].write(writer)) != MetaIoError.None) { return err; }
		}
		if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
		return err;
	}

	public override MetaIoError read(IDataReader reader) {
		var err = MetaIoError.None;
		err = reader.BeginArray();
		if (err != MetaIoError.None) { return err == MetaIoError.NoContainerOpened ? MetaIoError.ReachedEndOfContainer : err; }
		err = readFields(reader);
		if (err != MetaIoError.None) { return err; }
		err = reader.EndArray();
		if (err != MetaIoError.None) { return err; }
		return err;
	}

	/// <summary>
	/// After the base part, a size is read, capacity is grown to at least that size, and each price
	/// is read from its own two-value container.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {
		var err = MetaIoError.None;
		reset();
		if ((err = base.readFields(reader)) != MetaIoError.None) { return err; }
		if ((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfInventoryUpgrades.prices.BeginArray', " + err); return err; }
		var pricesSize = 0;
		err = reader.GetArraySize(ref pricesSize);
		if (err != MetaIoError.None) { return err; }
		if (prices.Capacity < pricesSize) { prices.Capacity = pricesSize; }
		for (; pricesSize > 0; pricesSize--) {
			var elem = new ConfInventoryUpgradePrice();
			if ((err = elem.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfInventoryUpgrades.prices.[]', " + err); return err; }
			prices.Add(elem);
		}
		if ((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfInventoryUpgrades.prices.EndArray', " + err); return err; }
		return err;
	}

	/// <summary>
	/// Counts the ConfBase part together with the prices array.
	/// </summary>
	public override int getFieldsCount() { return 3; }
}
} // namespace game
