/*
 * Extends the item-level record with a damage range, serialized after the four base values as the
 * range's own record, so the outer array holds 4 + 1 = 5 entries. reset, copyFrom and readFields
 * clear the range to 0..0 before filling it. read and write wrap readFields and writeFields in the
 * array markers.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	/// <summary>
	/// Adds a damage range after the base fields; the array count is one more than the base
	/// record, matching the extra value writeFields emits.
	/// </summary>
	public class ConfWeaponLevel : ConfItemLevel, IMetaStruct
	{
		public static new uint STATIC_CLASS_ID = 107770866u;

		public ConfRange damage = default(ConfRange);

		public new uint CLASS_ID()
		{
			return 107770866u;
		}

		public new string CLASS_NAME()
		{
			return "ConfWeaponLevel";
		}

		/// <summary>
		/// Hides the base reset; through a ConfItemLevel reference, only the base fields are
		/// cleared and damage is left unchanged.
		/// </summary>
		public new void reset()
		{
			base.reset();
			damage.reset();
			damage.min = 0f;
			damage.max = 0f;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((ConfWeaponLevel)other);
		}

		public void copyFrom(ConfWeaponLevel other)
		{
			reset();
			base.copyFrom(other);
			damage.copyFrom(other.damage);
		}

		public override IMetaStruct clone()
		{
			ConfWeaponLevel confWeaponLevel = new ConfWeaponLevel();
			confWeaponLevel.copy(this);
			return confWeaponLevel;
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
			if ((result = damage.write(writer)) != 0)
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
			MetaIoError result = MetaIoError.OK;
			reset();
			// A failure in the base fields is returned here without a log line, since
			// base.readFields logs most of its own field failures.
			MetaIoError metaIoError = base.readFields(reader);
			result = metaIoError;
			if (metaIoError != 0)
			{
				return result;
			}
			// damage is read last to match its position in writeFields; on failure, the base
			// fields stay as they were read.
			MetaIoError metaIoError2 = damage.read(reader);
			result = metaIoError2;
			if (metaIoError2 != 0)
			{
				MetaHelper.LogError("Failed read 'ConfWeaponLevel.damage', " + result);
				return result;
			}
			return result;
		}

		public override int getFieldsCount()
		{
			return base.getFieldsCount() + 1;
		}
	}
}
