/*
 * Stores two U32 values, level and give, and serializes them as a two-entry array with level
 * first. write and read wrap writeFields and readFields in one nested array. readFields zeroes
 * both values before reading and logs the name of any field that fails. copyFrom overwrites both
 * values, and clone returns a new, independent instance.
 */
using System;

namespace game
{
	public class ConfFocusMigrate042016Option : IMetaStruct
	{
		
		public ConfFocusMigrate042016Option()
		{
		}
		public static UInt32 STATIC_CLASS_ID = 203388124;
		public UInt32 CLASS_ID()
		{
			return 203388124;
		}
		public string CLASS_NAME()
		{
			return "ConfFocusMigrate042016Option";
		}
		/// <summary>
		/// Written and read before give. Both values are 0 after reset.
		/// </summary>
		public UInt32 level;
		public UInt32 give;
		public void reset()
		{
			level = 0;
			give = 0;
		}

		/// <summary>
		/// Throws InvalidCastException if other is not this type, and copyFrom throws if other is
		/// null.
		/// </summary>
		public virtual void copy(IMetaStruct other)
		{
			copyFrom((ConfFocusMigrate042016Option)other);
		}

		public void copyFrom(ConfFocusMigrate042016Option other)
		{
			this.reset();

			this.level = other.level;
			this.give = other.give;
		}

		public virtual IMetaStruct clone()
		{
			ConfFocusMigrate042016Option obj = new ConfFocusMigrate042016Option();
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
			// The field order here is level and then give, and it must match readFields.
			err = writer.WriteU32(level);
			if (err != MetaIoError.OK)
				return err;

			err = writer.WriteU32(give);
			if (err != MetaIoError.OK)
				return err;

			return err;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			// END_OF_DATA at the opening of the array is turned into OUT_OF_RANGE.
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
			// If reading give fails, level keeps the value it just read and give stays 0.
			reset();

			if ((err = reader.ReadU32(ref this.level)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfFocusMigrate042016Option.level', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.give)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfFocusMigrate042016Option.give', " + err);
				return err;
			}
			return err;
		}

		/// <summary>
		/// Two values are written, so the outer array length is 2.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 2;
		}

	}

	
}
