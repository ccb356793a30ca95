/*
 * Holds loot and affix configuration records that can be deep-copied and serialized through
 * IDataWriter and IDataReader. Each type writes itself as an array whose header count is
 * getFieldsCount(), followed by its fields in declaration order, and read expects exactly that
 * layout. Nested records and lists become nested arrays, so writing a ConfLootConfig walks down
 * through its sections to their items and each item's ConfReward. readFields and copyFrom both
 * call reset before filling fields. copyFrom rebuilds every list with fresh element objects, so a
 * copy shares no list or element object with its source.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace game {
/// <summary>
/// Pairs min_level with a list of ConfReward entries, and ConfAffixes keeps a list of these. It is
/// written as a two-element array: min_level as u32, then options as a nested array whose elements
/// are ConfReward arrays.
/// </summary>
public class ConfLevelAffixOption: IMetaStruct {
	/// <summary>
	/// Written as an unsigned 32-bit value; reset puts it back to 0.
	/// </summary>
	public UInt32 min_level = 0;
	/// <summary>
	/// reset recreates this list if it is null, so it is never null after reset, copyFrom or
	/// readFields. writeFields still handles null by writing an empty array.
	/// </summary>
	public List<ConfReward> options = new List<ConfReward>();

	public ConfLevelAffixOption(){}

	/// <summary>
	/// CLASS_ID returns the same number as a literal rather than reading this field, so assigning
	/// this static does not change what CLASS_ID reports.
	/// </summary>
	public static UInt32 STATIC_CLASS_ID = 199353822;

	public UInt32 CLASS_ID() {
		return 199353822;
	}

	public string CLASS_NAME() {
		return "ConfLevelAffixOption";
	}

	/// <summary>
	/// Returns the object to its initial state in place. The list is cleared rather than replaced,
	/// so any outside reference to options sees it emptied.
	/// </summary>
	public void reset() {
		this.min_level = 0;
		if (this.options == null) this.options = new List<ConfReward>();
		this.options.Clear();
	}

	/// <summary>
	/// Interface entry point for copying. The cast throws InvalidCastException if other is a
	/// different IMetaStruct type, and a null other passes the cast and then fails in copyFrom at
	/// its first field access.
	/// </summary>
	public virtual void copy(IMetaStruct other) {
		copyFrom((ConfLevelAffixOption)other);
	}

	/// <summary>
	/// Deep copy: after reset, each source ConfReward is copied into a new instance, so later edits
	/// to either object's options do not reach the other. A null source list yields an empty list.
	/// </summary>
	public void copyFrom(ConfLevelAffixOption other) {
		this.reset();

		this.min_level = other.min_level;
		for(int i = 0; other.options != null && i < other.options.Count; ++i) {
			ConfReward cloned_item_ = new ConfReward();
			cloned_item_.copyFrom(other.options[i]);
			this.options.Add(cloned_item_);
		}
	}

	/// <summary>
	/// Creates a new instance and fills it through copy. The result is typed as IMetaStruct, so
	/// callers cast it back to ConfLevelAffixOption.
	/// </summary>
	public virtual IMetaStruct clone() {
		var clone_ = new ConfLevelAffixOption();
		clone_.copy(this);
		return clone_;
	}

	/// <summary>
	/// Wraps the fields in an array header whose count comes from getFieldsCount, which is 2 here.
	/// It stops at the first writer error and returns it, and otherwise returns the result of
	/// EndArray.
	/// </summary>
	public virtual MetaIoError write(IDataWriter writer) {
		var err_ = writer.BeginArray(getFieldsCount());
		if(err_ != MetaIoError.NoError) return err_;

		err_ = writeFields(writer);
		if(err_ != MetaIoError.NoError) return err_;

		return writer.EndArray();
	}

	/// <summary>
	/// Emits the fields without the surrounding header, so their order must match readFields. For
	/// options = [a, b] it writes U32 min_level, BeginArray(2), a.write, b.write, EndArray.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer) {
		MetaIoError err_ = MetaIoError.NoError;

		// write 'min_level': u32.
		if((err_ = writer.WriteU32(this.min_level)) != MetaIoError.NoError) return err_;

		// write 'options': reward[].
		if((err_ = writer.BeginArray(this.options != null ? this.options.Count : 0)) != MetaIoError.NoError) return err_;
		// Each element writes its own header and fields through ConfReward.write.
		for(int i_ = 0; this.options != null && i_ < this.options.Count; ++i_) {
			if((err_ = this.options[i_].write(writer)) != MetaIoError.NoError) return err_;
		}
		if((err_ = writer.EndArray()) != MetaIoError.NoError) return err_;

		return err_;
	}

	/// <summary>
	/// Reads the outer header, then the fields through readFields, then the closing marker, and
	/// returns the first error it meets.
	/// </summary>
	public virtual MetaIoError read(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// read array header first.
		err_ = reader.BeginArray();
		// Running out of input at the header is reported as InvalidFormat rather than
		// UnexpectedEos; any other header error is passed through unchanged. The header's element
		// count is not compared with getFieldsCount.
		if(err_ != MetaIoError.NoError) return err_ == MetaIoError.UnexpectedEos ? MetaIoError.InvalidFormat : err_;

		err_ = readFields(reader);
		if(err_ != MetaIoError.NoError) return err_;

		err_ = reader.EndArray();
		if(err_ != MetaIoError.NoError) return err_;

		return err_;
	}

	/// <summary>
	/// On failure the object stays partly filled: reset has cleared it, and fields read before the
	/// error keep their new values.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// reset fields before read it.
		reset();

		// read 'min_level': u32.
		if((err_ = reader.ReadU32(ref this.min_level)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLevelAffixOption.min_level', " + err_);
			return err_;
		}

		// read 'options': reward[].
		if((err_ = reader.BeginArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLevelAffixOption.options.BeginArray', " + err_);
			return err_;
		}
		// This is the element count declared by the reader. If it is zero or negative, the loop
		// below adds nothing.
		int cloned_size_for_options = 0;
		err_ = reader.GetArraySize(ref cloned_size_for_options);
		if(err_ != MetaIoError.NoError) return err_;
		// Raises capacity once to the declared count so the adds below do not reallocate. Capacity
		// is never reduced here.
		if(this.options.Capacity < cloned_size_for_options) {
			this.options.Capacity = cloned_size_for_options;
		}
		// Each element is read into a fresh ConfReward and added only after it reads without
		// error, so a failed element is not kept in the list.
		while(cloned_size_for_options > 0) {
			var cloned_item_ = new ConfReward();
			if((err_ = cloned_item_.read(reader)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfLevelAffixOption.options.[]', " + err_);
				return err_;
			}
			this.options.Add(cloned_item_);
			--cloned_size_for_options;
		}
		// EndArray is read even for an empty array. This leaves the reader past the options array
		// before read calls the outer EndArray.
		if((err_ = reader.EndArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLevelAffixOption.options.EndArray', " + err_);
			return err_;
		}

		return err_;
	}

	/// <summary>
	/// This is the number of values writeFields emits (min_level and options), and write uses it as
	/// the header count, so adding a field means changing both.
	/// </summary>
	public virtual int getFieldsCount() {
		return 2;
	}
}


/// <summary>
/// Groups for_levels entries under one equipment category. It is written as a two-element array:
/// category as i32, then for_levels as an array of ConfLevelAffixOption arrays.
/// </summary>
public class ConfAffixes: IMetaStruct {
	/// <summary>
	/// Stored on the wire as its Int32 value; reset restores NONE.
	/// </summary>
	public EnumEquipmentCategory category = EnumEquipmentCategory.NONE;
	public List<ConfLevelAffixOption> for_levels = new List<ConfLevelAffixOption>();

	public ConfAffixes(){}

	public static UInt32 STATIC_CLASS_ID = 17648791;

	public UInt32 CLASS_ID() {
		return 17648791;
	}

	public string CLASS_NAME() {
		return "ConfAffixes";
	}

	/// <summary>
	/// Clears for_levels in place and recreates it only if it is null.
	/// </summary>
	public void reset() {
		this.category = EnumEquipmentCategory.NONE;
		if (this.for_levels == null) this.for_levels = new List<ConfLevelAffixOption>();
		this.for_levels.Clear();
	}

	public virtual void copy(IMetaStruct other) {
		copyFrom((ConfAffixes)other);
	}

	/// <summary>
	/// The copy goes two levels deep: each new ConfLevelAffixOption copy in turn builds new
	/// ConfReward instances for its options.
	/// </summary>
	public void copyFrom(ConfAffixes other) {
		this.reset();

		this.category = other.category;
		for(int i = 0; other.for_levels != null && i < other.for_levels.Count; ++i) {
			ConfLevelAffixOption cloned_item_ = new ConfLevelAffixOption();
			cloned_item_.copyFrom(other.for_levels[i]);
			this.for_levels.Add(cloned_item_);
		}
	}

	public virtual IMetaStruct clone() {
		var clone_ = new ConfAffixes();
		clone_.copy(this);
		return clone_;
	}

	/// <summary>
	/// Same framing as the other types: a header of getFieldsCount() values, then the fields, then
	/// EndArray.
	/// </summary>
	public virtual MetaIoError write(IDataWriter writer) {
		var err_ = writer.BeginArray(getFieldsCount());
		if(err_ != MetaIoError.NoError) return err_;

		err_ = writeFields(writer);
		if(err_ != MetaIoError.NoError) return err_;

		return writer.EndArray();
	}

	/// <summary>
	/// category is cast to Int32, so the wire holds the enum's numeric value. For example, a member
	/// whose value is 3 is written as i32 3.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer) {
		MetaIoError err_ = MetaIoError.NoError;

		// write 'category': EnumEquipmentCategory.
		if((err_ = writer.WriteI32((Int32)this.category)) != MetaIoError.NoError) return err_;

		// write 'for_levels': affix_option[].
		if((err_ = writer.BeginArray(this.for_levels != null ? this.for_levels.Count : 0)) != MetaIoError.NoError) return err_;
		for(int i_ = 0; this.for_levels != null && i_ < this.for_levels.Count; ++i_) {
			if((err_ = this.for_levels[i_].write(writer)) != MetaIoError.NoError) return err_;
		}
		if((err_ = writer.EndArray()) != MetaIoError.NoError) return err_;

		return err_;
	}

	/// <summary>
	/// A header that is cut short by end of input becomes InvalidFormat, and field errors come back
	/// from readFields unchanged.
	/// </summary>
	public virtual MetaIoError read(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// read array header first.
		err_ = reader.BeginArray();
		if(err_ != MetaIoError.NoError) return err_ == MetaIoError.UnexpectedEos ? MetaIoError.InvalidFormat : err_;

		err_ = readFields(reader);
		if(err_ != MetaIoError.NoError) return err_;

		err_ = reader.EndArray();
		if(err_ != MetaIoError.NoError) return err_;

		return err_;
	}

	/// <summary>
	/// Each field is logged by name through MetaHelper.LogError when it fails, and the read then
	/// stops.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// reset fields before read it.
		reset();

		// read 'category': EnumEquipmentCategory.
		Int32 cloned_for_category = 0;
		// The value is read into a temporary Int32 because a ref argument must match the parameter
		// type exactly and cannot target the enum field directly.
		if((err_ = reader.ReadI32(ref cloned_for_category)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfAffixes.category', " + err_);
			return err_;
		}
		// Any Int32 is accepted and cast. A number with no named EnumEquipmentCategory member is
		// stored as that raw value.
		this.category = (EnumEquipmentCategory)cloned_for_category;

		// read 'for_levels': affix_option[].
		if((err_ = reader.BeginArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfAffixes.for_levels.BeginArray', " + err_);
			return err_;
		}
		// A declared size of zero or less leaves for_levels empty.
		int cloned_size_for_for_levels = 0;
		err_ = reader.GetArraySize(ref cloned_size_for_for_levels);
		if(err_ != MetaIoError.NoError) return err_;
		// Pre-sizes the list to the declared count; an existing larger capacity is kept.
		if(this.for_levels.Capacity < cloned_size_for_for_levels) {
			this.for_levels.Capacity = cloned_size_for_for_levels;
		}
		// Each entry is read through ConfLevelAffixOption.read, which handles its own header and
		// nested options, and the entry is added only when that read succeeds.
		while(cloned_size_for_for_levels > 0) {
			var cloned_item_ = new ConfLevelAffixOption();
			if((err_ = cloned_item_.read(reader)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAffixes.for_levels.[]', " + err_);
				return err_;
			}
			this.for_levels.Add(cloned_item_);
			--cloned_size_for_for_levels;
		}
		// Consumes the end of the for_levels array, so the outer read finds its own EndArray next.
		if((err_ = reader.EndArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfAffixes.for_levels.EndArray', " + err_);
			return err_;
		}

		return err_;
	}

	/// <summary>
	/// Counts category and for_levels.
	/// </summary>
	public virtual int getFieldsCount() {
		return 2;
	}
}


/// <summary>
/// Couples two unsigned numbers, p and id, with one nested ConfReward. It is written as a
/// three-element array in the order p, id, reward.
/// </summary>
public class ConfLootGeneratorItem: IMetaStruct {
	public UInt32 p = 0;
	public UInt32 id = 0;
	/// <summary>
	/// This is a single owned object, not a list. reset recreates it if it is null and otherwise
	/// resets it in place, so the same instance is reused across reads and copies.
	/// </summary>
	public ConfReward reward = new ConfReward();

	public ConfLootGeneratorItem(){}

	public static UInt32 STATIC_CLASS_ID = 170603857;

	public UInt32 CLASS_ID() {
		return 170603857;
	}

	public string CLASS_NAME() {
		return "ConfLootGeneratorItem";
	}

	/// <summary>
	/// Zeroes p and id and resets reward without replacing it.
	/// </summary>
	public void reset() {
		this.p = 0;
		this.id = 0;
		if (this.reward == null) this.reward = new ConfReward();
		this.reward.reset();
	}

	public virtual void copy(IMetaStruct other) {
		copyFrom((ConfLootGeneratorItem)other);
	}

	/// <summary>
	/// Copies into the existing reward object instead of sharing other.reward. reset has already
	/// made sure reward is not null.
	/// </summary>
	public void copyFrom(ConfLootGeneratorItem other) {
		this.reset();

		this.p = other.p;
		this.id = other.id;
		this.reward.copyFrom(other.reward);
	}

	public virtual IMetaStruct clone() {
		var clone_ = new ConfLootGeneratorItem();
		clone_.copy(this);
		return clone_;
	}

	public virtual MetaIoError write(IDataWriter writer) {
		var err_ = writer.BeginArray(getFieldsCount());
		if(err_ != MetaIoError.NoError) return err_;

		err_ = writeFields(writer);
		if(err_ != MetaIoError.NoError) return err_;

		return writer.EndArray();
	}

	/// <summary>
	/// The nested reward writes its own array header, so an item looks like [p, id, [reward
	/// fields...]].
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer) {
		MetaIoError err_ = MetaIoError.NoError;

		// write 'p': u32.
		if((err_ = writer.WriteU32(this.p)) != MetaIoError.NoError) return err_;

		// write 'id': u32.
		if((err_ = writer.WriteU32(this.id)) != MetaIoError.NoError) return err_;

		// write 'reward': reward.
		if((err_ = this.reward.write(writer)) != MetaIoError.NoError) return err_;

		return err_;
	}

	/// <summary>
	/// Unexpected end of input at the outer header becomes InvalidFormat, as in the other types.
	/// </summary>
	public virtual MetaIoError read(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// read array header first.
		err_ = reader.BeginArray();
		if(err_ != MetaIoError.NoError) return err_ == MetaIoError.UnexpectedEos ? MetaIoError.InvalidFormat : err_;

		err_ = readFields(reader);
		if(err_ != MetaIoError.NoError) return err_;

		err_ = reader.EndArray();
		if(err_ != MetaIoError.NoError) return err_;

		return err_;
	}

	/// <summary>
	/// reward is read into the instance that reset just prepared, not a new object, so anyone
	/// holding this.reward sees the loaded values.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// reset fields before read it.
		reset();

		// read 'p': u32.
		if((err_ = reader.ReadU32(ref this.p)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootGeneratorItem.p', " + err_);
			return err_;
		}

		// read 'id': u32.
		if((err_ = reader.ReadU32(ref this.id)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootGeneratorItem.id', " + err_);
			return err_;
		}

		// read 'reward': reward.
		if((err_ = this.reward.read(reader)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootGeneratorItem.reward', " + err_);
			return err_;
		}

		return err_;
	}

	/// <summary>
	/// Counts p, id and reward.
	/// </summary>
	public virtual int getFieldsCount() {
		return 3;
	}
}


/// <summary>
/// Holds a signed level count and a float multiplier, written as i32 then f32.
/// </summary>
public class ConfLootDiscounter: IMetaStruct {
	public Int32 levels = 0;
	/// <summary>
	/// ObscuredFloat from the CodeStage Anti-Cheat library keeps the value in an obscured form in
	/// memory and is assignable from a plain float, as the 0f initializer shows.
	/// </summary>
	public ObscuredFloat mult = 0f;

	public ConfLootDiscounter(){}

	public static UInt32 STATIC_CLASS_ID = 75635270;

	public UInt32 CLASS_ID() {
		return 75635270;
	}

	public string CLASS_NAME() {
		return "ConfLootDiscounter";
	}

	/// <summary>
	/// Both fields return to zero; there are no lists or nested objects to clear.
	/// </summary>
	public void reset() {
		this.levels = 0;
		this.mult = 0f;
	}

	public virtual void copy(IMetaStruct other) {
		copyFrom((ConfLootDiscounter)other);
	}

	/// <summary>
	/// This is a plain value copy because the type has no nested objects.
	/// </summary>
	public void copyFrom(ConfLootDiscounter other) {
		this.reset();

		this.levels = other.levels;
		this.mult = other.mult;
	}

	public virtual IMetaStruct clone() {
		var clone_ = new ConfLootDiscounter();
		clone_.copy(this);
		return clone_;
	}

	public virtual MetaIoError write(IDataWriter writer) {
		var err_ = writer.BeginArray(getFieldsCount());
		if(err_ != MetaIoError.NoError) return err_;

		err_ = writeFields(writer);
		if(err_ != MetaIoError.NoError) return err_;

		return writer.EndArray();
	}

	/// <summary>
	/// mult is converted to a plain float before writing, so the wire holds the actual value rather
	/// than its obscured form.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer) {
		MetaIoError err_ = MetaIoError.NoError;

		// write 'levels': i32.
		if((err_ = writer.WriteI32(this.levels)) != MetaIoError.NoError) return err_;

		// write 'mult': f32.
		if((err_ = writer.WriteFloat((float)this.mult)) != MetaIoError.NoError) return err_;

		return err_;
	}

	public virtual MetaIoError read(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// read array header first.
		err_ = reader.BeginArray();
		if(err_ != MetaIoError.NoError) return err_ == MetaIoError.UnexpectedEos ? MetaIoError.InvalidFormat : err_;

		err_ = readFields(reader);
		if(err_ != MetaIoError.NoError) return err_;

		err_ = reader.EndArray();
		if(err_ != MetaIoError.NoError) return err_;

		return err_;
	}

	public virtual MetaIoError readFields(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// reset fields before read it.
		reset();

		// read 'levels': i32.
		if((err_ = reader.ReadI32(ref this.levels)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootDiscounter.levels', " + err_);
			return err_;
		}

		// read 'mult': f32.
		float cloned_for_mult = 0f;
		// ReadFloat needs a ref float, so the value is read into a local and assigned afterwards.
		if((err_ = reader.ReadFloat(ref cloned_for_mult)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootDiscounter.mult', " + err_);
			return err_;
		}
		// Assigned only after a successful read; on failure mult keeps the 0f set by reset.
		this.mult = cloned_for_mult;

		return err_;
	}

	/// <summary>
	/// Counts levels and mult.
	/// </summary>
	public virtual int getFieldsCount() {
		return 2;
	}
}


/// <summary>
/// Holds times, p and p_max plus a list of ConfLootGeneratorItem entries, written as a four-element
/// array in that order.
/// </summary>
public class ConfLootGeneratorSection: IMetaStruct {
	/// <summary>
	/// The defaults are not zero: times starts at 1, and p and p_max start at 100, both here and in
	/// reset.
	/// </summary>
	public UInt32 times = 1;
	public UInt32 p = 100;
	public UInt32 p_max = 100;
	public List<ConfLootGeneratorItem> select_in = new List<ConfLootGeneratorItem>();

	public ConfLootGeneratorSection(){}

	public static UInt32 STATIC_CLASS_ID = 179212954;

	public UInt32 CLASS_ID() {
		return 179212954;
	}

	public string CLASS_NAME() {
		return "ConfLootGeneratorSection";
	}

	/// <summary>
	/// Restores the non-zero defaults, so a freshly reset section has times = 1, p = 100, p_max =
	/// 100 and an empty select_in.
	/// </summary>
	public void reset() {
		this.times = 1;
		this.p = 100;
		this.p_max = 100;
		if (this.select_in == null) this.select_in = new List<ConfLootGeneratorItem>();
		this.select_in.Clear();
	}

	public virtual void copy(IMetaStruct other) {
		copyFrom((ConfLootGeneratorSection)other);
	}

	/// <summary>
	/// The scalars are copied directly, and each item is copied into a new ConfLootGeneratorItem,
	/// which copies its reward in turn.
	/// </summary>
	public void copyFrom(ConfLootGeneratorSection other) {
		this.reset();

		this.times = other.times;
		this.p = other.p;
		this.p_max = other.p_max;
		for(int i = 0; other.select_in != null && i < other.select_in.Count; ++i) {
			ConfLootGeneratorItem cloned_item_ = new ConfLootGeneratorItem();
			cloned_item_.copyFrom(other.select_in[i]);
			this.select_in.Add(cloned_item_);
		}
	}

	public virtual IMetaStruct clone() {
		var clone_ = new ConfLootGeneratorSection();
		clone_.copy(this);
		return clone_;
	}

	public virtual MetaIoError write(IDataWriter writer) {
		var err_ = writer.BeginArray(getFieldsCount());
		if(err_ != MetaIoError.NoError) return err_;

		err_ = writeFields(writer);
		if(err_ != MetaIoError.NoError) return err_;

		return writer.EndArray();
	}

	/// <summary>
	/// For example, times 2, p 50, p_max 100 and one item give U32 2, U32 50, U32 100,
	/// BeginArray(1), that item's [p, id, [reward]] array, then EndArray.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer) {
		MetaIoError err_ = MetaIoError.NoError;

		// write 'times': u32.
		if((err_ = writer.WriteU32(this.times)) != MetaIoError.NoError) return err_;

		// write 'p': u32.
		if((err_ = writer.WriteU32(this.p)) != MetaIoError.NoError) return err_;

		// write 'p_max': u32.
		if((err_ = writer.WriteU32(this.p_max)) != MetaIoError.NoError) return err_;

		// write 'select_in': generator_item[].
		if((err_ = writer.BeginArray(this.select_in != null ? this.select_in.Count : 0)) != MetaIoError.NoError) return err_;
		for(int i_ = 0; this.select_in != null && i_ < this.select_in.Count; ++i_) {
			if((err_ = this.select_in[i_].write(writer)) != MetaIoError.NoError) return err_;
		}
		if((err_ = writer.EndArray()) != MetaIoError.NoError) return err_;

		return err_;
	}

	public virtual MetaIoError read(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// read array header first.
		err_ = reader.BeginArray();
		if(err_ != MetaIoError.NoError) return err_ == MetaIoError.UnexpectedEos ? MetaIoError.InvalidFormat : err_;

		err_ = readFields(reader);
		if(err_ != MetaIoError.NoError) return err_;

		err_ = reader.EndArray();
		if(err_ != MetaIoError.NoError) return err_;

		return err_;
	}

	/// <summary>
	/// Each scalar is overwritten when its read succeeds. reset's defaults remain only in fields
	/// that an earlier error kept from being reached.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// reset fields before read it.
		reset();

		// read 'times': u32.
		if((err_ = reader.ReadU32(ref this.times)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootGeneratorSection.times', " + err_);
			return err_;
		}

		// read 'p': u32.
		if((err_ = reader.ReadU32(ref this.p)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootGeneratorSection.p', " + err_);
			return err_;
		}

		// read 'p_max': u32.
		if((err_ = reader.ReadU32(ref this.p_max)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootGeneratorSection.p_max', " + err_);
			return err_;
		}

		// read 'select_in': generator_item[].
		if((err_ = reader.BeginArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootGeneratorSection.select_in.BeginArray', " + err_);
			return err_;
		}
		// A declared size of zero or less leaves select_in empty.
		int cloned_size_for_select_in = 0;
		err_ = reader.GetArraySize(ref cloned_size_for_select_in);
		if(err_ != MetaIoError.NoError) return err_;
		if(this.select_in.Capacity < cloned_size_for_select_in) {
			this.select_in.Capacity = cloned_size_for_select_in;
		}
		// Items are added only after their own read succeeds, so the list never holds a half-read
		// item.
		while(cloned_size_for_select_in > 0) {
			var cloned_item_ = new ConfLootGeneratorItem();
			if((err_ = cloned_item_.read(reader)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfLootGeneratorSection.select_in.[]', " + err_);
				return err_;
			}
			this.select_in.Add(cloned_item_);
			--cloned_size_for_select_in;
		}
		// Consumes the end of select_in before the outer EndArray in read.
		if((err_ = reader.EndArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootGeneratorSection.select_in.EndArray', " + err_);
			return err_;
		}

		return err_;
	}

	/// <summary>
	/// Counts times, p, p_max and select_in.
	/// </summary>
	public virtual int getFieldsCount() {
		return 4;
	}
}


/// <summary>
/// This is the top-level loot record: a list of u32 levels, a list of ConfLootGeneratorSection and
/// a list of ConfLootLevelAdjust, written as a three-element array of three nested arrays.
/// </summary>
public class ConfLootConfig: IMetaStruct {
	/// <summary>
	/// Holds plain u32 values, which are copied and written one by one without per-element headers.
	/// </summary>
	public List<UInt32> levels = new List<UInt32>();
	public List<ConfLootGeneratorSection> sections = new List<ConfLootGeneratorSection>();
	/// <summary>
	/// Its elements are copied, read and written through ConfLootLevelAdjust's own copyFrom, read
	/// and write, in the same way as sections.
	/// </summary>
	public List<ConfLootLevelAdjust> level_adjust = new List<ConfLootLevelAdjust>();

	public ConfLootConfig(){}

	public static UInt32 STATIC_CLASS_ID = 146154358;

	public UInt32 CLASS_ID() {
		return 146154358;
	}

	public string CLASS_NAME() {
		return "ConfLootConfig";
	}

	/// <summary>
	/// Clears all three lists in place and recreates any that are null.
	/// </summary>
	public void reset() {
		if (this.levels == null) this.levels = new List<UInt32>();
		this.levels.Clear();
		if (this.sections == null) this.sections = new List<ConfLootGeneratorSection>();
		this.sections.Clear();
		if (this.level_adjust == null) this.level_adjust = new List<ConfLootLevelAdjust>();
		this.level_adjust.Clear();
	}

	public virtual void copy(IMetaStruct other) {
		copyFrom((ConfLootConfig)other);
	}

	/// <summary>
	/// levels are copied by value; sections and level_adjust get new element objects filled by
	/// copyFrom, so nothing is shared with other.
	/// </summary>
	public void copyFrom(ConfLootConfig other) {
		this.reset();

		for(int i = 0; other.levels != null && i < other.levels.Count; ++i) {
			this.levels.Add(other.levels[i]);
		}
		for(int i = 0; other.sections != null && i < other.sections.Count; ++i) {
			ConfLootGeneratorSection cloned_item_ = new ConfLootGeneratorSection();
			cloned_item_.copyFrom(other.sections[i]);
			this.sections.Add(cloned_item_);
		}
		for(int i = 0; other.level_adjust != null && i < other.level_adjust.Count; ++i) {
			ConfLootLevelAdjust cloned_item_ = new ConfLootLevelAdjust();
			cloned_item_.copyFrom(other.level_adjust[i]);
			this.level_adjust.Add(cloned_item_);
		}
	}

	public virtual IMetaStruct clone() {
		var clone_ = new ConfLootConfig();
		clone_.copy(this);
		return clone_;
	}

	public virtual MetaIoError write(IDataWriter writer) {
		var err_ = writer.BeginArray(getFieldsCount());
		if(err_ != MetaIoError.NoError) return err_;

		err_ = writeFields(writer);
		if(err_ != MetaIoError.NoError) return err_;

		return writer.EndArray();
	}

	/// <summary>
	/// For example, levels [5, 10] with no sections or adjustments write BeginArray(2), U32 5, U32
	/// 10, EndArray, BeginArray(0), EndArray, BeginArray(0), EndArray.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer) {
		MetaIoError err_ = MetaIoError.NoError;

		// write 'levels': u32[].
		if((err_ = writer.BeginArray(this.levels != null ? this.levels.Count : 0)) != MetaIoError.NoError) return err_;
		// The values are written bare, unlike struct elements, which each carry their own array
		// header.
		for(int i_ = 0; this.levels != null && i_ < this.levels.Count; ++i_) {
			if((err_ = writer.WriteU32(this.levels[i_])) != MetaIoError.NoError) return err_;
		}
		if((err_ = writer.EndArray()) != MetaIoError.NoError) return err_;

		// write 'sections': generator_section[].
		if((err_ = writer.BeginArray(this.sections != null ? this.sections.Count : 0)) != MetaIoError.NoError) return err_;
		for(int i_ = 0; this.sections != null && i_ < this.sections.Count; ++i_) {
			if((err_ = this.sections[i_].write(writer)) != MetaIoError.NoError) return err_;
		}
		if((err_ = writer.EndArray()) != MetaIoError.NoError) return err_;

		// write 'level_adjust': level_adjust[].
		if((err_ = writer.BeginArray(this.level_adjust != null ? this.level_adjust.Count : 0)) != MetaIoError.NoError) return err_;
		for(int i_ = 0; this.level_adjust != null && i_ < this.level_adjust.Count; ++i_) {
			if((err_ = this.level_adjust[i_].write(writer)) != MetaIoError.NoError) return err_;
		}
		if((err_ = writer.EndArray()) != MetaIoError.NoError) return err_;

		return err_;
	}

	public virtual MetaIoError read(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// read array header first.
		err_ = reader.BeginArray();
		if(err_ != MetaIoError.NoError) return err_ == MetaIoError.UnexpectedEos ? MetaIoError.InvalidFormat : err_;

		err_ = readFields(reader);
		if(err_ != MetaIoError.NoError) return err_;

		err_ = reader.EndArray();
		if(err_ != MetaIoError.NoError) return err_;

		return err_;
	}

	/// <summary>
	/// The three arrays are read in the order writeFields writes them. An error in one leaves the
	/// lists after it empty, as reset left them.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader) {
		MetaIoError err_ = MetaIoError.NoError;
		// reset fields before read it.
		reset();

		// read 'levels': u32[].
		if((err_ = reader.BeginArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootConfig.levels.BeginArray', " + err_);
			return err_;
		}
		int cloned_size_for_levels = 0;
		err_ = reader.GetArraySize(ref cloned_size_for_levels);
		if(err_ != MetaIoError.NoError) return err_;
		if(this.levels.Capacity < cloned_size_for_levels) {
			this.levels.Capacity = cloned_size_for_levels;
		}
		// Each u32 is read into a local first and added only on success.
		while(cloned_size_for_levels > 0) {
			UInt32 cloned_item_ = 0;
			if((err_ = reader.ReadU32(ref cloned_item_)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfLootConfig.levels.[]', " + err_);
				return err_;
			}
			this.levels.Add(cloned_item_);
			--cloned_size_for_levels;
		}
		if((err_ = reader.EndArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootConfig.levels.EndArray', " + err_);
			return err_;
		}

		// read 'sections': generator_section[].
		if((err_ = reader.BeginArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootConfig.sections.BeginArray', " + err_);
			return err_;
		}
		int cloned_size_for_sections = 0;
		err_ = reader.GetArraySize(ref cloned_size_for_sections);
		if(err_ != MetaIoError.NoError) return err_;
		if(this.sections.Capacity < cloned_size_for_sections) {
			this.sections.Capacity = cloned_size_for_sections;
		}
		// Each section is read through ConfLootGeneratorSection.read, which also reads that
		// section's items.
		while(cloned_size_for_sections > 0) {
			var cloned_item_ = new ConfLootGeneratorSection();
			if((err_ = cloned_item_.read(reader)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfLootConfig.sections.[]', " + err_);
				return err_;
			}
			this.sections.Add(cloned_item_);
			--cloned_size_for_sections;
		}
		if((err_ = reader.EndArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootConfig.sections.EndArray', " + err_);
			return err_;
		}

		// read 'level_adjust': level_adjust[].
		if((err_ = reader.BeginArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootConfig.level_adjust.BeginArray', " + err_);
			return err_;
		}
		int cloned_size_for_level_adjust = 0;
		err_ = reader.GetArraySize(ref cloned_size_for_level_adjust);
		if(err_ != MetaIoError.NoError) return err_;
		if(this.level_adjust.Capacity < cloned_size_for_level_adjust) {
			this.level_adjust.Capacity = cloned_size_for_level_adjust;
		}
		// Each adjustment is read through ConfLootLevelAdjust.read and added only after it
		// succeeds.
		while(cloned_size_for_level_adjust > 0) {
			var cloned_item_ = new ConfLootLevelAdjust();
			if((err_ = cloned_item_.read(reader)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfLootConfig.level_adjust.[]', " + err_);
				return err_;
			}
			this.level_adjust.Add(cloned_item_);
			--cloned_size_for_level_adjust;
		}
		// This is the last array in the record, so after it read expects only the outer EndArray.
		if((err_ = reader.EndArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'ConfLootConfig.level_adjust.EndArray', " + err_);
			return err_;
		}

		return err_;
	}

	/// <summary>
	/// Counts levels, sections and level_adjust.
	/// </summary>
	public virtual int getFieldsCount() {
		return 3;
	}
}

} // end of 'game' namespace.
