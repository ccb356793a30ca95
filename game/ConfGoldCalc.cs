/*
 * Holds a block of gold-economy tuning values and moves them to and from a positional data stream.
 * The values are float multipliers, nested rating, price and chest sub-configs, and a list of
 * affix ratings. reset puts every member back to zero or to an empty, reset nested object. Both
 * copyFrom and readFields call reset first, so they always start blank and rebuild the list by
 * appending. write wraps writeFields in an array header sized by getFieldsCount, and read opens
 * that header and hands off to readFields. writeFields and readFields must visit the base fields
 * and then every member in the same order, because nothing in the stream names a field.
 */
namespace game
{
	/// <summary>
	/// Inherits fields from ConfBase; reset, copyFrom, writeFields and readFields each run the base
	/// step before touching this class's own members.
	/// </summary>
	public class ConfGoldCalc : ConfBase, IMetaStruct
	{
		/// <summary>
		/// Equals the literal returned by CLASS_ID, but CLASS_ID does not read this field, so the
		/// two values have to be kept equal by hand.
		/// </summary>
		public static uint STATIC_CLASS_ID = 255239845u;

		/// <summary>
		/// Float settings are held as ObscuredFloat; writeFields casts each one to a plain float
		/// when writing, and readFields reads a plain float and assigns it back.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat sell_item_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;

		public ConfExtraRating extra_rating = new ConfExtraRating();

		/// <summary>
		/// Ordered list written as a nested array in list order; copyFrom and readFields rebuild it
		/// element by element rather than sharing instances.
		/// </summary>
		public System.Collections.Generic.List<ConfAffixRating> affix_rating = new System.Collections.Generic.List<ConfAffixRating>();

		public ConfRatingCoeff rating = new ConfRatingCoeff();

		public ConfPriceAsMobKillSpec pve_friend_hire_cost = new ConfPriceAsMobKillSpec();

		public ConfPriceAsMobKillSpec pvp_friend_hire_cost = new ConfPriceAsMobKillSpec();

		public ConfPriceAsMobKillSpec potion_brew_cost = new ConfPriceAsMobKillSpec();

		public ConfGoldForXp gold_for_xp = new ConfGoldForXp();

		public ConfGoldForChest gold_for_chest = new ConfGoldForChest();

		public ConfGoldForChest gold_for_dungeon_guy_chest = new ConfGoldForChest();

		public ConfGoldForChest gold_for_boss_chest = new ConfGoldForChest();

		public ConfGoldToGems gold_to_gems = new ConfGoldToGems();

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat upgrade_gold_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat upgrade_rating_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat upgrade_delta_speed = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mana_drain_gold_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mana_buy_gold_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat enchant_gold_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat enchant_delta_speed = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;

		public uint CLASS_ID()
		{
			return 255239845u;
		}

		public string CLASS_NAME()
		{
			return "ConfGoldCalc";
		}

