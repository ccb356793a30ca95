/*
 * Defines configuration records for player power calculation and for PvP arena settings. Every
 * type here follows the same IMetaStruct protocol: reset restores defaults, copyFrom copies field
 * by field, and clone builds a new instance and copies into it. On the wire each record is an
 * array of values in a fixed order: write opens an array sized by getFieldsCount, writeFields
 * emits the values, then the array is closed. read and readFields walk the same array in the same
 * order. Nested lists become inner arrays, and the first non-OK MetaIoError stops the walk and is
 * returned to the caller.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
/// <summary>
/// One row of share weights keyed by a weapon type, serialized as seven values: the enum as an I32
/// followed by six floats.
/// </summary>
public class ConfPlayerPowerCalcItem: IMetaStruct
{
	/// <summary>
	/// Returns the same number as STATIC_CLASS_ID, so a change to one must be made to the other.
	/// </summary>
	public uint CLASS_ID() { return 89120238; }
	public string CLASS_NAME() { return "ConfPlayerPowerCalcItem"; }

	public ConfPlayerPowerCalcItem() { }

	public static uint STATIC_CLASS_ID = 89120238;


	/// <summary>
	/// Stored as an enum but carried on the wire as a plain I32 through casts, so readFields
	/// accepts any integer without checking it against the enum's members.
	/// </summary>
	public EnumWeaponType type;

	/// <summary>
	/// ObscuredFloat comes from the CodeStage Anti-Cheat library and converts implicitly to and
	/// from float, which is how the float reads and writes below accept it.
	/// </summary>
	public ObscuredFloat weapon_share = 0;

	public ObscuredFloat abilities_share = 0;

	public ObscuredFloat armor_share = 0;

	public ObscuredFloat ehp_share = 0;

	public ObscuredFloat offhand_share = 0;

	public ObscuredFloat reduction_share = 0;


	/// <summary>
	/// Both readFields and copyFrom call this first, so a read that fails partway leaves the fields
	/// it never reached at these defaults.
	/// </summary>
	public void reset()
	{
		type = EnumWeaponType.NONE;
		weapon_share = 0;
		abilities_share = 0;
		armor_share = 0;
		ehp_share = 0;
		offhand_share = 0;
		reduction_share = 0;
	}

	/// <summary>
	/// The cast throws InvalidCastException if other is not a ConfPlayerPowerCalcItem; it is not a
	/// soft no-op.
	/// </summary>
	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfPlayerPowerCalcItem)other);
	}

	public void copyFrom(ConfPlayerPowerCalcItem other)
	{
		reset();
		type = other.type;
		weapon_share = other.weapon_share;
		abilities_share = other.abilities_share;
		armor_share = other.armor_share;
		ehp_share = other.ehp_share;
		offhand_share = other.offhand_share;
		reduction_share = other.reduction_share;
	}

	/// <summary>
	/// Creates a fresh instance and fills it through the virtual copy, so the result is independent
	/// of this object.
	/// </summary>
	public virtual IMetaStruct clone()
	{
		ConfPlayerPowerCalcItem ret = new ConfPlayerPowerCalcItem();
		ret.copy(this);
		return ret;
	}

	/// <summary>
	/// The count given to BeginArray comes from getFieldsCount (7) and must equal the number of
	/// values writeFields emits, or a reader expecting that shape will fall out of step.
	/// </summary>
	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.OK) {
			return err;
		}
		return writer.EndArray();
	}

	/// <summary>
	/// Writes in the order type, weapon, abilities, armor, ehp, offhand, reduction, and readFields
	/// must read them in exactly that order. Writing stops at the first failure, which leaves a
	/// partly written array in the writer.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = writer.WriteI32((int)type);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(weapon_share);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(abilities_share);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(armor_share);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(ehp_share);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(offhand_share);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(reduction_share);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// A missing field reported by BeginArray is turned into E_CANNOT_FIND_ELEMENT, because here
	/// the whole record is absent; every other error is passed through unchanged.
	/// </summary>
	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) {
			return ret != MetaIoError.E_CANNOT_FIND_FIELD ? ret : MetaIoError.E_CANNOT_FIND_ELEMENT;
		}
		ret = readFields(reader);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Resets first, then reads each value into a local before storing it. On failure it logs the
	/// qualified field name and returns, keeping the values already read and the defaults for the
	/// rest.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		reset();
		// A temporary int is needed because a ref int argument cannot take the enum field
		// directly; the cast happens only after the read succeeds.
		int __tmp__type = 0;
		ret = reader.ReadI32(ref __tmp__type);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalcItem.type', " + ret);
			return ret;
		}
		type = (EnumWeaponType)__tmp__type;
		// ObscuredFloat cannot be passed as ref float, so each float goes through a local and is
		// assigned only once the read returns OK.
		float __tmp__weapon_share = 0;
		ret = reader.ReadFloat(ref __tmp__weapon_share);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalcItem.weapon_share', " + ret);
			return ret;
		}
		weapon_share = __tmp__weapon_share;
		float __tmp__abilities_share = 0;
		ret = reader.ReadFloat(ref __tmp__abilities_share);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalcItem.abilities_share', " + ret);
			return ret;
		}
		abilities_share = __tmp__abilities_share;
		float __tmp__armor_share = 0;
		ret = reader.ReadFloat(ref __tmp__armor_share);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalcItem.armor_share', " + ret);
			return ret;
		}
		armor_share = __tmp__armor_share;
		float __tmp__ehp_share = 0;
		ret = reader.ReadFloat(ref __tmp__ehp_share);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalcItem.ehp_share', " + ret);
			return ret;
		}
		ehp_share = __tmp__ehp_share;
		float __tmp__offhand_share = 0;
		ret = reader.ReadFloat(ref __tmp__offhand_share);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalcItem.offhand_share', " + ret);
			return ret;
		}
		offhand_share = __tmp__offhand_share;
		float __tmp__reduction_share = 0;
		ret = reader.ReadFloat(ref __tmp__reduction_share);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalcItem.reduction_share', " + ret);
			return ret;
		}
		reduction_share = __tmp__reduction_share;
		return ret;
	}


	/// <summary>
	/// One enum value plus six floats gives 7.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 7;
	}
}


/// <summary>
/// Combines the ConfBase fields with four growth numbers and a list of per-type items. The ConfBase
/// fields come first in both writeFields and readFields.
/// </summary>
public class ConfPlayerPowerCalc: ConfBase, IMetaStruct
{
	/// <summary>
	/// Must stay equal to STATIC_CLASS_ID below.
	/// </summary>
	public uint CLASS_ID() { return 146922357; }
	public string CLASS_NAME() { return "ConfPlayerPowerCalc"; }

	public ConfPlayerPowerCalc() { }

	public static uint STATIC_CLASS_ID = 146922357;


	public ObscuredFloat power_base = 0;

	public ObscuredFloat power_lin_grow = 0;

	public ObscuredFloat power_exp_grow = 0;

	public ObscuredFloat abil_exp_grow = 0;

	/// <summary>
	/// Written as one nested array, and each element inside it is its own seven-value array from
	/// ConfPlayerPowerCalcItem.write.
	/// </summary>
	public List<ConfPlayerPowerCalcItem> items = new List<ConfPlayerPowerCalcItem>();


	/// <summary>
	/// Declared with new, so it hides ConfBase.reset rather than overriding it; a call made through
	/// a ConfBase reference runs only the base reset. The list is recreated if null and otherwise
	/// cleared, so the existing instance is reused.
	/// </summary>
	new public void reset()
	{
		base.reset();
		power_base = 0;
		power_lin_grow = 0;
		power_exp_grow = 0;
		abil_exp_grow = 0;
		if (items == null) {
			items = new List<ConfPlayerPowerCalcItem>();
		}
		items.Clear();
	}

	/// <summary>
	/// Casts and dispatches to the typed copyFrom; any other runtime type throws
	/// InvalidCastException.
	/// </summary>
	public override void copy(IMetaStruct other)
	{
		copyFrom((ConfPlayerPowerCalc)other);
	}

	/// <summary>
	/// Resets, copies the base part, then the scalars, then deep-copies items by building a new
	/// item for each source entry, so editing the copy's items never changes the source. A null
	/// source list produces an empty list here.
	/// </summary>
	new public void copyFrom(ConfPlayerPowerCalc other)
	{
		reset();
		base.copyFrom(other);
		power_base = other.power_base;
		power_lin_grow = other.power_lin_grow;
		power_exp_grow = other.power_exp_grow;
		abil_exp_grow = other.abil_exp_grow;
		for (int i=0; other.items != null && i<other.items.Count; ++i) {
			ConfPlayerPowerCalcItem tmp = new ConfPlayerPowerCalcItem();
			tmp.copyFrom(other.items[i]);
			items.Add(tmp);
		}
	}

	public override IMetaStruct clone()
	{
		ConfPlayerPowerCalc ret = new ConfPlayerPowerCalc();
		ret.copy(this);
		return ret;
	}

	/// <summary>
	/// getFieldsCount returns 7, and that must equal everything writeFields emits, including the
	/// values contributed by base.writeFields.
	/// </summary>
	public override MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.OK) {
			return err;
		}
		return writer.EndArray();
	}

	/// <summary>
	/// Order is the base fields, power_base, power_lin_grow, power_exp_grow, abil_exp_grow, then
	/// the items array. A null list is written as an empty array: its count is 0 and the loop does
	/// not run.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = base.writeFields(writer);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(power_base);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(power_lin_grow);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(power_exp_grow);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(abil_exp_grow);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.BeginArray(items != null ? items.Count : 0);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		for (int i=0; items != null && i<items.Count; ++i) {
			// Each item opens and closes its own inner array. Two items therefore give an outer
			// array of size 2 holding two arrays of 7 values each.
			if ((ret = items[i].write(writer)) != MetaIoError.OK) {
				return ret;
			}
		}
		ret = writer.EndArray();
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	public override MetaIoError read(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) {
			return ret != MetaIoError.E_CANNOT_FIND_FIELD ? ret : MetaIoError.E_CANNOT_FIND_ELEMENT;
		}
		ret = readFields(reader);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Resets, which also runs ConfBase.reset, before base.readFields, so the base part and this
	/// part both start from defaults. The order then mirrors writeFields exactly.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		reset();
		ret = base.readFields(reader);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		float __tmp__power_base = 0;
		ret = reader.ReadFloat(ref __tmp__power_base);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalc.power_base', " + ret);
			return ret;
		}
		power_base = __tmp__power_base;
		float __tmp__power_lin_grow = 0;
		ret = reader.ReadFloat(ref __tmp__power_lin_grow);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalc.power_lin_grow', " + ret);
			return ret;
		}
		power_lin_grow = __tmp__power_lin_grow;
		float __tmp__power_exp_grow = 0;
		ret = reader.ReadFloat(ref __tmp__power_exp_grow);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalc.power_exp_grow', " + ret);
			return ret;
		}
		power_exp_grow = __tmp__power_exp_grow;
		float __tmp__abil_exp_grow = 0;
		ret = reader.ReadFloat(ref __tmp__abil_exp_grow);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalc.abil_exp_grow', " + ret);
			return ret;
		}
		abil_exp_grow = __tmp__abil_exp_grow;
		// The items array is read inside the same outer record array, right after the four floats.
		if ((ret = reader.BeginArray()) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalc.items.BeginArray', " + ret);
			return ret;
		}
		int __count__items = 0;
		// Unlike the neighbouring steps, a failure here is returned without a log line.
		ret = reader.GetArraySize(ref __count__items);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		// Grows capacity once to the announced count instead of letting Add resize repeatedly. It
		// never shrinks, and a count of 0 or less leaves the capacity alone and skips the loop.
		if (items.Capacity < __count__items) {
			items.Capacity = __count__items;
		}
		// Counts down from the announced size. Each element is fully read into a new object before
		// Add, so an element that fails is never appended, while the elements before it stay in
		// the list.
		while (__count__items > 0) {
			ConfPlayerPowerCalcItem __tmp_TYPE__items = new ConfPlayerPowerCalcItem();
			if ((ret = __tmp_TYPE__items.read(reader)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'ConfPlayerPowerCalc.items.[]', " + ret);
				return ret;
			}
			items.Add(__tmp_TYPE__items);
			--__count__items;
		}
		if ((ret = reader.EndArray()) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPlayerPowerCalc.items.EndArray', " + ret);
			return ret;
		}
		return ret;
	}


	/// <summary>
	/// Stays at 7 and has to change along with any field added to writeFields here or in ConfBase.
	/// </summary>
	public override int getFieldsCount()
	{
		return 7;
	}
}


/// <summary>
/// A pair of unsigned values, max_level and rating, written as two U32s.
/// </summary>
public class ConfPvPArenaInitRating: IMetaStruct
{
	/// <summary>
	/// Kept equal to STATIC_CLASS_ID.
	/// </summary>
	public uint CLASS_ID() { return 267820239; }
	public string CLASS_NAME() { return "ConfPvPArenaInitRating"; }

	public ConfPvPArenaInitRating() { }

	public static uint STATIC_CLASS_ID = 267820239;


	public uint max_level;

	public uint rating;


	public void reset()
	{
		max_level = 0;
		rating = 0;
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfPvPArenaInitRating)other);
	}

	public void copyFrom(ConfPvPArenaInitRating other)
	{
		reset();
		max_level = other.max_level;
		rating = other.rating;
	}

	public virtual IMetaStruct clone()
	{
		ConfPvPArenaInitRating ret = new ConfPvPArenaInitRating();
		ret.copy(this);
		return ret;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.OK) {
			return err;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = writer.WriteU32(max_level);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteU32(rating);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Same wrapper as the other records: a missing record becomes E_CANNOT_FIND_ELEMENT, and
	/// readFields does the field work.
	/// </summary>
	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) {
			return ret != MetaIoError.E_CANNOT_FIND_FIELD ? ret : MetaIoError.E_CANNOT_FIND_ELEMENT;
		}
		ret = readFields(reader);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Resets, then reads the two U32s in write order, logging and returning on the first failure.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		reset();
		// Plain uint fields can be passed by ref directly, so no temporary is needed, unlike the
		// ObscuredFloat fields.
		if ((ret = reader.ReadU32(ref max_level)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaInitRating.max_level', " + ret);
			return ret;
		}
		if ((ret = reader.ReadU32(ref rating)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaInitRating.rating', " + ret);
			return ret;
		}
		return ret;
	}


	/// <summary>
	/// Two U32 values.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 2;
	}
}


/// <summary>
/// A max_rating bound paired with a grow_speed float, serialized as a U32 then a float.
/// </summary>
public class ConfPvPArenaRatingRange: IMetaStruct
{
	/// <summary>
	/// Kept equal to STATIC_CLASS_ID.
	/// </summary>
	public uint CLASS_ID() { return 1840201; }
	public string CLASS_NAME() { return "ConfPvPArenaRatingRange"; }

	public ConfPvPArenaRatingRange() { }

	public static uint STATIC_CLASS_ID = 1840201;


	public uint max_rating;

	public ObscuredFloat grow_speed = 0;


	public void reset()
	{
		max_rating = 0;
		grow_speed = 0;
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfPvPArenaRatingRange)other);
	}

	public void copyFrom(ConfPvPArenaRatingRange other)
	{
		reset();
		max_rating = other.max_rating;
		grow_speed = other.grow_speed;
	}

	public virtual IMetaStruct clone()
	{
		ConfPvPArenaRatingRange ret = new ConfPvPArenaRatingRange();
		ret.copy(this);
		return ret;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.OK) {
			return err;
		}
		return writer.EndArray();
	}

	/// <summary>
	/// Order is max_rating then grow_speed, matching readFields.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = writer.WriteU32(max_rating);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(grow_speed);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) {
			return ret != MetaIoError.E_CANNOT_FIND_FIELD ? ret : MetaIoError.E_CANNOT_FIND_ELEMENT;
		}
		ret = readFields(reader);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Resets, reads max_rating directly by ref, then reads grow_speed through a float temporary.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		reset();
		if ((ret = reader.ReadU32(ref max_rating)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaRatingRange.max_rating', " + ret);
			return ret;
		}
		// The float local is needed because ObscuredFloat cannot be a ref float argument; the
		// value is stored only on success.
		float __tmp__grow_speed = 0;
		ret = reader.ReadFloat(ref __tmp__grow_speed);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaRatingRange.grow_speed', " + ret);
			return ret;
		}
		grow_speed = __tmp__grow_speed;
		return ret;
	}


	/// <summary>
	/// One U32 plus one float.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 2;
	}
}


/// <summary>
/// League settings: six scalar values, two raw name strings, and two string lists, written as ten
/// top-level values.
/// </summary>
public class ConfPvPArenaLeague: IMetaStruct
{
	/// <summary>
	/// Kept equal to STATIC_CLASS_ID.
	/// </summary>
	public uint CLASS_ID() { return 166009685; }
	public string CLASS_NAME() { return "ConfPvPArenaLeague"; }

	public ConfPvPArenaLeague() { }

	public static uint STATIC_CLASS_ID = 166009685;


	public uint id;

	public uint max_rating;

	public string prefix = string.Empty;

	public uint shop;

	public ObscuredFloat tokens_per_rating = 0;

	public uint reward;


	/// <summary>
	/// Raw value behind name_title. When it is non-empty, the getter passes it to MetaHelper.L_T.
	/// When it is empty, the getter passes the __name_title list to MetaHelper.L_FromList instead.
	/// The setter changes only this string and leaves the list untouched.
	/// </summary>
	public string _name_title = string.Empty;
	public string name_title {
		
		get {
			return _name_title.Length != 0 ? MetaHelper.L_T(_name_title) : MetaHelper.L_FromList(__name_title); 
		}
			
		set {
			_name_title = value;
		}
	}
	/// <summary>
	/// Same rule as name_title: a non-empty _name_reward_msg goes to MetaHelper.L_T, and an empty
	/// one falls back to MetaHelper.L_FromList(__name_reward_msg).
	/// </summary>
	public string _name_reward_msg = string.Empty;
	public string name_reward_msg {
		
		get {
			return _name_reward_msg.Length != 0 ? MetaHelper.L_T(_name_reward_msg) : MetaHelper.L_FromList(__name_reward_msg); 
		}
			
		set {
			_name_reward_msg = value;
		}
	}

	/// <summary>
	/// These lists are the fallback sources for the two getters above. They are serialized after
	/// the raw strings, each as its own array of strings.
	/// </summary>
	public List<string> __name_title = new List<string>();
	public List<string> __name_reward_msg = new List<string>();


	/// <summary>
	/// Clearing the raw strings to empty means the getters fall back to the lists after a reset.
	/// The lists are recreated if null and otherwise cleared in place.
	/// </summary>
	public void reset()
	{
		id = 0;
		max_rating = 0;
		prefix = string.Empty;
		shop = 0;
		tokens_per_rating = 0;
		reward = 0;
		_name_title = string.Empty;
		_name_reward_msg = string.Empty;
		if (__name_title == null) {
			__name_title = new List<string>();
		}
		__name_title.Clear();
		if (__name_reward_msg == null) {
			__name_reward_msg = new List<string>();
		}
		__name_reward_msg.Clear();
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((ConfPvPArenaLeague)other);
	}

	/// <summary>
	/// Strings are immutable, so sharing the source references is enough. The two lists get their
	/// own entries copied one by one into this object's lists, and a null source list leaves them
	/// empty.
	/// </summary>
	public void copyFrom(ConfPvPArenaLeague other)
	{
		reset();
		id = other.id;
		max_rating = other.max_rating;
		prefix = other.prefix;
		shop = other.shop;
		tokens_per_rating = other.tokens_per_rating;
		reward = other.reward;
		_name_title = other._name_title;
		_name_reward_msg = other._name_reward_msg;
		for (int i=0; other.__name_title != null && i<other.__name_title.Count; ++i) {
			__name_title.Add(other.__name_title[i]);
		}
		for (int i=0; other.__name_reward_msg != null && i<other.__name_reward_msg.Count; ++i) {
			__name_reward_msg.Add(other.__name_reward_msg[i]);
		}
	}

	public virtual IMetaStruct clone()
	{
		ConfPvPArenaLeague ret = new ConfPvPArenaLeague();
		ret.copy(this);
		return ret;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.OK) {
			return err;
		}
		return writer.EndArray();
	}

	/// <summary>
	/// Writes in the order id, max_rating, prefix, shop, tokens_per_rating, reward, _name_title,
	/// _name_reward_msg, then the __name_title array and the __name_reward_msg array: ten values,
	/// matching getFieldsCount.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = writer.WriteU32(id);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteU32(max_rating);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteString(prefix);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteU32(shop);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteFloat(tokens_per_rating);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteU32(reward);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteString(_name_title);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.WriteString(_name_reward_msg);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		// A null list is written as an array of count 0 with no elements, and reads back as an
		// empty list.
		ret = writer.BeginArray(__name_title != null ? __name_title.Count : 0);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		for (int i=0; __name_title != null && i<__name_title.Count; ++i) {
			if ((ret = writer.WriteString(__name_title[i])) != MetaIoError.OK) {
				return ret;
			}
		}
		ret = writer.EndArray();
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = writer.BeginArray(__name_reward_msg != null ? __name_reward_msg.Count : 0);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		for (int i=0; __name_reward_msg != null && i<__name_reward_msg.Count; ++i) {
			if ((ret = writer.WriteString(__name_reward_msg[i])) != MetaIoError.OK) {
				return ret;
			}
		}
		ret = writer.EndArray();
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Same wrapper shape as the other records: a missing record becomes E_CANNOT_FIND_ELEMENT.
	/// </summary>
	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if (ret != MetaIoError.OK) {
			return ret != MetaIoError.E_CANNOT_FIND_FIELD ? ret : MetaIoError.E_CANNOT_FIND_ELEMENT;
		}
		ret = readFields(reader);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		ret = reader.EndArray();
		if (ret != MetaIoError.OK) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Resets, then reads the ten values in write order. Each failure is logged with its qualified
	/// field name and returned, leaving any later fields at their reset defaults.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError ret = MetaIoError.OK;
		reset();
		if ((ret = reader.ReadU32(ref id)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.id', " + ret);
			return ret;
		}
		if ((ret = reader.ReadU32(ref max_rating)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.max_rating', " + ret);
			return ret;
		}
		// Strings are read by ref straight into the field, since no wrapper type is involved.
		if ((ret = reader.ReadString(ref prefix)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.prefix', " + ret);
			return ret;
		}
		if ((ret = reader.ReadU32(ref shop)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.shop', " + ret);
			return ret;
		}
		// tokens_per_rating is an ObscuredFloat, so it is read through a float local like the
		// other obscured floats.
		float __tmp__tokens_per_rating = 0;
		ret = reader.ReadFloat(ref __tmp__tokens_per_rating);
		if (ret != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.tokens_per_rating', " + ret);
			return ret;
		}
		tokens_per_rating = __tmp__tokens_per_rating;
		if ((ret = reader.ReadU32(ref reward)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.reward', " + ret);
			return ret;
		}
		if ((ret = reader.ReadString(ref _name_title)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague._name_title', " + ret);
			return ret;
		}
		if ((ret = reader.ReadString(ref _name_reward_msg)) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague._name_reward_msg', " + ret);
			return ret;
		}
		// Each list is its own nested array: BeginArray, then the size, then that many strings,
		// then EndArray.
		if ((ret = reader.BeginArray()) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.__name_title.BeginArray', " + ret);
			return ret;
		}
		int __count____name_title = 0;
		ret = reader.GetArraySize(ref __count____name_title);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		// Grows capacity once to the announced size and never shrinks it; a size of 0 or less
		// skips both this and the loop.
		if (__name_title.Capacity < __count____name_title) {
			__name_title.Capacity = __count____name_title;
		}
		while (__count____name_title > 0) {
			// Each string starts empty and is appended only after ReadString returns OK, so a
			// failed element is not added.
			string __tmp_TYPE____name_title = string.Empty;
			if ((ret = reader.ReadString(ref __tmp_TYPE____name_title)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.__name_title.[]', " + ret);
				return ret;
			}
			__name_title.Add(__tmp_TYPE____name_title);
			--__count____name_title;
		}
		if ((ret = reader.EndArray()) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.__name_title.EndArray', " + ret);
			return ret;
		}
		// The second list follows the first immediately, in the same order writeFields used.
		if ((ret = reader.BeginArray()) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.__name_reward_msg.BeginArray', " + ret);
			return ret;
		}
		int __count____name_reward_msg = 0;
		ret = reader.GetArraySize(ref __count____name_reward_msg);
		if (ret != MetaIoError.OK) {
			return ret;
		}
		if (__name_reward_msg.Capacity < __count____name_reward_msg) {
			__name_reward_msg.Capacity = __count____name_reward_msg;
		}
		while (__count____name_reward_msg > 0) {
			string __tmp_TYPE____name_reward_msg = string.Empty;
			if ((ret = reader.ReadString(ref __tmp_TYPE____name_reward_msg)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.__name_reward_msg.[]', " + ret);
				return ret;
			}
			__name_reward_msg.Add(__tmp_TYPE____name_reward_msg);
			--__count____name_reward_msg;
		}
		if ((ret = reader.EndArray()) != MetaIoError.OK) {
			MetaHelper.LogError("Failed read 'ConfPvPArenaLeague.__name_reward_msg.EndArray', " + ret);
			return ret;
		}
		return ret;
	}


	/// <summary>
	/// Six scalars, two raw strings, and two string arrays give 10.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 10;
	}
}

}
