/*
 * Defines six item prototype records: three extend ProtoEquipment, ProtoResource extends
 * ProtoItem, and two extend ProtoResource. Each can be reset, deep-copied, cloned and serialized
 * through IDataWriter and IDataReader. write opens an array sized by getFieldsCount, then
 * writeFields writes the base class fields first and appends the class's own fields. read and
 * readFields consume the same order, so the write and read sides must change together. Every
 * method stops at the first MetaIoError it meets and returns it, and readFields begins with reset
 * so values from before a read do not survive it.
 */
using game;
using System.Collections.Generic;

namespace game 
{

public class ProtoFocus : ProtoEquipment, IMetaStruct 
{
	/// <summary>
	/// Holds the same number that CLASS_ID returns, so changing one means changing the other.
	/// </summary>
	public static uint STATIC_CLASS_ID = 161901629;
	public List<uint> focus_power = new List<uint>();
	/// <summary>
	/// Stored as an ObscuredFloat, so it converts to and from a plain float when written or read.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat absorbs_share = 0f;
	public uint restore_secs;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat restore_percent = 0f;
	public uint CLASS_ID() {
		return 161901629;
	}
	public string CLASS_NAME()	{
		return "ProtoFocus";
	}
	/// <summary>
	/// Calls base.reset first so the inherited fields are cleared too, then re-creates the list if
	/// it is null rather than leaving it null, which lets copyFrom and readFields call Add without
	/// a null check.
	/// </summary>
	public void reset() {
		base.reset();
		if(focus_power == null) {
			focus_power = new List<uint>();
		}
		focus_power.Clear();
		absorbs_share = 0f;
		restore_secs = 0;
		restore_percent = 0f;
	}
	/// <summary>
	/// The cast throws InvalidCastException when other is not a ProtoFocus.
	/// </summary>
	public override void copy(IMetaStruct other) {
		copyFrom((ProtoFocus)other);
	}
	/// <summary>
	/// Resetting before copying empties focus_power, so the copied elements replace the old ones
	/// instead of being appended to them. A null source list copies as empty.
	/// </summary>
	public void copyFrom(ProtoFocus other) {
		reset();
		base.copyFrom(other);
		{
			int i = 0;
			for(; ((other.focus_power != null) && (i < other.focus_power.Count)); ++i) {
				focus_power.Add(other.focus_power[i]);
			}
		}
		absorbs_share = other.absorbs_share;
		restore_secs = other.restore_secs;
		restore_percent = other.restore_percent;
	}
	/// <summary>
	/// Builds a fresh instance and fills it through copy, so the clone gets its own list rather
	/// than sharing this one.
	/// </summary>
	public override IMetaStruct clone() {
		ProtoFocus obj = new ProtoFocus();
		obj.copy(this);
		return obj;
	}
	/// <summary>
	/// Frames the fields as one array whose declared length is getFieldsCount, here 38. The array
	/// is closed only if every field was written.
	/// </summary>
	public override MetaIoError write(IDataWriter writer) {
		const MetaIoError noError = MetaIoError.errNone;
		{
			var err = writer.BeginArray(getFieldsCount());
			if(err != noError) {
				return err;
			}
		}
		{
			var err = writeFields(writer);
			if(err != noError) {
				return err;
			}
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Writes in a fixed order: base fields, then focus_power as a nested array, then
	/// absorbs_share, restore_secs and restore_percent. readFields must consume the same order.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.writeFields(writer);
		if(err != noError) {
			return err;
		}
		// A null list is written as an empty array of count 0, and the loop below writes nothing,
		// so the nested array stays well formed.
		err = writer.BeginArray(focus_power?.Count ?? 0);
		if(err != noError) {
			return err;
		}
		{
			for(int i = 0; ((focus_power != null) && (i < focus_power.Count)); ++i) {
				err = writer.WriteU32(focus_power[i]);
				if(err != noError) {
					return err;
				}
			}
		}
		err = writer.EndArray();
		if(err != noError) {
			return err;
		}
		// The implicit conversion turns the obscured value into a plain float for the writer.
		err = writer.WriteFloat(absorbs_share);
		if(err != noError) {
			return err;
		}
		err = writer.WriteU32(restore_secs);
		if(err != noError) {
			return err;
		}
		err = writer.WriteFloat(restore_percent);
		if(err != noError) {
			return err;
		}
		return err;
	}
	/// <summary>
	/// An errStructSize from opening the outer array is reported as errUnknownStructReadFields. Any
	/// other error is passed through unchanged.
	/// </summary>
	public override MetaIoError read(IDataReader reader) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = reader.BeginArray();
		if(err != noError) {
			return err != MetaIoError.errStructSize ? err : MetaIoError.errUnknownStructReadFields;
		}
		err = readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.EndArray();
		if(err != noError) {
			return err;
		}
		return err;
	}
	/// <summary>
	/// Reset runs before anything is read, so on failure the object holds only the fields decoded
	/// so far, with the rest at their reset values.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {
		reset();
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.BeginArray();
		if(err != noError) {
			MetaHelper.LogError("Failed read \'ProtoFocus.focus_power.BeginArray\', " + err);
			return err;
		}
		var count = 0;
		// count is the element count of the nested array. The loop below reads exactly that many
		// u32 values. For example, a count of 3 runs the loop with 3, 2 and 1, then stops at 0.
		err = reader.GetArraySize(ref count);
		if(err != noError) {
			return err;
		}
		// Raising Capacity once avoids repeated growth while adding count items. It never shrinks
		// an existing larger buffer.
		if(focus_power.Capacity < count) {
			focus_power.Capacity = count;
		}
		for(; count > 0; --count) {
			uint val = 0;
			err = reader.ReadU32(ref val);
			if(err != noError) {
				MetaHelper.LogError("Failed read 'ProtoFocus.focus_power.[]', " + err);
				return err;
			}
			focus_power.Add(val);
		}
		err = reader.EndArray();
		if(err != noError) {
			MetaHelper.LogError("Failed read \'ProtoFocus.focus_power.EndArray\', " + err);
			return err;
		}
		// ReadFloat needs a ref float, so the value is read into a plain local and then assigned
		// to the ObscuredFloat field.
		float val1 = 0f;
		err = reader.ReadFloat(ref val1);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoFocus.absorbs_share', " + err);
			return err;
		}
		absorbs_share = val1;
		// restore_secs is a plain uint field, so it can be passed by ref directly.
		err = reader.ReadU32(ref restore_secs);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoFocus.restore_secs', " + err);
			return err;
		}
		float val2 = 0f;
		err = reader.ReadFloat(ref val2);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoFocus.restore_percent', " + err);
			return err;
		}
		restore_percent = val2;
		return err;
	}
	/// <summary>
	/// Counts inherited fields as well. It is 3 above ProtoAccessory's 35, matching the four fields
	/// added here against that class's one.
	/// </summary>
	public override int getFieldsCount() {
		return 38;
	}
}
public class ProtoQuiver : ProtoEquipment, IMetaStruct 
{
	public static uint STATIC_CLASS_ID = 25707274;
	public List<uint> bonus_damage = new List<uint>();
	/// <summary>
	/// Written and read as a u32 directly after the bonus_damage array.
	/// </summary>
	public uint stack_size;
	public uint restore_secs;
	public uint CLASS_ID() {
		return 25707274;
	}
	public string CLASS_NAME()	{
		return "ProtoQuiver";
	}
	/// <summary>
	/// Clears the inherited state first, then empties bonus_damage, creating it if it is null.
	/// </summary>
	public void reset() {
		base.reset();
		if(bonus_damage == null) {
			bonus_damage = new List<uint>();
		}
		bonus_damage.Clear();
		stack_size = 0;
		restore_secs = 0;
	}
	public override void copy(IMetaStruct other) {
		copyFrom((ProtoQuiver)other);
	}
	/// <summary>
	/// reset runs before base.copyFrom and the element copy, so bonus_damage receives only the
	/// source's values. A null source list leaves it empty.
	/// </summary>
	public void copyFrom(ProtoQuiver other) {
		reset();
		base.copyFrom(other);
		{
			int i = 0;
			for(; ((other.bonus_damage != null) && (i < other.bonus_damage.Count)); ++i) {
				bonus_damage.Add(other.bonus_damage[i]);
			}
		}
		stack_size = other.stack_size;
		restore_secs = other.restore_secs;
	}
	public override IMetaStruct clone() {
		ProtoQuiver obj = new ProtoQuiver();
		obj.copy(this);
		return obj;
	}
	/// <summary>
	/// Writes a header of 37 entries, then the fields, then closes the array. It stops at the first
	/// failing step.
	/// </summary>
	public override MetaIoError write(IDataWriter writer) {
		const MetaIoError noError = MetaIoError.errNone;
		{
			var err = writer.BeginArray(getFieldsCount());
			if(err != noError) {
				return err;
			}
		}
		{
			var err = writeFields(writer);
			if(err != noError) {
				return err;
			}
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Field order is: base fields, the bonus_damage array, stack_size, then restore_secs. This
	/// must stay in step with readFields.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.writeFields(writer);
		if(err != noError) {
			return err;
		}
		// A null list is written as a zero-length array.
		err = writer.BeginArray(bonus_damage?.Count ?? 0);
		if(err != noError) {
			return err;
		}
		{
			for(int i = 0; ((bonus_damage != null) && (i < bonus_damage.Count)); ++i) {
				err = writer.WriteU32(bonus_damage[i]);
				if(err != noError) {
					return err;
				}
			}
		}
		err = writer.EndArray();
		if(err != noError) {
			return err;
		}
		err = writer.WriteU32(stack_size);
		if(err != noError) {
			return err;
		}
		err = writer.WriteU32(restore_secs);
		if(err != noError) {
			return err;
		}
		return err;
	}
	/// <summary>
	/// Maps a size mismatch when opening the array to errUnknownStructReadFields. Other errors pass
	/// through unchanged.
	/// </summary>
	public override MetaIoError read(IDataReader reader) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = reader.BeginArray();
		if(err != noError) {
			return err != MetaIoError.errStructSize ? err : MetaIoError.errUnknownStructReadFields;
		}
		err = readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.EndArray();
		if(err != noError) {
			return err;
		}
		return err;
	}
	/// <summary>
	/// Decodes in the order writeFields produced. Each field failure is logged with its name before
	/// the error is returned, except a failed GetArraySize, which returns without logging.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {
		reset();
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.BeginArray();
		if(err != noError) {
			MetaHelper.LogError("Failed read \'ProtoQuiver.bonus_damage.BeginArray\', " + err);
			return err;
		}
		var count = 0;
		err = reader.GetArraySize(ref count);
		if(err != noError) {
			return err;
		}
		// Presizes the list for the announced element count. The list is empty here because of the
		// reset above.
		if(bonus_damage.Capacity < count) {
			bonus_damage.Capacity = count;
		}
		{
			{
				for(; count > 0; --count) {
					uint val = 0;
					err = reader.ReadU32(ref val);
					if(err != noError) {
						MetaHelper.LogError("Failed read 'ProtoQuiver.bonus_damage.[]', " + err);
						return err;
					}
					bonus_damage.Add(val);
				}
			}
		}
		err = reader.EndArray();
		if(err != noError) {
			MetaHelper.LogError("Failed read \'ProtoQuiver.bonus_damage.EndArray\', " + err);
			return err;
		}
		err = reader.ReadU32(ref stack_size);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoQuiver.stack_size', " + err);
			return err;
		}
		err = reader.ReadU32(ref restore_secs);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoQuiver.restore_secs', " + err);
			return err;
		}
		return err;
	}
	/// <summary>
	/// 37 is two above ProtoAccessory's 35, matching the three fields added here against its one.
	/// </summary>
	public override int getFieldsCount() {
		return 37;
	}
}
public class ProtoAccessory : ProtoEquipment, IMetaStruct 
{
	public static uint STATIC_CLASS_ID = 226510193;
	/// <summary>
	/// The only field this class adds to ProtoEquipment, carried as a nested array of u32 values.
	/// </summary>
	public List<uint> base_effect_resistance = new List<uint>();
	public uint CLASS_ID() {
		return 226510193;
	}
	public string CLASS_NAME()	{
		return "ProtoAccessory";
	}
	public void reset() {
		base.reset();
		if(base_effect_resistance == null) {
			base_effect_resistance = new List<uint>();
		}
		base_effect_resistance.Clear();
	}
	public override void copy(IMetaStruct other) {
		copyFrom((ProtoAccessory)other);
	}
	/// <summary>
	/// Copies element by element after reset, so the two objects never share one list instance.
	/// </summary>
	public void copyFrom(ProtoAccessory other) {
		reset();
		base.copyFrom(other);
		{
			{
				int i = 0;
				for(; ((other.base_effect_resistance != null) && (i < other.base_effect_resistance.Count)); ++i) {
					base_effect_resistance.Add(other.base_effect_resistance[i]);
				}
			}
		}
	}
	public override IMetaStruct clone() {
		ProtoAccessory obj = new ProtoAccessory();
		obj.copy(this);
		return obj;
	}
	public override MetaIoError write(IDataWriter writer) {
		const MetaIoError noError = MetaIoError.errNone;
		{
			var err = writer.BeginArray(getFieldsCount());
			if(err != noError) {
				return err;
			}
		}
		{
			var err = writeFields(writer);
			if(err != noError) {
				return err;
			}
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Writes the base fields, then the list as a nested array whose length is the list count, or 0
	/// when the list is null.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.writeFields(writer);
		if(err != noError) {
			return err;
		}
		err = writer.BeginArray(base_effect_resistance?.Count ?? 0);
		if(err != noError) {
			return err;
		}
		{
			for(int i = 0; ((base_effect_resistance != null) && (i < base_effect_resistance.Count)); ++i) {
				err = writer.WriteU32(base_effect_resistance[i]);
				if(err != noError) {
					return err;
				}
			}
		}
		err = writer.EndArray();
		if(err != noError) {
			return err;
		}
		return err;
	}
	public override MetaIoError read(IDataReader reader) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = reader.BeginArray();
		if(err != noError) {
			return err != MetaIoError.errStructSize ? err : MetaIoError.errUnknownStructReadFields;
		}
		err = readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.EndArray();
		if(err != noError) {
			return err;
		}
		return err;
	}
	/// <summary>
	/// After base.readFields, reads the nested array header, its size, that many u32 values and the
	/// closing marker, logging the step that fails.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {
		reset();
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.BeginArray();
		if(err != noError) {
			MetaHelper.LogError("Failed read \'ProtoAccessory.base_effect_resistance.BeginArray\', " + err);
			return err;
		}
		var count = 0;
		err = reader.GetArraySize(ref count);
		if(err != noError) {
			return err;
		}
		if(base_effect_resistance.Capacity < count) {
			base_effect_resistance.Capacity = count;
		}
		for(; count > 0; --count) {
			uint val = 0;
			err = reader.ReadU32(ref val);
			if(err != noError) {
				MetaHelper.LogError("Failed read 'ProtoAccessory.base_effect_resistance.[]', " + err);
				return err;
			}
			base_effect_resistance.Add(val);
		}
		err = reader.EndArray();
		if(err != noError) {
			MetaHelper.LogError("Failed read \'ProtoAccessory.base_effect_resistance.EndArray\', " + err);
			return err;
		}
		return err;
	}
	/// <summary>
	/// One more than the count the three equipment classes share once their own fields are taken
	/// away, since one list is added.
	/// </summary>
	public override int getFieldsCount() {
		return 35;
	}
}
public class ProtoResource : ProtoItem, IMetaStruct 
{
	public static uint STATIC_CLASS_ID = 18755288;
	public uint price_gold;
	/// <summary>
	/// Obscured like the floats above. It round-trips through a plain float local in readFields.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat price_gems = 0f;
	public uint sell_price;
	/// <summary>
	/// A nested reward record. reset keeps the same instance and resets it, re-creating it only
	/// when it is null.
	/// </summary>
	public ConfReward sell_price_alt = new ConfReward();
	public uint CLASS_ID() {
		return 18755288;
	}
	public string CLASS_NAME()	{
		return "ProtoResource";
	}
	public void reset() {
		base.reset();
		price_gold = 0;
		price_gems = 0f;
		sell_price = 0;
		if(sell_price_alt == null) {
			sell_price_alt = new ConfReward();
		}
		sell_price_alt.reset();
	}
	public override void copy(IMetaStruct other) {
		copyFrom((ProtoResource)other);
	}
	/// <summary>
	/// sell_price_alt is filled through its own copyFrom into the existing instance, so this object
	/// never holds a reference to the source's reward.
	/// </summary>
	public void copyFrom(ProtoResource other) {
		reset();
		base.copyFrom(other);
		price_gold = other.price_gold;
		price_gems = other.price_gems;
		sell_price = other.sell_price;
		sell_price_alt.copyFrom(other.sell_price_alt);
	}
	public override IMetaStruct clone() {
		ProtoResource obj = new ProtoResource();
		obj.copy(this);
		return obj;
	}
	public override MetaIoError write(IDataWriter writer) {
		const MetaIoError noError = MetaIoError.errNone;
		{
			var err = writer.BeginArray(getFieldsCount());
			if(err != noError) {
				return err;
			}
		}
		{
			var err = writeFields(writer);
			if(err != noError) {
				return err;
			}
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Writes price_gold, price_gems, sell_price and the nested reward after the base fields.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.writeFields(writer);
		if(err != noError) {
			return err;
		}
		err = writer.WriteU32(price_gold);
		if(err != noError) {
			return err;
		}
		err = writer.WriteFloat(price_gems);
		if(err != noError) {
			return err;
		}
		err = writer.WriteU32(sell_price);
		if(err != noError) {
			return err;
		}
		// Uses the nested object's full write rather than writeFields, and readFields reads it
		// back with read to match.
		err = sell_price_alt.write(writer);
		if(err != noError) {
			return err;
		}
		return err;
	}
	public override MetaIoError read(IDataReader reader) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = reader.BeginArray();
		if(err != noError) {
			return err != MetaIoError.errStructSize ? err : MetaIoError.errUnknownStructReadFields;
		}
		err = readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.EndArray();
		if(err != noError) {
			return err;
		}
		return err;
	}
	public override MetaIoError readFields(IDataReader reader) {
		reset();
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.ReadU32(ref price_gold);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoResource.price_gold', " + err);
			return err;
		}
		// ReadFloat cannot take the ObscuredFloat field by ref, so the value goes through this
		// local.
		float val = 0f;
		err = reader.ReadFloat(ref val);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoResource.price_gems', " + err);
			return err;
		}
		price_gems = val;
		err = reader.ReadU32(ref sell_price);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoResource.sell_price', " + err);
			return err;
		}
		// A failure inside the nested reward is logged here under this field's name, in addition
		// to anything the reward itself reports.
		err = sell_price_alt.read(reader);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoResource.sell_price_alt', " + err);
			return err;
		}
		return err;
	}
	/// <summary>
	/// 32 entries, covering ProtoItem's fields plus the four added here.
	/// </summary>
	public override int getFieldsCount() {
		return 0x20;
	}
}
/// <summary>
/// Adds no fields of its own. Every method delegates to ProtoResource, so its serialized form
/// differs only by the class identity.
/// </summary>
public class ProtoGemEvolver : ProtoResource, IMetaStruct 
{
	public static uint STATIC_CLASS_ID = 166964558;
	public uint CLASS_ID() {
		return 166964558;
	}
	public string CLASS_NAME()	{
		return "ProtoGemEvolver";
	}
	public void reset() {
		base.reset();
	}
	public override void copy(IMetaStruct other) {
		copyFrom((ProtoGemEvolver)other);
	}
	public void copyFrom(ProtoGemEvolver other) {
		reset();
		base.copyFrom(other);
	}
	public override IMetaStruct clone() {
		ProtoGemEvolver obj = new ProtoGemEvolver();
		obj.copy(this);
		return obj;
	}
	public override MetaIoError write(IDataWriter writer) {
		const MetaIoError noError = MetaIoError.errNone;
		{
			var err = writer.BeginArray(getFieldsCount());
			if(err != noError) {
				return err;
			}
		}
		{
			var err = writeFields(writer);
			if(err != noError) {
				return err;
			}
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Writes nothing beyond the ProtoResource fields.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.writeFields(writer);
		if(err != noError) {
			return err;
		}
		return err;
	}
	public override MetaIoError read(IDataReader reader) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = reader.BeginArray();
		if(err != noError) {
			return err != MetaIoError.errStructSize ? err : MetaIoError.errUnknownStructReadFields;
		}
		err = readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.EndArray();
		if(err != noError) {
			return err;
		}
		return err;
	}
	/// <summary>
	/// Returns whatever base.readFields returns, since there is nothing more to read.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {
		reset();
		var noError = MetaIoError.errNone;
		MetaIoError err;
		err = base.readFields(reader);
		if(err != noError) {
			return err;
		}
		return err;
	}
	/// <summary>
	/// Same as ProtoResource's 0x20 because no fields are added.
	/// </summary>
	public override int getFieldsCount() {
		return 0x20;
	}
}
public class ProtoPotion : ProtoResource, IMetaStruct 
{
	public static uint STATIC_CLASS_ID = 191086662;
	public uint level;
	public uint restores_percent;
	public uint restores_amount;
	/// <summary>
	/// Starts at 1 rather than 0, and reset restores 1, so a fresh or reset potion carries a
	/// potion_xp of 1.
	/// </summary>
	public uint potion_xp = 1;
	public uint CLASS_ID() {
		return 191086662;
	}
	public string CLASS_NAME()	{
		return "ProtoPotion";
	}
	/// <summary>
	/// Unlike the other numeric fields, potion_xp goes back to 1, not 0.
	/// </summary>
	public void reset() {
		base.reset();
		level = 0;
		restores_percent = 0;
		restores_amount = 0;
		potion_xp = 1;
	}
	public override void copy(IMetaStruct other) {
		copyFrom((ProtoPotion)other);
	}
	/// <summary>
	/// reset sets potion_xp to 1 before the copy, but the source's value then overwrites it,
	/// including a 0.
	/// </summary>
	public void copyFrom(ProtoPotion other) {
		reset();
		base.copyFrom(other);
		level = other.level;
		restores_percent = other.restores_percent;
		restores_amount = other.restores_amount;
		potion_xp = other.potion_xp;
	}
	public override IMetaStruct clone() {
		ProtoPotion obj = new ProtoPotion();
		obj.copy(this);
		return obj;
	}
	public override MetaIoError write(IDataWriter writer) {
		const MetaIoError noError = MetaIoError.errNone;
		{
			var err = writer.BeginArray(getFieldsCount());
			if(err != noError) {
				return err;
			}
		}
		{
			var err = writeFields(writer);
			if(err != noError) {
				return err;
			}
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Appends four u32 values after the ProtoResource fields: level, restores_percent,
	/// restores_amount, then potion_xp.
	/// </summary>
	public override MetaIoError writeFields(IDataWriter writer) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.writeFields(writer);
		if(err != noError) {
			return err;
		}
		err = writer.WriteU32(level);
		if(err != noError) {
			return err;
		}
		err = writer.WriteU32(restores_percent);
		if(err != noError) {
			return err;
		}
		err = writer.WriteU32(restores_amount);
		if(err != noError) {
			return err;
		}
		err = writer.WriteU32(potion_xp);
		if(err != noError) {
			return err;
		}
		return err;
	}
	public override MetaIoError read(IDataReader reader) {
		var noError = MetaIoError.errNone;
		var err = noError;
		err = reader.BeginArray();
		if(err != noError) {
			return err != MetaIoError.errStructSize ? err : MetaIoError.errUnknownStructReadFields;
		}
		err = readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.EndArray();
		if(err != noError) {
			return err;
		}
		return err;
	}
	/// <summary>
	/// Because reset runs first, a read that fails before potion_xp leaves it at 1.
	/// </summary>
	public override MetaIoError readFields(IDataReader reader) {
		reset();
		var noError = MetaIoError.errNone;
		var err = noError;
		err = base.readFields(reader);
		if(err != noError) {
			return err;
		}
		err = reader.ReadU32(ref level);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoPotion.level', " + err);
			return err;
		}
		err = reader.ReadU32(ref restores_percent);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoPotion.restores_percent', " + err);
			return err;
		}
		err = reader.ReadU32(ref restores_amount);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoPotion.restores_amount', " + err);
			return err;
		}
		err = reader.ReadU32(ref potion_xp);
		if(err != noError) {
			MetaHelper.LogError("Failed read 'ProtoPotion.potion_xp', " + err);
			return err;
		}
		return err;
	}
	/// <summary>
	/// 0x24 is 36, which is ProtoResource's 32 plus the four fields added here.
	/// </summary>
	public override int getFieldsCount() {
		return 0x24;
	}
}
}
