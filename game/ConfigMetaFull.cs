/*
 * Holds game configuration records, each made of a few numeric tuning values, and gives every
 * record the same IMetaStruct behaviour: reset, copy, clone, and array-framed serialization. To
 * write, a record opens an array sized by getFieldsCount, emits its fields in a fixed order
 * through writeFields, then closes the array; read mirrors this and passes the reader's error
 * codes back up. readFields always resets the record first, so after a failed read the fields
 * already read keep their new values and the rest keep their reset values. ConfRatingCoeff nests
 * nine ConfRatingCoeffItem records, and each of them is written as its own inner array.
 */
namespace game
{
	/// <summary>
	/// Stores one unsigned integer and two ObscuredFloat values, serialized as a three-element
	/// array in the order drop_percentage, variation, mult.
	/// </summary>
	public class ConfGoldForChest : IMetaStruct
	{
		/// <summary>
		/// Holds the same number that CLASS_ID returns, but this static field is assignable while
		/// CLASS_ID is a fixed literal, so the two must be kept equal by hand.
		/// </summary>
		public static new uint STATIC_CLASS_ID = 19491036u;
		public uint CLASS_ID() => 19491036u;
		public string CLASS_NAME() => "ConfGoldForChest";

		public uint drop_percentage;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat variation = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mult = 0;

		/// <summary>
		/// Restores the values set by the field initializers, so a reset instance matches a newly
		/// constructed one.
		/// </summary>
		public void reset()
		{
			this.drop_percentage = default;
			this.variation = 0;
			this.mult = 0;
		}

		/// <summary>
		/// The cast throws InvalidCastException for any other IMetaStruct type; a null argument
		/// passes the cast and then fails inside copyFrom when its fields are read.
		/// </summary>
		public virtual void copy(IMetaStruct other) {
			this.copyFrom((ConfGoldForChest) other);
		}

		public void copyFrom(ConfGoldForChest other)
		{
			// Every field is overwritten right after this call, so the reset does not change the
			// final values here.
			this.reset();
			this.drop_percentage = other.drop_percentage;
			this.variation = other.variation;
			this.mult = other.mult;
		}

		/// <summary>
		/// Builds a fresh ConfGoldForChest and fills it through copy, so the returned object holds
		/// this instance's three values and shares no fields with it.
		/// </summary>
		public virtual IMetaStruct clone()
		{
			var other = new ConfGoldForChest();
			other.copy(this);
			return other;
		}

		/// <summary>
		/// Returns the first non-Ok code from BeginArray, writeFields or EndArray; if writeFields
		/// fails, EndArray is never called and the writer is left with an open array.
		/// </summary>
		public virtual MetaIoError write(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			// The element count comes from getFieldsCount, so it must equal the number of values
			// writeFields emits, here 3.
			result = writer.BeginArray(getFieldsCount());
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = writeFields(writer);
			if (result != MetaIoError.Ok) {
				return result;
			}
			return writer.EndArray();
		}

