/*
 * Stores one pair, an unsigned p and a signed value, using the same reset, copy and array-framed
 * serialization contract as the other config records. It has no base class, so its methods are
 * virtual rather than overrides and no base fields come first in the stream.
 */
namespace game
{
	public class ConfLootLevelAdjust : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 120488974u;

		public uint p;

		public int value;

		public uint CLASS_ID()
		{
			return 120488974u;
		}

		public string CLASS_NAME()
		{
			return "ConfLootLevelAdjust";
		}

		public void reset()
		{
			p = 0u;
			value = 0;
		}

		public virtual void copy(IMetaStruct other)
		{
			this.copyFrom((ConfLootLevelAdjust)other);
		}

		/// <summary>
		/// reset runs before the two assignments, although both fields are overwritten anyway; the
		/// cast in copy rejects any other IMetaStruct type.
		/// </summary>
		public void copyFrom(ConfLootLevelAdjust other)
		{
			this.reset();
			p = other.p;
			value = other.value;
		}

		public virtual IMetaStruct clone()
		{
			ConfLootLevelAdjust confLootLevelAdjust = new ConfLootLevelAdjust();
			confLootLevelAdjust.copy(this);
			return confLootLevelAdjust;
		}

		public virtual MetaIoError write(IDataWriter writer)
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
		/// Writes p as U32 and then value as I32; readFields reads in the same order with the same
		/// widths.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError result;
			if ((result = writer.WriteU32(p)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteI32(value)) != MetaIoError.None)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// ArrayIsInvalid at the header becomes ObjNotFullRead, and other header errors pass
		/// through.
		/// </summary>
		public virtual MetaIoError read(IDataReader reader)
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
		/// reset runs first and the reader fills the fields by ref, so a failure on value leaves p
		/// already read and value at 0.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError metaIoError = MetaIoError.None;
			this.reset();
			if ((metaIoError = reader.ReadU32(ref p)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfLootLevelAdjust.p', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.ReadI32(ref value)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConfLootLevelAdjust.value', " + metaIoError);
				return metaIoError;
			}
			return metaIoError;
		}

		/// <summary>
		/// Header count used by write; it equals the two entries writeFields emits.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
}
