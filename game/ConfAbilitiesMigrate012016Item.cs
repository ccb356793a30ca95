/*
 * Stores two U32 values, from and to, and serializes them as a two-entry array in that order.
 * write wraps writeFields in an array, and read unwraps readFields the same way. readFields resets
 * both values to 0 first and logs the field name if a read fails. copyFrom copies both values
 * after a reset, and clone builds a new instance through copy.
 */
using System;

namespace game
{
	public class ConfAbilitiesMigrate012016Item : IMetaStruct
	{
		
		public ConfAbilitiesMigrate012016Item()
		{
		}
		public static UInt32 STATIC_CLASS_ID = 261449548;
		public UInt32 CLASS_ID()
		{
			return 261449548;
		}
		public string CLASS_NAME()
		{
			return "ConfAbilitiesMigrate012016Item";
		}
		/// <summary>
		/// This is the first value on the wire, read and written before to.
		/// </summary>
		public UInt32 from;
		public UInt32 to;
		public void reset()
		{
			from = 0;
			to = 0;
		}

		/// <summary>
		/// The cast throws InvalidCastException for any other IMetaStruct type.
		/// </summary>
		public virtual void copy(IMetaStruct other)
		{
			copyFrom((ConfAbilitiesMigrate012016Item)other);
		}

		public void copyFrom(ConfAbilitiesMigrate012016Item other)
		{
			this.reset();

			this.from = other.from;
			this.to = other.to;
		}

		public virtual IMetaStruct clone()
		{
			ConfAbilitiesMigrate012016Item obj = new ConfAbilitiesMigrate012016Item();
			obj.copy(this);
			return obj;
		}

		public virtual MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if (err != MetaIoError.OK)
				return err;

			err = writeFields(writer);
			if (err != MetaIoError.OK)
				return err;

			return writer.EndArray();
		}

		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.OK;
			// The order is from first, then to. readFields relies on this same order.
			err = writer.WriteU32(from);
			if (err != MetaIoError.OK)
				return err;

			err = writer.WriteU32(to);
			if (err != MetaIoError.OK)
				return err;

			return err;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			// A stream that ends before this pair starts is reported as OUT_OF_RANGE.
			if (err != MetaIoError.OK)
				return  (err == MetaIoError.END_OF_DATA) ? MetaIoError.OUT_OF_RANGE : err;

			err = readFields(reader);
			if (err != MetaIoError.OK)
				return err;

			err = reader.EndArray();
			if (err != MetaIoError.OK)
				return err;

			return err;
		}

		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.OK;
			// Both values are cleared before reading, so if reading from fails, to stays 0. If
			// reading to fails, from keeps the value it just read.
			reset();

			if ((err = reader.ReadU32(ref this.from)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016Item.from', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.to)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016Item.to', " + err);
				return err;
			}
			return err;
		}

		/// <summary>
		/// This is the outer array length used by write, matching the two U32 values that
		/// writeFields emits.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 2;
		}

	}

	
}