		/// <summary>
		/// Writes the uint with WriteU32 and the two obscured floats with WriteFloat, in the order
		/// readFields expects; it stops at the first failing write.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			if((result = writer.WriteU32(this.drop_percentage)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.variation)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.mult)) != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		/// <summary>
		/// Opens the array, reads the fields, then closes the array; on a field failure EndArray is
		/// skipped and the error is returned as is.
		/// </summary>
		public virtual MetaIoError read(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			result = reader.BeginArray();
			if (result != MetaIoError.Ok) {
				// A value that is not an array at this position is reported as UnexpectedArray
				// rather than the generic UnexpectedType; every other error code passes through
				// unchanged.
				return result == MetaIoError.UnexpectedType ? MetaIoError.UnexpectedArray : result;
			}
			result = readFields(reader);
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = reader.EndArray();
			if (result != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		/// <summary>
		/// Reads the fields in the same order writeFields writes them, logging the field name with
		/// the error code before returning on the first failure.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			this.reset();
			// drop_percentage is a plain uint, so it can be passed by ref straight to ReadU32.
			if((result = reader.ReadU32(ref this.drop_percentage)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfGoldForChest.drop_percentage', {result}");		
			 return result;
			}
			// A ref argument must be exactly float, so the value is read into this local and
			// assigned to the ObscuredFloat only after the read succeeds.
			float tmpVariationFloat = default;
			if((result = reader.ReadFloat(ref tmpVariationFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfGoldForChest.variation', {result}");		
				return result;
			}
			this.variation = tmpVariationFloat;
			float tmpMultFloat = default;
			if((result = reader.ReadFloat(ref tmpMultFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfGoldForChest.mult', {result}");		
				return result;
			}
			this.mult = tmpMultFloat;
			return result;
		}

		/// <summary>
		/// Must match the three values written in writeFields; adding a field means updating
		/// writeFields, readFields, reset, copyFrom and this count together.
		/// </summary>
		public virtual int getFieldsCount() { 
			return 3;
		}
	}
}
namespace game
{
	/// <summary>
	/// Stores three ObscuredFloat values serialized in the order mult, discounter, xp_level_pow,
	/// with the same reset, copy and array framing as the other records here.
	/// </summary>
	public class ConfGoldToGems : IMetaStruct
	{
		public static new uint STATIC_CLASS_ID = 102645275u;
		public uint CLASS_ID() => 102645275u;
		public string CLASS_NAME() => "ConfGoldToGems";

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mult = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat discounter = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat xp_level_pow = 0;

		public void reset()
		{
			this.mult = 0;
			this.discounter = 0;
			this.xp_level_pow = 0;
		}

		/// <summary>
		/// A non-ConfGoldToGems argument makes the cast throw InvalidCastException.
		/// </summary>
		public virtual void copy(IMetaStruct other) {
			this.copyFrom((ConfGoldToGems) other);
		}

		public void copyFrom(ConfGoldToGems other)
		{
			this.reset();
			this.mult = other.mult;
			this.discounter = other.discounter;
			this.xp_level_pow = other.xp_level_pow;
		}

		public virtual IMetaStruct clone()
		{
			var other = new ConfGoldToGems();
			other.copy(this);
			return other;
		}

		public virtual MetaIoError write(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			result = writer.BeginArray(getFieldsCount());
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = writeFields(writer);
			if (result != MetaIoError.Ok) {
				return result;
			}
			return writer.EndArray();
		}

		/// <summary>
		/// All three fields use WriteFloat; the order here is the format and must match readFields.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			if((result = writer.WriteFloat(this.mult)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.discounter)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.xp_level_pow)) != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			result = reader.BeginArray();
			if (result != MetaIoError.Ok) {
				// Reports a non-array value at this position as UnexpectedArray; other error codes
				// are returned unchanged.
				return result == MetaIoError.UnexpectedType ? MetaIoError.UnexpectedArray : result;
			}
			result = readFields(reader);
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = reader.EndArray();
			if (result != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		/// <summary>
		/// Each float goes through a local temp because ObscuredFloat cannot be passed as ref
		/// float; a failed read leaves that field and the later ones at 0 from reset.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			this.reset();
			float tmpMultFloat = default;
			if((result = reader.ReadFloat(ref tmpMultFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfGoldToGems.mult', {result}");		
				return result;
			}
			this.mult = tmpMultFloat;
			float tmpDiscounterFloat = default;
			if((result = reader.ReadFloat(ref tmpDiscounterFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfGoldToGems.discounter', {result}");		
				return result;
			}
			this.discounter = tmpDiscounterFloat;
			float tmpXp_level_powFloat = default;
			if((result = reader.ReadFloat(ref tmpXp_level_powFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfGoldToGems.xp_level_pow', {result}");		
				return result;
			}
			this.xp_level_pow = tmpXp_level_powFloat;
			return result;
		}

		/// <summary>
		/// Equals the three WriteFloat calls in writeFields.
		/// </summary>
		public virtual int getFieldsCount() { 
			return 3;
		}
	}
}
namespace game
{
	/// <summary>
	/// Stores three ObscuredFloat values, armor, dps and hp, written and read in that order as a
	/// three-element array.
	/// </summary>
	public class ConfExtraRating : IMetaStruct
	{
		public static new uint STATIC_CLASS_ID = 133924649u;
		public uint CLASS_ID() => 133924649u;
		public string CLASS_NAME() => "ConfExtraRating";

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat armor = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat dps = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat hp = 0;

		public void reset()
		{
			this.armor = 0;
			this.dps = 0;
			this.hp = 0;
		}

		public virtual void copy(IMetaStruct other) {
			this.copyFrom((ConfExtraRating) other);
		}

		/// <summary>
		/// Copies by value from other, which must be non-null; the two instances share nothing
		/// afterwards.
		/// </summary>
		public void copyFrom(ConfExtraRating other)
		{
			this.reset();
			this.armor = other.armor;
			this.dps = other.dps;
			this.hp = other.hp;
		}

		public virtual IMetaStruct clone()
		{
			var other = new ConfExtraRating();
			other.copy(this);
			return other;
		}

		public virtual MetaIoError write(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			result = writer.BeginArray(getFieldsCount());
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = writeFields(writer);
			if (result != MetaIoError.Ok) {
				return result;
			}
			return writer.EndArray();
		}

		/// <summary>
		/// The write order armor, dps, hp is the serialized layout; swapping two lines here without
		/// changing readFields would make reads load swapped values.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			if((result = writer.WriteFloat(this.armor)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.dps)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.hp)) != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			result = reader.BeginArray();
			if (result != MetaIoError.Ok) {
				return result == MetaIoError.UnexpectedType ? MetaIoError.UnexpectedArray : result;
			}
			result = readFields(reader);
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = reader.EndArray();
			if (result != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		/// <summary>
		/// Stops at the first failing ReadFloat after logging which field failed; fields before it
		/// keep the values just read.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			this.reset();
			float tmpArmorFloat = default;
			if((result = reader.ReadFloat(ref tmpArmorFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfExtraRating.armor', {result}");		
				return result;
			}
			this.armor = tmpArmorFloat;
			float tmpDpsFloat = default;
			if((result = reader.ReadFloat(ref tmpDpsFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfExtraRating.dps', {result}");		
				return result;
			}
			this.dps = tmpDpsFloat;
			float tmpHpFloat = default;
			if((result = reader.ReadFloat(ref tmpHpFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfExtraRating.hp', {result}");		
				return result;
			}
			this.hp = tmpHpFloat;
			return result;
		}

		public virtual int getFieldsCount() { 
			return 3;
		}
	}
}
namespace game
{
	/// <summary>
	/// Pairs an EnumModifier with an ObscuredFloat multiplier and serializes them as a two-element
	/// array.
	/// </summary>
	public class ConfAffixRating : IMetaStruct
	{
		public static new uint STATIC_CLASS_ID = 266656615u;
		public uint CLASS_ID() => 266656615u;
		public string CLASS_NAME() => "ConfAffixRating";

		public EnumModifier modifier = default;
		/// <summary>
		/// Unlike the other records here, this multiplier starts at 1, and reset restores 1 as
		/// well, so a reset or unread value scales by one rather than zeroing.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mult = 1;

		public void reset()
		{
			// reset sets modifier to EnumModifier.NONE, while the field initializer uses the
			// enum's default, which is its zero value.
			this.modifier = EnumModifier.NONE;
			this.mult = 1;
		}

		public virtual void copy(IMetaStruct other) {
			this.copyFrom((ConfAffixRating) other);
		}

		public void copyFrom(ConfAffixRating other)
		{
			this.reset();
			this.modifier = other.modifier;
			this.mult = other.mult;
		}

		public virtual IMetaStruct clone()
		{
			var other = new ConfAffixRating();
			other.copy(this);
			return other;
		}

		public virtual MetaIoError write(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			result = writer.BeginArray(getFieldsCount());
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = writeFields(writer);
			if (result != MetaIoError.Ok) {
				return result;
			}
			return writer.EndArray();
		}

		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			// The enum goes out as its underlying int32 value, so renumbering EnumModifier members
			// changes what previously stored data means.
			if((result = writer.WriteI32((int)this.modifier)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.mult)) != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			result = reader.BeginArray();
			if (result != MetaIoError.Ok) {
				return result == MetaIoError.UnexpectedType ? MetaIoError.UnexpectedArray : result;
			}
			result = readFields(reader);
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = reader.EndArray();
			if (result != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		public virtual MetaIoError readFields(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			this.reset();
			int tmpModifierInt32 = default;
			// The modifier is read as an int32 into a local because the ref argument must be an
			// int, not the enum type.
			if((result = reader.ReadI32(ref tmpModifierInt32)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfAffixRating.modifier', {result}");		
				return result;
			}
			// C# enum casts are unchecked: any int32 read here becomes an EnumModifier, even one
			// that matches no named member.
			this.modifier = (EnumModifier)tmpModifierInt32;
			float tmpMultFloat = default;
			if((result = reader.ReadFloat(ref tmpMultFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfAffixRating.mult', {result}");		
				return result;
			}
			this.mult = tmpMultFloat;
			return result;
		}

		/// <summary>
		/// Two fields, matching the WriteI32 and WriteFloat calls in writeFields.
		/// </summary>
		public virtual int getFieldsCount() { 
			return 2;
		}
	}
}
namespace game
{
	/// <summary>
	/// Stores four ObscuredFloat values, disc, speed, mult and min_value, serialized as a
	/// four-element array in that order.
	/// </summary>
	public class ConfRatingCoeffItem : IMetaStruct
	{
		public static new uint STATIC_CLASS_ID = 100239468u;
		public uint CLASS_ID() => 100239468u;
		public string CLASS_NAME() => "ConfRatingCoeffItem";

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat disc = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat speed = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mult = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat min_value = 0;

		public void reset()
		{
			this.disc = 0;
			this.speed = 0;
			this.mult = 0;
			this.min_value = 0;
		}

		public virtual void copy(IMetaStruct other) {
			this.copyFrom((ConfRatingCoeffItem) other);
		}

		/// <summary>
		/// Overwrites all four fields from other; the reset first does not change the result.
		/// </summary>
		public void copyFrom(ConfRatingCoeffItem other)
		{
			this.reset();
			this.disc = other.disc;
			this.speed = other.speed;
			this.mult = other.mult;
			this.min_value = other.min_value;
		}

		public virtual IMetaStruct clone()
		{
			var other = new ConfRatingCoeffItem();
			other.copy(this);
			return other;
		}

		public virtual MetaIoError write(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			result = writer.BeginArray(getFieldsCount());
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = writeFields(writer);
			if (result != MetaIoError.Ok) {
				return result;
			}
			return writer.EndArray();
		}

		/// <summary>
		/// Writes the four floats in declaration order; ConfRatingCoeff calls write for each of its
		/// nine items, so each item becomes a nested four-element array.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			if((result = writer.WriteFloat(this.disc)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.speed)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.mult)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.min_value)) != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			result = reader.BeginArray();
			if (result != MetaIoError.Ok) {
				return result == MetaIoError.UnexpectedType ? MetaIoError.UnexpectedArray : result;
			}
			result = readFields(reader);
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = reader.EndArray();
			if (result != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		/// <summary>
		/// After reset all four fields are 0, so a failure partway leaves the unread fields at 0
		/// and the earlier ones set from the stream.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			this.reset();
			float tmpDiscFloat = default;
			if((result = reader.ReadFloat(ref tmpDiscFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeffItem.disc', {result}");		
				return result;
			}
			this.disc = tmpDiscFloat;
			float tmpSpeedFloat = default;
			if((result = reader.ReadFloat(ref tmpSpeedFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeffItem.speed', {result}");		
				return result;
			}
			this.speed = tmpSpeedFloat;
			float tmpMultFloat = default;
			if((result = reader.ReadFloat(ref tmpMultFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeffItem.mult', {result}");		
				return result;
			}
			this.mult = tmpMultFloat;
			float tmpMin_valueFloat = default;
			if((result = reader.ReadFloat(ref tmpMin_valueFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeffItem.min_value', {result}");		
				return result;
			}
			this.min_value = tmpMin_valueFloat;
			return result;
		}

		/// <summary>
		/// Four, matching the four WriteFloat calls.
		/// </summary>
		public virtual int getFieldsCount() { 
			return 4;
		}
	}
}
namespace game
{
	/// <summary>
	/// Groups nine ConfRatingCoeffItem records and serializes them as an array of nine inner
	/// arrays, each holding four floats.
	/// </summary>
	public class ConfRatingCoeff : IMetaStruct
	{
		public static new uint STATIC_CLASS_ID = 41867465u;
		public uint CLASS_ID() => 41867465u;
		public string CLASS_NAME() => "ConfRatingCoeff";

		/// <summary>
		/// Each slot is created with the instance, and reset recreates any slot that has been set
		/// to null, so the other methods can call into the slots without null checks.
		/// </summary>
		public ConfRatingCoeffItem armor = new ConfRatingCoeffItem();
		public ConfRatingCoeffItem weapon = new ConfRatingCoeffItem();
		public ConfRatingCoeffItem quiver = new ConfRatingCoeffItem();
		public ConfRatingCoeffItem enemy = new ConfRatingCoeffItem();
		public ConfRatingCoeffItem mana = new ConfRatingCoeffItem();
		public ConfRatingCoeffItem enchant = new ConfRatingCoeffItem();
		public ConfRatingCoeffItem affix = new ConfRatingCoeffItem();
		public ConfRatingCoeffItem accessory = new ConfRatingCoeffItem();
		public ConfRatingCoeffItem focus = new ConfRatingCoeffItem();

		/// <summary>
		/// Replaces a null slot with a new item before resetting it, so after reset all nine slots
		/// are non-null and zeroed; copyFrom and readFields rely on this.
		/// </summary>
		public void reset()
		{
this.armor= this.armor == null ? new ConfRatingCoeffItem() : this.armor;
			this.armor.reset();
			this.weapon= this.weapon == null ? new ConfRatingCoeffItem() : this.weapon;
			this.weapon.reset();
			this.quiver= this.quiver == null ? new ConfRatingCoeffItem() : this.quiver;
			this.quiver.reset();
			this.enemy= this.enemy == null ? new ConfRatingCoeffItem() : this.enemy;
			this.enemy.reset();
			this.mana= this.mana == null ? new ConfRatingCoeffItem() : this.mana;
			this.mana.reset();
			this.enchant= this.enchant == null ? new ConfRatingCoeffItem() : this.enchant;
			this.enchant.reset();
			this.affix= this.affix == null ? new ConfRatingCoeffItem() : this.affix;
			this.affix.reset();
			this.accessory= this.accessory == null ? new ConfRatingCoeffItem() : this.accessory;
			this.accessory.reset();
			this.focus= this.focus == null ? new ConfRatingCoeffItem() : this.focus;
			this.focus.reset();

		}

		public virtual void copy(IMetaStruct other) {
			this.copyFrom((ConfRatingCoeff) other);
		}

		/// <summary>
		/// Copies values into this instance's own item objects instead of taking other's
		/// references, so later changes to other do not show up here; every slot of other must be
		/// non-null.
		/// </summary>
		public void copyFrom(ConfRatingCoeff other)
		{
			this.reset();
			this.armor.copyFrom(other.armor);
			this.weapon.copyFrom(other.weapon);
			this.quiver.copyFrom(other.quiver);
			this.enemy.copyFrom(other.enemy);
			this.mana.copyFrom(other.mana);
			this.enchant.copyFrom(other.enchant);
			this.affix.copyFrom(other.affix);
			this.accessory.copyFrom(other.accessory);
			this.focus.copyFrom(other.focus);

		}

		public virtual IMetaStruct clone()
		{
			var other = new ConfRatingCoeff();
			other.copy(this);
			return other;
		}

		public virtual MetaIoError write(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			result = writer.BeginArray(getFieldsCount());
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = writeFields(writer);
			if (result != MetaIoError.Ok) {
				return result;
			}
			return writer.EndArray();
		}

		/// <summary>
		/// Delegates to each item's full write, array framing included; for example, the complete
		/// output is one outer array header with count 9, nine inner headers with count 4, and 36
		/// floats.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			if((result = this.armor.write(writer)) != MetaIoError.Ok) {
				return result;
			}
			if((result = this.weapon.write(writer)) != MetaIoError.Ok) {
				return result;
			}
			if((result = this.quiver.write(writer)) != MetaIoError.Ok) {
				return result;
			}
			if((result = this.enemy.write(writer)) != MetaIoError.Ok) {
				return result;
			}
			if((result = this.mana.write(writer)) != MetaIoError.Ok) {
				return result;
			}
			if((result = this.enchant.write(writer)) != MetaIoError.Ok) {
				return result;
			}
			if((result = this.affix.write(writer)) != MetaIoError.Ok) {
				return result;
			}
			if((result = this.accessory.write(writer)) != MetaIoError.Ok) {
				return result;
			}
			if((result = this.focus.write(writer)) != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		/// <summary>
		/// Maps a non-array outer value to UnexpectedArray; the nested item reads apply the same
		/// mapping to their own inner arrays.
		/// </summary>
		public virtual MetaIoError read(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			result = reader.BeginArray();
			if (result != MetaIoError.Ok) {
				return result == MetaIoError.UnexpectedType ? MetaIoError.UnexpectedArray : result;
			}
			result = readFields(reader);
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = reader.EndArray();
			if (result != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		/// <summary>
		/// Reads into the existing item objects made non-null by reset, in the same order
		/// writeFields uses; a failure in an item's fields is logged by the item and logged again
		/// here with the slot name.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			this.reset();
			// read returns the item's error code, which is kept in result so the log message and
			// the return value both report it.
			var tmp0 = this.armor.read(reader);
			result = tmp0;
			if(tmp0 != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeff.armor', {result}");		
				return result;
			}
			var tmp1 = this.weapon.read(reader);
			result = tmp1;
			if(tmp1 != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeff.weapon', {result}");		
				return result;
			}
			var tmp2 = this.quiver.read(reader);
			result = tmp2;
			if(tmp2 != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeff.quiver', {result}");		
				return result;
			}
			var tmp3 = this.enemy.read(reader);
			result = tmp3;
			if(tmp3 != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeff.enemy', {result}");		
				return result;
			}
			var tmp4 = this.mana.read(reader);
			result = tmp4;
			if(tmp4 != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeff.mana', {result}");		
				return result;
			}
			var tmp5 = this.enchant.read(reader);
			result = tmp5;
			if(tmp5 != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeff.enchant', {result}");		
				return result;
			}
			var tmp6 = this.affix.read(reader);
			result = tmp6;
			if(tmp6 != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeff.affix', {result}");		
				return result;
			}
			var tmp7 = this.accessory.read(reader);
			result = tmp7;
			if(tmp7 != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeff.accessory', {result}");		
				return result;
			}
			// focus is read last because it is written last; the items have no names in the
			// stream, so only their position identifies each one.
			var tmp8 = this.focus.read(reader);
			result = tmp8;
			if(tmp8 != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfRatingCoeff.focus', {result}");		
				return result;
			}
			return result;
		}

		/// <summary>
		/// Counts the nine nested items, not the 36 floats inside them, because each item is a
		/// single element of the outer array.
		/// </summary>
		public virtual int getFieldsCount() { 
			return 9;
		}
	}
}
namespace game
{
	/// <summary>
	/// Stores three ObscuredFloat factors and a uint min, serialized as a four-element array.
	/// </summary>
	public class ConfPriceAsMobKillSpec : IMetaStruct
	{
		public static new uint STATIC_CLASS_ID = 185700767u;
		public uint CLASS_ID() => 185700767u;
		public string CLASS_NAME() => "ConfPriceAsMobKillSpec";

		/// <summary>
		/// min is declared first but written and read last, so the serialized order is set by
		/// writeFields and readFields, not by declaration order.
		/// </summary>
		public uint min;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat ehp2dps_mult = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat total_mult = 0;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat inflation = 0;

		/// <summary>
		/// Zeroes the three floats and min, which is also the state a failed readFields starts
		/// from.
		/// </summary>
		public void reset()
		{
			this.ehp2dps_mult = 0;
			this.total_mult = 0;
			this.inflation = 0;
			this.min = default;
		}

		public virtual void copy(IMetaStruct other) {
			this.copyFrom((ConfPriceAsMobKillSpec) other);
		}

		/// <summary>
		/// Every field is assigned from other, so the values match other after the call regardless
		/// of this instance's previous state.
		/// </summary>
		public void copyFrom(ConfPriceAsMobKillSpec other)
		{
			this.reset();
			this.ehp2dps_mult = other.ehp2dps_mult;
			this.total_mult = other.total_mult;
			this.inflation = other.inflation;
			this.min = other.min;
		}

		public virtual IMetaStruct clone()
		{
			var other = new ConfPriceAsMobKillSpec();
			other.copy(this);
			return other;
		}

		public virtual MetaIoError write(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			result = writer.BeginArray(getFieldsCount());
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = writeFields(writer);
			if (result != MetaIoError.Ok) {
				return result;
			}
			return writer.EndArray();
		}

		/// <summary>
		/// The three floats come first and min goes last as a uint; the layout is float, float,
		/// float, u32.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			var result = MetaIoError.Ok;
			if((result = writer.WriteFloat(this.ehp2dps_mult)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.total_mult)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteFloat(this.inflation)) != MetaIoError.Ok) {
				return result;
			}
			if((result = writer.WriteU32(this.min)) != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			result = reader.BeginArray();
			if (result != MetaIoError.Ok) {
				return result == MetaIoError.UnexpectedType ? MetaIoError.UnexpectedArray : result;
			}
			result = readFields(reader);
			if (result != MetaIoError.Ok) {
				return result;
			}
			result = reader.EndArray();
			if (result != MetaIoError.Ok) {
				return result;
			}
			return result;
		}

		/// <summary>
		/// The floats go through local temps and min is read by ref directly; on any failure the
		/// fields not yet read stay at 0 from reset.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			var result = MetaIoError.Ok;
			this.reset();
			float tmpEhp2dps_multFloat = default;
			if((result = reader.ReadFloat(ref tmpEhp2dps_multFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfPriceAsMobKillSpec.ehp2dps_mult', {result}");		
				return result;
			}
			this.ehp2dps_mult = tmpEhp2dps_multFloat;
			float tmpTotal_multFloat = default;
			if((result = reader.ReadFloat(ref tmpTotal_multFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfPriceAsMobKillSpec.total_mult', {result}");		
				return result;
			}
			this.total_mult = tmpTotal_multFloat;
			float tmpInflationFloat = default;
			if((result = reader.ReadFloat(ref tmpInflationFloat)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfPriceAsMobKillSpec.inflation', {result}");		
				return result;
			}
			this.inflation = tmpInflationFloat;
			// min is the last element, so a stream holding only three elements fails here after
			// the floats have already been set.
			if((result = reader.ReadU32(ref this.min)) != MetaIoError.Ok) {
				MetaHelper.LogError($"Failed read 'ConfPriceAsMobKillSpec.min', {result}");		
			 return result;
			}
			return result;
		}

		/// <summary>
		/// Four elements: three floats plus min.
		/// </summary>
		public virtual int getFieldsCount() { 
			return 4;
		}
	}
}