		/// <summary>
		/// Returns the object to its blank state: base fields first, then each float to 0, each
		/// nested object created if null and reset in place, and affix_rating emptied. Because
		/// nested members are never null afterwards, copyFrom, writeFields and readFields call into
		/// them without null checks.
		/// </summary>
		public void reset()
		{
			base.reset();
			sell_item_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
			// A null nested member is replaced instead of causing a throw; the same guard repeats
			// for every nested field below.
			if (this.extra_rating == null)
			{
				this.extra_rating = new ConfExtraRating();
			}
			this.extra_rating.reset();
			if (this.affix_rating == null)
			{
				this.affix_rating = new System.Collections.Generic.List<ConfAffixRating>();
			}
			// Clearing keeps the same list instance and its capacity for the appends done later in
			// copyFrom and readFields.
			this.affix_rating.Clear();
			if (this.rating == null)
			{
				this.rating = new ConfRatingCoeff();
			}
			this.rating.reset();
			if (this.pve_friend_hire_cost == null)
			{
				this.pve_friend_hire_cost = new ConfPriceAsMobKillSpec();
			}
			this.pve_friend_hire_cost.reset();
			if (this.pvp_friend_hire_cost == null)
			{
				this.pvp_friend_hire_cost = new ConfPriceAsMobKillSpec();
			}
			this.pvp_friend_hire_cost.reset();
			if (this.potion_brew_cost == null)
			{
				this.potion_brew_cost = new ConfPriceAsMobKillSpec();
			}
			this.potion_brew_cost.reset();
			if (this.gold_for_xp == null)
			{
				this.gold_for_xp = new ConfGoldForXp();
			}
			this.gold_for_xp.reset();
			if (this.gold_for_chest == null)
			{
				this.gold_for_chest = new ConfGoldForChest();
			}
			this.gold_for_chest.reset();
			if (this.gold_for_dungeon_guy_chest == null)
			{
				this.gold_for_dungeon_guy_chest = new ConfGoldForChest();
			}
			this.gold_for_dungeon_guy_chest.reset();
			if (this.gold_for_boss_chest == null)
			{
				this.gold_for_boss_chest = new ConfGoldForChest();
			}
			this.gold_for_boss_chest.reset();
			if (this.gold_to_gems == null)
			{
				this.gold_to_gems = new ConfGoldToGems();
			}
			this.gold_to_gems.reset();
			upgrade_gold_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
			upgrade_rating_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
			upgrade_delta_speed = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
			mana_drain_gold_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
			mana_buy_gold_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
			enchant_gold_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
			enchant_delta_speed = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		}

		/// <summary>
		/// Casts to ConfGoldCalc, so passing any other IMetaStruct throws InvalidCastException
		/// before anything is copied.
		/// </summary>
		public override void copy(IMetaStruct other)
		{
			this.copyFrom((ConfGoldCalc)other);
		}

		/// <summary>
		/// Deep copy. reset runs first, so affix_rating receives exactly the source's elements
		/// instead of having them appended to old ones. Nested objects copy into the instances that
		/// reset kept or created.
		/// </summary>
		public void copyFrom(ConfGoldCalc other)
		{
			this.reset();
			base.copyFrom(other);
			this.sell_item_mult = other.sell_item_mult;
			this.extra_rating.copyFrom(other.extra_rating);
			// A null source list counts as zero elements; each element gets a fresh
			// ConfAffixRating, so the two lists share no entries.
			for (int i = 0; i < ((other.affix_rating == null) ? 0 : other.affix_rating.Count); i++)
			{
				ConfAffixRating confAffixRating = new ConfAffixRating();
				confAffixRating.copyFrom(other.affix_rating[i]);
				this.affix_rating.Add(confAffixRating);
			}
			this.rating.copyFrom(other.rating);
			this.pve_friend_hire_cost.copyFrom(other.pve_friend_hire_cost);
			this.pvp_friend_hire_cost.copyFrom(other.pvp_friend_hire_cost);
			this.potion_brew_cost.copyFrom(other.potion_brew_cost);
			this.gold_for_xp.copyFrom(other.gold_for_xp);
			this.gold_for_chest.copyFrom(other.gold_for_chest);
			this.gold_for_dungeon_guy_chest.copyFrom(other.gold_for_dungeon_guy_chest);
			this.gold_for_boss_chest.copyFrom(other.gold_for_boss_chest);
			this.gold_to_gems.copyFrom(other.gold_to_gems);
			this.upgrade_gold_mult = other.upgrade_gold_mult;
			this.upgrade_rating_mult = other.upgrade_rating_mult;
			this.upgrade_delta_speed = other.upgrade_delta_speed;
			this.mana_drain_gold_mult = other.mana_drain_gold_mult;
			this.mana_buy_gold_mult = other.mana_buy_gold_mult;
			this.enchant_gold_mult = other.enchant_gold_mult;
			this.enchant_delta_speed = other.enchant_delta_speed;
		}

