/*
 * Extends the item-level record with a single unsigned armour value that is serialized after the
 * four inherited values. write opens an array sized by getFieldsCount (4 + 1 = 5), lets
 * writeFields emit the base values and then armor, and closes the array. read mirrors this through
 * readFields, which clears the object first. copy and clone both go through copyFrom, which resets
 * the object and then copies the base fields and armor.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	/// <summary>
	/// Adds an armour value after the base fields; getFieldsCount returns one more than the base
	/// record, and write uses that count.
	/// </summary>
	public class ConfArmorLevel : ConfItemLevel, IMetaStruct
	{
		public static new uint STATIC_CLASS_ID = 238875008u;

		public uint armor;

		public new uint CLASS_ID()
		{
			return 238875008u;
		}

		public new string CLASS_NAME()
		{
			return "ConfArmorLevel";
		}

		/// <summary>
		/// Hides rather than overrides the base reset, so a call through a ConfItemLevel reference
		/// clears only the base fields and leaves armor as it was.
		/// </summary>
		public new void reset()
		{
			base.reset();
			armor = 0u;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((ConfArmorLevel)other);
		}

		public void copyFrom(ConfArmorLevel other)
		{
			reset();
			base.copyFrom(other);
			armor = other.armor;
		}

		public override IMetaStruct clone()
		{
			ConfArmorLevel confArmorLevel = new ConfArmorLevel();
			confArmorLevel.copy(this);
			return confArmorLevel;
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
			// armor must stay after the base fields because readFields reads it in the same
			// position; reordering either side shifts every later value.
			if ((result = writer.WriteU32(armor)) != 0)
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
			if ((metaIoError = reader.ReadU32(ref armor)) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfArmorLevel.armor', " + metaIoError);
				return metaIoError;
			}
			return metaIoError;
		}

		public override int getFieldsCount()
		{
			return base.getFieldsCount() + 1;
		}
	}
}
