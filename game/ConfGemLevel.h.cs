/*
 * Extends the item-level record with an ability id, three float multipliers held as ObscuredFloat,
 * and a list of modifier records, serialized in that order after the base values. writeFields and
 * readFields walk the fields in the same order, and the modifiers go out as a nested array whose
 * length comes before the entries. reset restores the same defaults the field initialisers use (1,
 * 0 and 1 for the floats) and empties the list. Both copyFrom and readFields start from reset, so
 * no old modifiers remain.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

namespace game
{
	/// <summary>
	/// Gem level values kept in ObscuredFloat from the Anti-Cheat Toolkit; the array count of 9 is
	/// the 4 base values plus ability, three floats and the modifiers list.
	/// </summary>
	public class ConfGemLevel : ConfItemLevel, IMetaStruct
	{
		public static new uint STATIC_CLASS_ID = 216444228u;

		public uint ability;

		public ObscuredFloat mana_mult = 1f;

		public ObscuredFloat rating_mult = 0f;

		public ObscuredFloat abs_level = 1f;

		public List<ConfModifier> modifiers = new List<ConfModifier>();

		public new uint CLASS_ID()
		{
			return 216444228u;
		}

		public new string CLASS_NAME()
		{
			return "ConfGemLevel";
		}

		/// <summary>
		/// Hidden, not overridden: when called through a ConfItemLevel reference, only the base
		/// fields are cleared. The null check lets reset recover a list that was set to null before
		/// it is cleared.
		/// </summary>
		public new void reset()
		{
			base.reset();
			ability = 0u;
			mana_mult = 1f;
			rating_mult = 0f;
			abs_level = 1f;
			if (modifiers == null)
			{
				modifiers = new List<ConfModifier>();
			}
			modifiers.Clear();
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((ConfGemLevel)other);
		}

		public void copyFrom(ConfGemLevel other)
		{
			reset();
			base.copyFrom(other);
			ability = other.ability;
			mana_mult = other.mana_mult;
			rating_mult = other.rating_mult;
			abs_level = other.abs_level;
			// Each modifier is copied into a fresh value with copyFrom rather than adding the
			// source element, and a null source list is treated as empty.
			for (int i = 0; other.modifiers != null && i < other.modifiers.Count; i++)
			{
				ConfModifier confModifier = default(ConfModifier);
				confModifier.copyFrom(other.modifiers[i]);
				modifiers.Add(confModifier);
			}
		}

		public override IMetaStruct clone()
		{
			ConfGemLevel confGemLevel = new ConfGemLevel();
			confGemLevel.copy(this);
			return confGemLevel;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError metaIoError = writer.BeginArray(getFieldsCount());
			if (metaIoError != 0)
			{
				return metaIoError;
			}
			metaIoError = writeFields(writer);
			if (metaIoError != 0)
			{
				return metaIoError;
			}
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError result = MetaIoError.OK;
			if ((result = base.writeFields(writer)) != 0)
			{
				return result;
			}
			if ((result = writer.WriteU32(ability)) != 0)
			{
				return result;
			}
			if ((result = writer.WriteFloat(mana_mult)) != 0)
			{
				return result;
			}
			if ((result = writer.WriteFloat(rating_mult)) != 0)
			{
				return result;
			}
			if ((result = writer.WriteFloat(abs_level)) != 0)
			{
				return result;
			}
			// A null list is written as an empty nested array, so a reader finds an array header
			// here either way.
			if ((result = writer.BeginArray((modifiers != null) ? modifiers.Count : 0)) != 0)
			{
				return result;
			}
			for (int i = 0; modifiers != null && i < modifiers.Count; i++)
			{
				if ((result = modifiers[i].write(writer)) != 0)
				{
					return result;
				}
			}
			if ((result = writer.EndArray()) != 0)
			{
				return result;
			}
			return result;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError metaIoError = MetaIoError.OK;
			metaIoError = reader.BeginArray();
			if (metaIoError != 0)
			{
				return (metaIoError != MetaIoError.EOD) ? metaIoError : MetaIoError.WrongVersion;
			}
			metaIoError = readFields(reader);
			if (metaIoError != 0)
			{
				return metaIoError;
			}
			metaIoError = reader.EndArray();
			if (metaIoError != 0)
			{
				return metaIoError;
			}
			return metaIoError;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError metaIoError = MetaIoError.OK;
			reset();
			if ((metaIoError = base.readFields(reader)) != 0)
			{
				return metaIoError;
			}
			if ((metaIoError = reader.ReadU32(ref ability)) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfGemLevel.ability', " + metaIoError);
				return metaIoError;
			}
			// ReadFloat needs a plain float by ref, so each multiplier is read into a local and
			// assigned to the ObscuredFloat field only after the read succeeds; on failure the
			// field keeps the default set by reset.
			float value = 0f;
			if ((metaIoError = reader.ReadFloat(ref value)) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfGemLevel.mana_mult', " + metaIoError);
				return metaIoError;
			}
			mana_mult = value;
			float value2 = 0f;
			if ((metaIoError = reader.ReadFloat(ref value2)) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfGemLevel.rating_mult', " + metaIoError);
				return metaIoError;
			}
			rating_mult = value2;
			float value3 = 0f;
			if ((metaIoError = reader.ReadFloat(ref value3)) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfGemLevel.abs_level', " + metaIoError);
				return metaIoError;
			}
			abs_level = value3;
			if ((metaIoError = reader.BeginArray()) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfGemLevel.modifiers.BeginArray', " + metaIoError);
				return metaIoError;
			}
			int arraySize = 0;
			// A failed size query returns without a log entry, unlike the other read failures in
			// this method.
			metaIoError = reader.GetArraySize(ref arraySize);
			if (metaIoError != 0)
			{
				return metaIoError;
			}
			// Capacity is only ever raised, so one allocation covers the incoming entries; for
			// example, a size of 3 sets capacity 3, and the loop then reads and adds three
			// modifiers.
			if (modifiers.Capacity < arraySize)
			{
				modifiers.Capacity = arraySize;
			}
			while (arraySize > 0)
			{
				ConfModifier item = default(ConfModifier);
				if ((metaIoError = item.read(reader)) != 0)
				{
					// Returning here leaves the modifiers read so far in the list and the reader
					// positioned inside the nested array.
					MetaHelper.LogError("Failed read 'ConfGemLevel.modifiers.[]', " + metaIoError);
					return metaIoError;
				}
				modifiers.Add(item);
				arraySize--;
			}
			if ((metaIoError = reader.EndArray()) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfGemLevel.modifiers.EndArray', " + metaIoError);
				return metaIoError;
			}
			return metaIoError;
		}

		/// <summary>
		/// Four base fields plus ability, mana_mult, rating_mult, abs_level and modifiers make nine
		/// values in writeFields, and 9 is passed to BeginArray.
		/// </summary>
		public override int getFieldsCount()
		{
			return 9;
		}
	}
}