		/// <summary>
		/// Builds a new instance and fills it through copy, so the clone is independent of this
		/// object, including its affix list.
		/// </summary>
		public override IMetaStruct clone()
		{
			ConfGoldCalc confGoldCalc = new ConfGoldCalc();
			confGoldCalc.copy(this);
			return confGoldCalc;
		}

		/// <summary>
		/// Frames the fields as one array whose header declares getFieldsCount entries; the first
		/// non-None status from header, fields or footer is returned and the remaining steps are
		/// skipped.
		/// </summary>
		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError metaIoError = writer.BeginArray(this.getFieldsCount());
			if (metaIoError != MetaIoError.None)
			{
				return metaIoError;
			}
			metaIoError = this.writeFields(writer);
			if (metaIoError != MetaIoError.None)
			{
				return metaIoError;
			}
			return writer.EndArray();
		}

		/// <summary>
		/// Emits the base fields, then this class's members in declaration order. Nested objects
		/// write their own framed arrays, and affix_rating becomes an array of its count followed
		/// by each element. readFields expects this exact order, so any reordering here must be
		/// mirrored there.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError result;
			if ((result = base.writeFields(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteFloat((float)this.sell_item_mult)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.extra_rating.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			// A null list is written as an empty array with count 0, so a reader sees the same
			// shape as for an empty list.
			if ((result = writer.BeginArray((this.affix_rating == null) ? 0 : this.affix_rating.Count)) != MetaIoError.None)
			{
				return result;
			}
			for (int i = 0; i < ((this.affix_rating == null) ? 0 : this.affix_rating.Count); i++)
			{
				if ((result = this.affix_rating[i].write(writer)) != MetaIoError.None)
				{
					return result;
				}
			}
			if ((result = writer.EndArray()) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.rating.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.pve_friend_hire_cost.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.pvp_friend_hire_cost.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.potion_brew_cost.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.gold_for_xp.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.gold_for_chest.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.gold_for_dungeon_guy_chest.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.gold_for_boss_chest.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = this.gold_to_gems.write(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteFloat((float)this.upgrade_gold_mult)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteFloat((float)this.upgrade_rating_mult)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteFloat((float)this.upgrade_delta_speed)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteFloat((float)this.mana_drain_gold_mult)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteFloat((float)this.mana_buy_gold_mult)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteFloat((float)this.enchant_gold_mult)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteFloat((float)this.enchant_delta_speed)) != MetaIoError.None)
			{
				return result;
			}
			// Reached only when every write returned None, so the value returned is
			// MetaIoError.None.
			return result;
		}

		/// <summary>
		/// Opens the surrounding array before reading fields. An ArrayIsInvalid status at the
		/// header is reported as ObjNotFullRead, and any other header error is passed through
		/// unchanged.
		/// </summary>
		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError metaIoError = MetaIoError.None;
			metaIoError = reader.BeginArray();
			if (metaIoError != MetaIoError.None)
			{
				if (metaIoError != MetaIoError.ArrayIsInvalid)
				{
					return metaIoError;
				}
				return MetaIoError.ObjNotFullRead;
			}
			else
			{
				metaIoError = this.readFields(reader);
				if (metaIoError != MetaIoError.None)
				{
					return metaIoError;
				}
				metaIoError = reader.EndArray();
				if (metaIoError != MetaIoError.None)
				{
					return metaIoError;
				}
				return metaIoError;
			}
		}

		/// <summary>
		/// Calls reset first, so members not reached before an error keep their zero or empty
		/// values while earlier ones are already filled. Each failing member is logged with its
		/// field name and its status returned at once; a GetArraySize failure returns without a log
		/// entry.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError metaIoError = MetaIoError.None;
			this.reset();
			if ((metaIoError = base.readFields(reader)) != MetaIoError.None)
			{
				return metaIoError;
			}
			// Reads into a local float because the ObscuredFloat field cannot be passed by ref;
			// the float is converted when it is assigned.
			float value = 0f;
			if ((metaIoError = reader.ReadFloat(ref value)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.sell_item_mult', " + metaIoError);
				return metaIoError;
			}
			this.sell_item_mult = value;
			if ((metaIoError = this.extra_rating.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.extra_rating', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.BeginArray()) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.affix_rating.BeginArray', " + metaIoError);
				return metaIoError;
			}
			// Element count for affix_rating, taken from the array header just opened; a zero or
			// negative count skips the loop and leaves the list empty.
			int arraySize = 0;
			metaIoError = reader.GetArraySize(ref arraySize);
			if (metaIoError != MetaIoError.None)
			{
				return metaIoError;
			}
			// Raises capacity once up front so the appends below do not reallocate; a list that is
			// already larger is never shrunk.
			if (this.affix_rating.Capacity < arraySize)
			{
				this.affix_rating.Capacity = arraySize;
			}
			// Counts down the declared size: for a size of 3, three elements are read and appended
			// in stream order before EndArray is expected.
			while (arraySize > 0)
			{
				// Each element is read with its own array framing through read, mirroring the
				// per-element write calls in writeFields.
				ConfAffixRating confAffixRating = new ConfAffixRating();
				if ((metaIoError = confAffixRating.read(reader)) != MetaIoError.None)
				{
					MetaHelper.LogError("Failed read 'ConfGoldCalc.affix_rating.[]', " + metaIoError);
					return metaIoError;
				}
				this.affix_rating.Add(confAffixRating);
				arraySize--;
			}
			if ((metaIoError = reader.EndArray()) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.affix_rating.EndArray', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = this.rating.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.rating', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = this.pve_friend_hire_cost.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.pve_friend_hire_cost', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = this.pvp_friend_hire_cost.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.pvp_friend_hire_cost', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = this.potion_brew_cost.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.potion_brew_cost', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = this.gold_for_xp.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.gold_for_xp', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = this.gold_for_chest.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.gold_for_chest', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = this.gold_for_dungeon_guy_chest.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.gold_for_dungeon_guy_chest', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = this.gold_for_boss_chest.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.gold_for_boss_chest', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = this.gold_to_gems.read(reader)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.gold_to_gems', " + metaIoError);
				return metaIoError;
			}
			float value2 = 0f;
			if ((metaIoError = reader.ReadFloat(ref value2)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.upgrade_gold_mult', " + metaIoError);
				return metaIoError;
			}
			this.upgrade_gold_mult = value2;
			float value3 = 0f;
			if ((metaIoError = reader.ReadFloat(ref value3)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.upgrade_rating_mult', " + metaIoError);
				return metaIoError;
			}
			this.upgrade_rating_mult = value3;
			float value4 = 0f;
			if ((metaIoError = reader.ReadFloat(ref value4)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.upgrade_delta_speed', " + metaIoError);
				return metaIoError;
			}
			this.upgrade_delta_speed = value4;
			float value5 = 0f;
			if ((metaIoError = reader.ReadFloat(ref value5)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.mana_drain_gold_mult', " + metaIoError);
				return metaIoError;
			}
			this.mana_drain_gold_mult = value5;
			float value6 = 0f;
			if ((metaIoError = reader.ReadFloat(ref value6)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.mana_buy_gold_mult', " + metaIoError);
				return metaIoError;
			}
			this.mana_buy_gold_mult = value6;
			float value7 = 0f;
			if ((metaIoError = reader.ReadFloat(ref value7)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.enchant_gold_mult', " + metaIoError);
				return metaIoError;
			}
			this.enchant_gold_mult = value7;
			float value8 = 0f;
			if ((metaIoError = reader.ReadFloat(ref value8)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfGoldCalc.enchant_delta_speed', " + metaIoError);
				return metaIoError;
			}
			this.enchant_delta_speed = value8;
			// Holds None here, since every earlier failure has already returned.
			return metaIoError;
		}

		/// <summary>
		/// Entry count that write puts in the header. This class writes 19 entries of its own after
		/// base.writeFields, and the value must change whenever writeFields gains or loses a
		/// member.
		/// </summary>
		public override int getFieldsCount()
		{
			return 21;
		}
	}
}
