namespace game
{
	// Data instance of the class DisplayObject that stores variables that are necessary to construct an instance of the class.
	public struct DataDisplayObject : IMetaStruct
	{
		public string name;
			// The name of an instance of the class DisplayObject that is stored in DataDisplayObject.
		public uint symbol_id;
			// ID of the symbol object in DataDisplayObject.library with the type of SYMBOL_SPRITE_ANIMATION, SYMBOL_LAYOUT, or SYMBOL_TEXT_FIELD.
		public DataObjectTransform transform;
			// The matrix and color transformations of an instance of the class DisplayObject that is stored in DataDisplayObject.

		public static uint STATIC_CLASS_ID = 85535450;

		/// <summary>
		/// Returns the same value as STATIC_CLASS_ID; the two must be changed together or type
		/// identification by id and by instance will disagree.
		/// </summary>
		public uint CLASS_ID()
		{
			return 85535450;
		}

		public string CLASS_NAME()
		{
			return "DataDisplayObject";
		}

		/// <summary>
		/// DataObjectTransform is not shown as a struct or class, so a fresh instance is assigned
		/// before reset; this keeps a copied DisplayObject from sharing transform state with its
		/// source when the field is a reference.
		/// </summary>
		public void reset()
		{
			name = string.Empty;
			symbol_id = 0;
			DataObjectTransform valTransform = new DataObjectTransform();
			transform = valTransform;
			transform.reset();
		}

		/// <summary>
		/// Writes the record as one array of getFieldsCount() entries; readers rely on the count
		/// matching the number of values writeFields emits.
		/// </summary>
		public EnumDataIoError write(IDataWriter writer)
		{
			EnumDataIoError err;
			err = writer.BeginArray(getFieldsCount());
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			err = writeFields(writer);
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			return writer.EndArray();
		}

		/// <summary>
		/// Field order here is the wire format: name, symbol_id, transform. readFields must consume
		/// them in the same order, and reordering breaks every stored file.
		/// </summary>
		public EnumDataIoError writeFields(IDataWriter writer)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			if ((err = writer.WriteString(name)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.WriteU32(symbol_id)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = transform.write(writer)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			return err;
		}

		public EnumDataIoError read(IDataReader reader)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			err = reader.BeginArray();
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			err = readFields(reader);
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			err = reader.EndArray();
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			return err;
		}

		/// <summary>
		/// reset() runs first so a failed read leaves defaults in the fields not yet reached rather
		/// than stale values from an earlier record.
		/// </summary>
		public EnumDataIoError readFields(IDataReader reader)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			reset();
			if ((err = reader.ReadString(ref name)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataDisplayObject.name', " + err);
				return err;
			}
			if ((err = reader.ReadU32(ref symbol_id)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataDisplayObject.symbol_id', " + err);
				return err;
			}
			if ((err = transform.read(reader)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataDisplayObject.transform', " + err);
				return err;
			}
			return err;
		}

		/// <summary>
		/// Must equal the number of values written by writeFields; adding a field means raising
		/// this to match.
		/// </summary>
		public int getFieldsCount()
		{
			return 3;
		}

		/// <summary>
		/// Being a struct, DataDisplayObject is copied by value when passed in; transform is copied
		/// through its own copyFrom rather than assigned.
		/// </summary>
		public void copyFrom(DataDisplayObject other)
		{
			reset();
			name = other.name;
			symbol_id = other.symbol_id;
			transform.copyFrom(other.transform);
		}
	}
}
