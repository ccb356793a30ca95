/*
 * Describes one layout as a list of child display-object records plus a size vector and a px2pt
 * float, and serializes them as a three-entry array. writeFields emits the children as a nested
 * array (a count, then each child's own array), then size, then px2pt, and readFields reads them
 * back in that order after reset. copyFrom rebuilds the child list element by element instead of
 * sharing the source list.
 */
using System.Collections.Generic;

namespace game
{
	// The class DataLayout store the information used by the layout symbol.
	// Data instance of the class DisplayObject that is necessary to construct an instance of the class DataLayout.
	public class DataLayout : IMetaStruct
	{
		/// <summary>
		/// Holds DataDisplayObject structs, so objects[i] yields a copy: calling read or copyFrom
		/// on objects[i] changes only that copy, not the stored element.
		/// </summary>
		public List<DataDisplayObject> objects = new List<DataDisplayObject>();
			// An array of children DisplayObject instances.
		public DataVector size = new DataVector();
			// The layout size.
		public float px2pt = 1;

		public static uint STATIC_CLASS_ID = 105663751;

		public uint CLASS_ID()
		{
			return 105663751;
		}

		public string CLASS_NAME()
		{
			return "DataLayout";
		}

		public void reset()
		{
			// An existing list is kept and only cleared, so other holders of it see it emptied.
			if (objects == null)
			{
				objects = new List<DataDisplayObject>();
			}
			objects.Clear();
			DataVector valSize = new DataVector();
			size = valSize;
			size.reset();
			px2pt = 1;
		}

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

		public EnumDataIoError writeFields(IDataWriter writer)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			// A null list writes a count of 0 and an empty nested array, so it reads back as an
			// empty list; the nested array counts as one of the three fields.
			if ((err = writer.BeginArray(objects != null ? objects.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; objects != null && i < objects.Count; ++i)
			{
				if ((err = objects[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = size.write(writer)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.WriteFloat(px2pt)) != EnumDataIoError.SUCCESS)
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

		public EnumDataIoError readFields(IDataReader reader)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			reset();
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLayout.objects.BeginArray', " + err);
				return err;
			}
			int objects_ctn = 0;
			// The declared element count drives the loop; with 0 the loop is skipped and objects
			// stays empty. A failure here returns without a log entry.
			if ((err = reader.GetArraySize(ref objects_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			objects.Capacity  = objects_ctn;
			while (objects_ctn > 0)
			{
				// A fresh struct for each element; read resets it before filling it, and Add
				// stores a copy, so nothing carries over between iterations.
				DataDisplayObject val = new DataDisplayObject();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLayout.objects.[]', " + err);
					return err;
				}
				// Only fully read children are added; on failure the list holds the children read
				// so far.
				objects.Add(val);
				objects_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLayout.objects.EndArray', " + err);
				return err;
			}
			if ((err = size.read(reader)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLayout.size', " + err);
				return err;
			}
			if ((err = reader.ReadFloat(ref px2pt)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLayout.px2pt', " + err);
				return err;
			}
			return err;
		}

		public int getFieldsCount()
		{
			return 3;
		}

		/// <summary>
		/// Each child is copied into a new struct. Passing this object itself leaves objects empty,
		/// size reset and px2pt at 1, because reset runs before other's fields are read.
		/// </summary>
		public void copyFrom(DataLayout other)
		{
			reset();
			for (int i = 0; other.objects != null && i < other.objects.Count; ++i)
			{
				DataDisplayObject val = new DataDisplayObject();
				val.copyFrom(other.objects[i]);
				objects.Add(val);
			}
			size.copyFrom(other.size);
			px2pt = other.px2pt;
		}
	}
}
