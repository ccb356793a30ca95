/*
 * Defines serializable config records for levels, potion recipes and their upgrades, mana upgrades
 * and base stats, all implementing IMetaStruct the same way. write opens an array sized by
 * getFieldsCount, writeFields emits the fields in a fixed order, and EndArray closes it. In
 * derived types the base-class fields come first, and each nested list is written as an inner
 * array whose elements use their own write. read and readFields mirror that order exactly, so both
 * sides must change together. Every readFields starts with reset and returns the first non-OK
 * MetaIoError at once, keeping the fields already read. copyFrom rebuilds nested lists from fresh
 * element objects, and clone copies into a new instance through copy.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
// ----- ConfLevel -----
// Level conf
public class ConfLevel : IMetaStruct
{
	/// <summary>
	/// A mutable static that only repeats the number CLASS_ID returns; CLASS_ID does not read it,
	/// so reassigning this field or editing one literal without the other makes the two disagree.
	/// </summary>
	static public uint STATIC_CLASS_ID = 15750798;

	// members ------------------
	public UInt32 level; // [absent = 0]
	public Double xp_delta; // [absent = 0]
	// --------------------------

	public ConfLevel()
	{
	}

	/// <summary>
	/// Returns a hard-coded literal rather than STATIC_CLASS_ID, so changing the id means editing
	/// both places.
	/// </summary>
	public uint CLASS_ID()
	{
		return 15750798;
	}

	public string CLASS_NAME()
	{
		return "ConfLevel";
	}

	// IMetaStruct impl

	public void reset()
	{
		// Zero is the same value the member comments give for an absent field, so a reset object
		// matches one whose fields were never read.
		level = 0;
		xp_delta = 0.0;
	}

	/// <summary>
	/// The cast throws InvalidCastException when other is a different IMetaStruct type, and a null
	/// other ends in a NullReferenceException inside copyFrom.
	/// </summary>
	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfLevel)other);
	}

	/// <summary>
	/// Both members are value types, so after the reset this is a full independent copy; a null
	/// other throws on the first field access.
	/// </summary>
	public void copyFrom(ConfLevel other)
	{
		reset();

		level = other.level;
		xp_delta = other.xp_delta;
	}

	/// <summary>
	/// Goes through the virtual copy, so the new object is filled by this type's copyFrom.
	/// </summary>
	public virtual IMetaStruct clone()
	{
		ConfLevel ret = new ConfLevel();
		ret.copy(this);
		return ret;
	}

	/// <summary>
	/// A writer failure at any of the three steps returns that error and skips the remaining steps,
	/// so an array may be left open in the output.
	/// </summary>
	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError res = writer.BeginArray(getFieldsCount());
		if(res != MetaIoError.OK)
			return res;

		res = writeFields(writer);
		if(res != MetaIoError.OK)
			return res;

		return writer.EndArray();
	}

	/// <summary>
	/// Writes level and then xp_delta, two values that match getFieldsCount; readFields must read
	/// them in the same order.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError res = MetaIoError.OK;

		// level
		res = writer.WriteU32(level);
		if(res != MetaIoError.OK)
			return res;
		// xp_delta
		res = writer.WriteDouble(xp_delta);
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		// A WRONG_TYPE here means the input is not an array, and it is reported as
		// WRONG_FIELDS_COUNT so that callers see a shape mismatch; any other error passes through
		// unchanged.
		res = reader.BeginArray();
		if(res != MetaIoError.OK)
			return (res == MetaIoError.WRONG_TYPE) ? MetaIoError.WRONG_FIELDS_COUNT : res;

		res = readFields(reader);
		if(res != MetaIoError.OK)
			return res;

		// The closing EndArray is checked as well, so an array holding more values than readFields
		// consumed can fail here even when every field read succeeded.
		res = reader.EndArray();
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		// Clearing first means a failure on xp_delta leaves level set from the input and xp_delta
		// at 0, not at its value from before the call.
		reset();

		// level
		if((res = reader.ReadU32(ref level)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfLevel.level', " + res);
			return res;
		}
		// xp_delta
		if((res = reader.ReadDouble(ref xp_delta)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfLevel.xp_delta', " + res);
			return res;
		}

		return res;
	}

	// Generator added method
	public virtual int getFieldsCount()
	{
		// Must equal the number of values writeFields emits, because write passes it to BeginArray
		// as the array length.
		return 2;
	}
};

// ----- ConfLevels -----
// Level XP info
// index: CLASS_ID
public class ConfLevels : ConfBase, IMetaStruct
{
	static public uint STATIC_CLASS_ID = 27169146;

	// members ------------------
	public List<ConfLevel> levels = new List<ConfLevel>(); // [absent = ]
	// --------------------------

	public ConfLevels()
	{
	}

	public uint CLASS_ID()
	{
		return 27169146;
	}

	public string CLASS_NAME()
	{
		return "ConfLevels";
	}

	// IMetaStruct impl

	public new void reset()
	{
		// The hiding reset is chosen by the static type. A call made through a base-class
		// reference runs only the base reset and leaves levels untouched.
		base.reset();
		// The field is public and can be set to null, so reset recreates it instead of calling
		// Clear on null.
		if(levels == null)
			levels = new List<ConfLevel>();
		levels.Clear();
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((ConfLevels)other);
	}

	public void copyFrom(ConfLevels other)
	{
		// reset runs before base.copyFrom, so the copied levels are appended to an empty list and
		// never to old entries.
		reset();

		base.copyFrom(other);
		// Each element is a new ConfLevel filled by copyFrom, so editing a copied level never
		// changes other; a null other.levels copies nothing.
		for(int i_levels = 0; other.levels != null && i_levels < other.levels.Count; ++i_levels)
		{
			ConfLevel cp_levels = new ConfLevel();
			cp_levels.copyFrom(other.levels[i_levels]);
			levels.Add(cp_levels);
		}
	}

	public override IMetaStruct clone()
	{
		ConfLevels ret = new ConfLevels();
		ret.copy(this);
		return ret;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError res = writer.BeginArray(getFieldsCount());
		if(res != MetaIoError.OK)
			return res;

		res = writeFields(writer);
		if(res != MetaIoError.OK)
			return res;

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError res = MetaIoError.OK;

		// The base-class fields go ahead of the levels array, and readFields reads them in the
		// same place.
		if((res = base.writeFields(writer)) != MetaIoError.OK)
			return res;

		// A null levels list is written as an empty array, so the output keeps the same shape as a
		// list with no entries.
		if((res = writer.BeginArray(levels != null ? levels.Count : 0)) != MetaIoError.OK)
			return res;
		for(int i = 0; levels != null && i < levels.Count; ++i)
		{
			// A null element throws here, and the first element write that fails stops the loop,
			// leaving the inner array unclosed.
			if((res = levels[i].write(writer)) != MetaIoError.OK)
				return res;
		}
		if((res = writer.EndArray()) != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		res = reader.BeginArray();
		if(res != MetaIoError.OK)
			return (res == MetaIoError.WRONG_TYPE) ? MetaIoError.WRONG_FIELDS_COUNT : res;

		res = readFields(reader);
		if(res != MetaIoError.OK)
			return res;

		res = reader.EndArray();
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		reset();

		// This runs after reset, so base fields come only from the input; a failure returns before
		// the levels array is touched.
		if((res = base.readFields(reader)) != MetaIoError.OK)
			return res;

		if((res = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfLevels.levels.BeginArray', " + res);
			return res;
		}
		int levelsSize = 0;
		// The count comes from the input and drives the loop below, so exactly that many ConfLevel
		// reads are attempted before EndArray.
		if((res = reader.GetArraySize(ref levelsSize)) != MetaIoError.OK)
			return res;

		// Pre-sizing avoids repeated growth while adding; it only ever raises Capacity and never
		// lowers it.
		if(levels.Capacity < levelsSize)
			levels.Capacity = levelsSize;
		// A zero or negative size skips the loop, and the list stays empty from reset.
		while(levelsSize > 0)
		{
			--levelsSize;

			var t_levels = new ConfLevel();
			if((res = t_levels.read(reader)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfLevels.levels.[]', " + res);
				return res;
			}
			// Elements are added only after a successful read, so a failure on element k leaves
			// the first k elements in the list.
			levels.Add(t_levels);
		}
		if((res = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfLevels.levels.EndArray', " + res);
			return res;
		}

		return res;
	}

	// Generator added method
	public override int getFieldsCount()
	{
		// Three values in all: the one levels array written here plus the values base.writeFields
		// emits ahead of it.
		return 3;
	}
};

// ----- ConfPotionRecipeType -----
// Type of the recipe
public class ConfPotionRecipeType : IMetaStruct
{
	static public uint STATIC_CLASS_ID = 126436046;

	// members ------------------
	public string _name = string.Empty;
	/// <summary>
	/// time, boost_cost and amount are written as unsigned 32-bit values, in that order, before the
	/// name.
	/// </summary>
	public UInt32 time; // [absent = 0]
	public UInt32 boost_cost; // [absent = 0]
	public UInt32 amount; // [absent = 0]
	/// <summary>
	/// The ObscuredFloat type from the anti-cheat library is converted to a plain float when
	/// written and rebuilt from a float when read.
	/// </summary>
	public ObscuredFloat price_mult = 0.0f; // [absent = 0]
	// DEPRECATED
	public List<string> __name = new List<string>(); // [absent = ]
	// --------------------------

	public ConfPotionRecipeType()
	{
	}

	public uint CLASS_ID()
	{
		return 126436046;
	}

	public string CLASS_NAME()
	{
		return "ConfPotionRecipeType";
	}

	// IMetaStruct impl

	public void reset()
	{
		time = 0;
		boost_cost = 0;
		amount = 0;
		_name = string.Empty;
		price_mult = 0.0f;
		// Guards against a null list left by outside code before clearing it.
		if(__name == null)
			__name = new List<string>();
		__name.Clear();
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfPotionRecipeType)other);
	}

	public void copyFrom(ConfPotionRecipeType other)
	{
		reset();

		time = other.time;
		boost_cost = other.boost_cost;
		amount = other.amount;
		// Strings are immutable, so sharing the reference is as good as a copy.
		_name = other._name;
		price_mult = other.price_mult;
		// The new list holds the same string references as other.__name, but it is a separate
		// list, so adding to or removing from one does not change the other.
		for(int i__name = 0; other.__name != null && i__name < other.__name.Count; ++i__name)
		{
			__name.Add(other.__name[i__name]);
		}
	}

	public virtual IMetaStruct clone()
	{
		ConfPotionRecipeType ret = new ConfPotionRecipeType();
		ret.copy(this);
		return ret;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError res = writer.BeginArray(getFieldsCount());
		if(res != MetaIoError.OK)
			return res;

		res = writeFields(writer);
		if(res != MetaIoError.OK)
			return res;

		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError res = MetaIoError.OK;

		// time
		res = writer.WriteU32(time);
		if(res != MetaIoError.OK)
			return res;
		// boost_cost
		res = writer.WriteU32(boost_cost);
		if(res != MetaIoError.OK)
			return res;
		// amount
		res = writer.WriteU32(amount);
		if(res != MetaIoError.OK)
			return res;
		// name
		res = writer.WriteString(_name);
		if(res != MetaIoError.OK)
			return res;
		// price_mult
		res = writer.WriteFloat((float)price_mult);
		// price_mult is cast to float for writing; readFields converts it back through a temporary
		// float.
		if(res != MetaIoError.OK)
			return res;
		// The deprecated list is still written as the sixth value, after price_mult, so removing
		// it would change the field count and break readers that expect six values.
		if((res = writer.BeginArray(__name != null ? __name.Count : 0)) != MetaIoError.OK)
			return res;
		for(int i = 0; __name != null && i < __name.Count; ++i)
		{
			if((res = writer.WriteString(__name[i])) != MetaIoError.OK)
				return res;
		}
		if((res = writer.EndArray()) != MetaIoError.OK)
			return res;

		return res;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		res = reader.BeginArray();
		if(res != MetaIoError.OK)
			return (res == MetaIoError.WRONG_TYPE) ? MetaIoError.WRONG_FIELDS_COUNT : res;

		res = readFields(reader);
		if(res != MetaIoError.OK)
			return res;

		res = reader.EndArray();
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		reset();

		// time
		if((res = reader.ReadU32(ref time)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotionRecipeType.time', " + res);
			return res;
		}
		// boost_cost
		if((res = reader.ReadU32(ref boost_cost)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotionRecipeType.boost_cost', " + res);
			return res;
		}
		// amount
		if((res = reader.ReadU32(ref amount)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotionRecipeType.amount', " + res);
			return res;
		}
		// _name
		if((res = reader.ReadString(ref _name)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotionRecipeType._name', " + res);
			return res;
		}
		// price_mult
		{
			// ReadFloat needs a ref float, and an ObscuredFloat cannot be passed by ref, so the
			// value is read into a local first.
			float t = 0f;
			if((res = reader.ReadFloat(ref t)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfPotionRecipeType.price_mult', " + res);
				return res;
			}
			// This runs only after a successful read, so on failure price_mult keeps the 0 it got
			// from reset.
			price_mult = (ObscuredFloat)t;
		}
		if((res = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotionRecipeType.__name.BeginArray', " + res);
			return res;
		}
		int __nameSize = 0;
		if((res = reader.GetArraySize(ref __nameSize)) != MetaIoError.OK)
			return res;

		// As in the other lists, the size read from the input sets the loop count and can only
		// raise the list's Capacity.
		if(__name.Capacity < __nameSize)
			__name.Capacity = __nameSize;
		while(__nameSize > 0)
		{
			--__nameSize;

			var t___name = string.Empty;
			if((res = reader.ReadString(ref t___name)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfPotionRecipeType.__name.[]', " + res);
				return res;
			}
			// Each string is added only after it is read, so a failure keeps the earlier entries.
			__name.Add(t___name);
		}
		if((res = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotionRecipeType.__name.EndArray', " + res);
			return res;
		}

		return res;
	}

	// Generator added method
	public virtual int getFieldsCount()
	{
		// Counts time, boost_cost, amount, _name, price_mult and the __name array; adding or
		// removing a written field means updating this value.
		return 6;
	}
// Generator added code

	public string name
	{
		// A non-empty _name wins and is passed through MetaHelper.L_T. An empty _name falls back
		// to MetaHelper.L_FromList over the deprecated list.
		get
		{
			// compat with old
			if (_name.Length > 0)
				return MetaHelper.L_T(_name);
			return MetaHelper.L_FromList(__name);
		}
		set
		{
			// The setter writes only _name and leaves __name as it is. Setting a non-empty value
			// makes the getter stop using the list, and setting an empty one sends the getter back
			// to the list.
			_name = value;
		}
	}
};

// ----- ConfPotionCraftUpgrade -----
// Upgrades for potions
public class ConfPotionCraftUpgrade : ConfUpgradeSpec, IMetaStruct
{
	static public uint STATIC_CLASS_ID = 163835509;

	// members ------------------
	public UInt32 potion; // [absent = 0]
	public UInt32 potion_xp; // [absent = 0]
	/// <summary>
	/// The three own fields are written after the base-class fields, in the order potion,
	/// potion_xp, visual_dummy.
	/// </summary>
	public UInt32 visual_dummy; // [absent = 0]
	// --------------------------

	public ConfPotionCraftUpgrade()
	{
	}

	public uint CLASS_ID()
	{
		return 163835509;
	}

	public string CLASS_NAME()
	{
		return "ConfPotionCraftUpgrade";
	}

	// IMetaStruct impl

	public new void reset()
	{
		// The base reset runs first, then the three own fields return to 0.
		base.reset();
		potion = 0;
		potion_xp = 0;
		visual_dummy = 0;
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((ConfPotionCraftUpgrade)other);
	}

	public void copyFrom(ConfPotionCraftUpgrade other)
	{
		reset();

		// The own fields are assigned after base.copyFrom, so the base call cannot overwrite them.
		base.copyFrom(other);
		potion = other.potion;
		potion_xp = other.potion_xp;
		visual_dummy = other.visual_dummy;
	}

	public override IMetaStruct clone()
	{
		ConfPotionCraftUpgrade ret = new ConfPotionCraftUpgrade();
		ret.copy(this);
		return ret;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError res = writer.BeginArray(getFieldsCount());
		if(res != MetaIoError.OK)
			return res;

		res = writeFields(writer);
		if(res != MetaIoError.OK)
			return res;

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		// Fields are written as base first, then the own fields. readFields keeps this order,
		// which also decides where each value sits in the array.
		MetaIoError res = MetaIoError.OK;

		// Generator added code
		if((res = base.writeFields(writer)) != MetaIoError.OK)
			return res;

		// potion
		res = writer.WriteU32(potion);
		if(res != MetaIoError.OK)
			return res;
		// potion_xp
		res = writer.WriteU32(potion_xp);
		if(res != MetaIoError.OK)
			return res;
		// visual_dummy
		res = writer.WriteU32(visual_dummy);
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		res = reader.BeginArray();
		if(res != MetaIoError.OK)
			return (res == MetaIoError.WRONG_TYPE) ? MetaIoError.WRONG_FIELDS_COUNT : res;

		res = readFields(reader);
		if(res != MetaIoError.OK)
			return res;

		res = reader.EndArray();
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		reset();

		// Generator added code
		if((res = base.readFields(reader)) != MetaIoError.OK)
			return res;

		// potion
		if((res = reader.ReadU32(ref potion)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotionCraftUpgrade.potion', " + res);
			return res;
		}
		// potion_xp
		if((res = reader.ReadU32(ref potion_xp)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotionCraftUpgrade.potion_xp', " + res);
			return res;
		}
		// visual_dummy
		if((res = reader.ReadU32(ref visual_dummy)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotionCraftUpgrade.visual_dummy', " + res);
			return res;
		}

		return res;
	}

	// Generator added method
	public override int getFieldsCount()
	{
		// Six values: potion, potion_xp and visual_dummy plus the values base.writeFields
		// contributes.
		return 6;
	}
};

// ----- ConfPotions -----
// Conf of the potion recipes
// index: CLASS_ID
public class ConfPotions : ConfBase, IMetaStruct
{
	static public uint STATIC_CLASS_ID = 118891257;

	// members ------------------
	public List<ConfPotionRecipeType> types = new List<ConfPotionRecipeType>(); // [absent = ]
	/// <summary>
	/// The upgrades list is written and read right after types, as the second inner array.
	/// </summary>
	public List<ConfPotionCraftUpgrade> upgrades = new List<ConfPotionCraftUpgrade>(); // [absent = ]
	// --------------------------

	public ConfPotions()
	{
	}

	public uint CLASS_ID()
	{
		return 118891257;
	}

	public string CLASS_NAME()
	{
		return "ConfPotions";
	}

	// IMetaStruct impl

	public new void reset()
	{
		base.reset();
		if(types == null)
			types = new List<ConfPotionRecipeType>();
		types.Clear();
		if(upgrades == null)
			upgrades = new List<ConfPotionCraftUpgrade>();
		upgrades.Clear();
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((ConfPotions)other);
	}

	public void copyFrom(ConfPotions other)
	{
		reset();

		// base.copyFrom runs on an object already cleared by reset, and the two lists are then
		// deep-copied element by element.
		base.copyFrom(other);
		for(int i_types = 0; other.types != null && i_types < other.types.Count; ++i_types)
		{
			ConfPotionRecipeType cp_types = new ConfPotionRecipeType();
			cp_types.copyFrom(other.types[i_types]);
			types.Add(cp_types);
		}
		// Each upgrade is copied through the derived copyFrom, so both base and own fields reach
		// the new object.
		for(int i_upgrades = 0; other.upgrades != null && i_upgrades < other.upgrades.Count; ++i_upgrades)
		{
			ConfPotionCraftUpgrade cp_upgrades = new ConfPotionCraftUpgrade();
			cp_upgrades.copyFrom(other.upgrades[i_upgrades]);
			upgrades.Add(cp_upgrades);
		}
	}

	public override IMetaStruct clone()
	{
		ConfPotions ret = new ConfPotions();
		ret.copy(this);
		return ret;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError res = writer.BeginArray(getFieldsCount());
		if(res != MetaIoError.OK)
			return res;

		res = writeFields(writer);
		if(res != MetaIoError.OK)
			return res;

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError res = MetaIoError.OK;

		if((res = base.writeFields(writer)) != MetaIoError.OK)
			return res;

		// types come before upgrades, each as its own inner array, and a null list is written as
		// empty.
		if((res = writer.BeginArray(types != null ? types.Count : 0)) != MetaIoError.OK)
			return res;
		for(int i = 0; types != null && i < types.Count; ++i)
		{
			if((res = types[i].write(writer)) != MetaIoError.OK)
				return res;
		}
		if((res = writer.EndArray()) != MetaIoError.OK)
			return res;
		// This is reached only if the types array closed without error.
		if((res = writer.BeginArray(upgrades != null ? upgrades.Count : 0)) != MetaIoError.OK)
			return res;
		for(int i = 0; upgrades != null && i < upgrades.Count; ++i)
		{
			if((res = upgrades[i].write(writer)) != MetaIoError.OK)
				return res;
		}
		if((res = writer.EndArray()) != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		res = reader.BeginArray();
		if(res != MetaIoError.OK)
			return (res == MetaIoError.WRONG_TYPE) ? MetaIoError.WRONG_FIELDS_COUNT : res;

		res = readFields(reader);
		if(res != MetaIoError.OK)
			return res;

		res = reader.EndArray();
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		reset();

		if((res = base.readFields(reader)) != MetaIoError.OK)
			return res;

		if((res = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotions.types.BeginArray', " + res);
			return res;
		}
		int typesSize = 0;
		if((res = reader.GetArraySize(ref typesSize)) != MetaIoError.OK)
			return res;

		if(types.Capacity < typesSize)
			types.Capacity = typesSize;
		while(typesSize > 0)
		{
			--typesSize;

			var t_types = new ConfPotionRecipeType();
			if((res = t_types.read(reader)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfPotions.types.[]', " + res);
				return res;
			}
			types.Add(t_types);
		}
		if((res = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotions.types.EndArray', " + res);
			return res;
		}
		// Each list is read between its own Begin/EndArray pair. A failure in types returns before
		// upgrades is read, leaving upgrades empty from reset.
		if((res = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotions.upgrades.BeginArray', " + res);
			return res;
		}
		int upgradesSize = 0;
		if((res = reader.GetArraySize(ref upgradesSize)) != MetaIoError.OK)
			return res;

		if(upgrades.Capacity < upgradesSize)
			upgrades.Capacity = upgradesSize;
		while(upgradesSize > 0)
		{
			--upgradesSize;

			// Each element is read by the item's own read, which expects a nested array.
			var t_upgrades = new ConfPotionCraftUpgrade();
			if((res = t_upgrades.read(reader)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfPotions.upgrades.[]', " + res);
				return res;
			}
			upgrades.Add(t_upgrades);
		}
		if((res = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfPotions.upgrades.EndArray', " + res);
			return res;
		}

		return res;
	}

	// Generator added method
	public override int getFieldsCount()
	{
		// The two inner arrays plus the values base.writeFields writes must add up to this count.
		return 4;
	}
};

// ----- ConfManaUpgrade -----
// Upgrades for mana (avatar)
public class ConfManaUpgrade : ConfUpgradeSpec, IMetaStruct
{
	static public uint STATIC_CLASS_ID = 197682551;

	// members ------------------
	public UInt32 mana_limit; // [absent = 0]
	/// <summary>
	/// Written after the base fields, with mana_limit before mana_xp.
	/// </summary>
	public UInt32 mana_xp; // [absent = 0]
	// --------------------------

	public ConfManaUpgrade()
	{
	}

	public uint CLASS_ID()
	{
		return 197682551;
	}

	public string CLASS_NAME()
	{
		return "ConfManaUpgrade";
	}

	// IMetaStruct impl

	public new void reset()
	{
		base.reset();
		mana_limit = 0;
		// Leaves the object in the same state as a freshly read record whose own fields are
		// absent.
		mana_xp = 0;
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((ConfManaUpgrade)other);
	}

	public void copyFrom(ConfManaUpgrade other)
	{
		reset();

		base.copyFrom(other);
		mana_limit = other.mana_limit;
		mana_xp = other.mana_xp;
	}

	public override IMetaStruct clone()
	{
		ConfManaUpgrade ret = new ConfManaUpgrade();
		ret.copy(this);
		return ret;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError res = writer.BeginArray(getFieldsCount());
		if(res != MetaIoError.OK)
			return res;

		res = writeFields(writer);
		if(res != MetaIoError.OK)
			return res;

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError res = MetaIoError.OK;

		// Generator added code
		if((res = base.writeFields(writer)) != MetaIoError.OK)
			return res;

		// mana_limit
		res = writer.WriteU32(mana_limit);
		if(res != MetaIoError.OK)
			return res;
		// mana_xp
		res = writer.WriteU32(mana_xp);
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		res = reader.BeginArray();
		if(res != MetaIoError.OK)
			return (res == MetaIoError.WRONG_TYPE) ? MetaIoError.WRONG_FIELDS_COUNT : res;

		res = readFields(reader);
		if(res != MetaIoError.OK)
			return res;

		res = reader.EndArray();
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		reset();

		// Generator added code
		if((res = base.readFields(reader)) != MetaIoError.OK)
			return res;

		// mana_limit
		if((res = reader.ReadU32(ref mana_limit)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfManaUpgrade.mana_limit', " + res);
			return res;
		}
		// mana_xp
		if((res = reader.ReadU32(ref mana_xp)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfManaUpgrade.mana_xp', " + res);
			return res;
		}

		return res;
	}

	// Generator added method
	public override int getFieldsCount()
	{
		// mana_limit and mana_xp plus the values from base.writeFields come to five.
		return 5;
	}
};

// ----- ConfManaUpgrades -----
// Upgrades for mana (avatar)
// index: CLASS_ID
public class ConfManaUpgrades : ConfBase, IMetaStruct
{
	/// <summary>
	/// Holds one list and uses the same scheme as ConfLevels: the base fields, then one inner array
	/// of upgrades.
	/// </summary>
	static public uint STATIC_CLASS_ID = 96789489;

	// members ------------------
	public List<ConfManaUpgrade> upgrades = new List<ConfManaUpgrade>(); // [absent = ]
	// --------------------------

	public ConfManaUpgrades()
	{
	}

	public uint CLASS_ID()
	{
		return 96789489;
	}

	public string CLASS_NAME()
	{
		return "ConfManaUpgrades";
	}

	// IMetaStruct impl

	public new void reset()
	{
		base.reset();
		if(upgrades == null)
			upgrades = new List<ConfManaUpgrade>();
		upgrades.Clear();
	}

	public override void copy(IMetaStruct other)
	{
		copyFrom((ConfManaUpgrades)other);
	}

	public void copyFrom(ConfManaUpgrades other)
	{
		reset();

		base.copyFrom(other);
		for(int i_upgrades = 0; other.upgrades != null && i_upgrades < other.upgrades.Count; ++i_upgrades)
		{
			// A fresh ConfManaUpgrade for each source element keeps the copy independent of other.
			ConfManaUpgrade cp_upgrades = new ConfManaUpgrade();
			cp_upgrades.copyFrom(other.upgrades[i_upgrades]);
			upgrades.Add(cp_upgrades);
		}
	}

	public override IMetaStruct clone()
	{
		ConfManaUpgrades ret = new ConfManaUpgrades();
		ret.copy(this);
		return ret;
	}

	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError res = writer.BeginArray(getFieldsCount());
		if(res != MetaIoError.OK)
			return res;

		res = writeFields(writer);
		if(res != MetaIoError.OK)
			return res;

		return writer.EndArray();
	}

	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError res = MetaIoError.OK;

		if((res = base.writeFields(writer)) != MetaIoError.OK)
			return res;

		if((res = writer.BeginArray(upgrades != null ? upgrades.Count : 0)) != MetaIoError.OK)
			return res;
		// Each element writes its own nested array, so the outer array length is the element
		// count, not the field count.
		for(int i = 0; upgrades != null && i < upgrades.Count; ++i)
		{
			if((res = upgrades[i].write(writer)) != MetaIoError.OK)
				return res;
		}
		if((res = writer.EndArray()) != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		res = reader.BeginArray();
		if(res != MetaIoError.OK)
			return (res == MetaIoError.WRONG_TYPE) ? MetaIoError.WRONG_FIELDS_COUNT : res;

		res = readFields(reader);
		if(res != MetaIoError.OK)
			return res;

		res = reader.EndArray();
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		reset();

		if((res = base.readFields(reader)) != MetaIoError.OK)
			return res;

		if((res = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfManaUpgrades.upgrades.BeginArray', " + res);
			return res;
		}
		int upgradesSize = 0;
		if((res = reader.GetArraySize(ref upgradesSize)) != MetaIoError.OK)
			return res;

		// The list stays cleared from reset until elements are read successfully.
		if(upgrades.Capacity < upgradesSize)
			upgrades.Capacity = upgradesSize;
		while(upgradesSize > 0)
		{
			--upgradesSize;

			var t_upgrades = new ConfManaUpgrade();
			if((res = t_upgrades.read(reader)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfManaUpgrades.upgrades.[]', " + res);
				return res;
			}
			upgrades.Add(t_upgrades);
		}
		if((res = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfManaUpgrades.upgrades.EndArray', " + res);
			return res;
		}

		return res;
	}

	// Generator added method
	public override int getFieldsCount()
	{
		// Three values: the upgrades array plus the values base.writeFields emits.
		return 3;
	}
};

// ----- ConfBaseStatsItem -----
// Waves conf
public class ConfBaseStatsItem : IMetaStruct
{
	/// <summary>
	/// A flat record with no base class, so reset, copyFrom and the read/write pair cover all its
	/// fields.
	/// </summary>
	static public uint STATIC_CLASS_ID = 189425220;

	// members ------------------
	public UInt32 level; // [absent = 0]
	public UInt32 hp; // [absent = 0]
	/// <summary>
	/// Stored as ObscuredFloat and written as a plain float, like price_mult.
	/// </summary>
	public ObscuredFloat resistance = 0.0f; // [absent = 0]
	// --------------------------

	public ConfBaseStatsItem()
	{
	}

	public uint CLASS_ID()
	{
		return 189425220;
	}

	public string CLASS_NAME()
	{
		return "ConfBaseStatsItem";
	}

	// IMetaStruct impl

	public void reset()
	{
		level = 0;
		hp = 0;
		resistance = 0.0f;
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfBaseStatsItem)other);
	}

	public void copyFrom(ConfBaseStatsItem other)
	{
		reset();

		level = other.level;
		hp = other.hp;
		resistance = other.resistance;
	}

	public virtual IMetaStruct clone()
	{
		ConfBaseStatsItem ret = new ConfBaseStatsItem();
		ret.copy(this);
		return ret;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError res = writer.BeginArray(getFieldsCount());
		if(res != MetaIoError.OK)
			return res;

		res = writeFields(writer);
		if(res != MetaIoError.OK)
			return res;

		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError res = MetaIoError.OK;

		// level
		res = writer.WriteU32(level);
		if(res != MetaIoError.OK)
			return res;
		// hp
		res = writer.WriteU32(hp);
		if(res != MetaIoError.OK)
			return res;
		// resistance
		res = writer.WriteFloat((float)resistance);
		// resistance is the third and last value, matching getFieldsCount.
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		res = reader.BeginArray();
		if(res != MetaIoError.OK)
			return (res == MetaIoError.WRONG_TYPE) ? MetaIoError.WRONG_FIELDS_COUNT : res;

		res = readFields(reader);
		if(res != MetaIoError.OK)
			return res;

		res = reader.EndArray();
		if(res != MetaIoError.OK)
			return res;

		return res;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError res = MetaIoError.OK;

		reset();

		// level
		if((res = reader.ReadU32(ref level)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfBaseStatsItem.level', " + res);
			return res;
		}
		// hp
		if((res = reader.ReadU32(ref hp)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfBaseStatsItem.hp', " + res);
			return res;
		}
		// resistance
		{
			// ReadFloat writes into a plain float local, which is cast to ObscuredFloat only after
			// the read succeeds.
			float t = 0f;
			if((res = reader.ReadFloat(ref t)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfBaseStatsItem.resistance', " + res);
				return res;
			}
			resistance = (ObscuredFloat)t;
		}

		return res;
	}

	// Generator added method
	public virtual int getFieldsCount()
	{
		// Counts level, hp and resistance; writeFields and readFields must keep that order.
		return 3;
	}
};
} // namespace game
