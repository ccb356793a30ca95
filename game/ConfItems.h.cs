/*
 * Defines the base item-level record: a rating, a name key, an atlas icon and a list of name
 * parts, serialized as an array of four values. write opens an array sized by getFieldsCount, and
 * writeFields emits the values in order. read and readFields consume them in that same order, and
 * derived records append their own values after these four. reset, copyFrom and readFields share
 * the rule that the object is cleared first, so copied or read data never mixes with earlier
 * content.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

namespace game
{
	public class ConfItemLevel : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 23642221u;

		public uint rating;

		public string _name = string.Empty;

		public ConfAtlasItem icon = new ConfAtlasItem();

		public List<string> __name = new List<string>();

		/// <summary>
		/// Returns the localized _name when it is not empty and otherwise builds the text from
		/// __name. The setter only changes _name, so setting an empty string switches the getter
		/// back to the list.
		/// </summary>
		public string name
		{
			get
			{
				if (_name.Length != 0)
				{
					return MetaHelper.L_T(_name);
				}
				return MetaHelper.L_FromList(__name);
			}
			set
			{
				_name = value;
			}
		}

		public uint CLASS_ID()
		{
			return 23642221u;
		}

		public string CLASS_NAME()
		{
			return "ConfItemLevel";
		}

		public void reset()
		{
			rating = 0u;
			_name = string.Empty;
			if (icon == null)
			{
				icon = new ConfAtlasItem();
			}
			// atlas and sprite are set to empty after icon.reset, so the icon ends blank whatever
			// its own reset leaves.
			icon.reset();
			icon.atlas = string.Empty;
			icon.sprite = string.Empty;
			if (__name == null)
			{
				__name = new List<string>();
			}
			__name.Clear();
		}

		public virtual void copy(IMetaStruct other)
		{
			copyFrom((ConfItemLevel)other);
		}

		public void copyFrom(ConfItemLevel other)
		{
			reset();
			rating = other.rating;
			_name = other._name;
			// Keeps this record's own icon instance and fills it from other's icon instead of
			// taking other's reference.
			icon.copyFrom(other.icon);
			for (int i = 0; other.__name != null && i < other.__name.Count; i++)
			{
				__name.Add(other.__name[i]);
			}
		}

		public virtual IMetaStruct clone()
		{
			ConfItemLevel confItemLevel = new ConfItemLevel();
			confItemLevel.copy(this);
			return confItemLevel;
		}

		public virtual MetaIoError write(IDataWriter writer)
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

		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError result = MetaIoError.OK;
			if ((result = writer.WriteU32(rating)) != 0)
			{
				return result;
			}
			if ((result = writer.WriteString(_name)) != 0)
			{
				return result;
			}
			if ((result = icon.write(writer)) != 0)
			{
				return result;
			}
			if ((result = writer.BeginArray((__name != null) ? __name.Count : 0)) != 0)
			{
				return result;
			}
			for (int i = 0; __name != null && i < __name.Count; i++)
			{
				if ((result = writer.WriteString(__name[i])) != 0)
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

		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError metaIoError = MetaIoError.OK;
			metaIoError = reader.BeginArray();
			if (metaIoError != 0)
			{
				// Running out of data before the record's array starts is reported as WrongVersion
				// rather than end-of-data; every other error is passed through unchanged.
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

		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError metaIoError = MetaIoError.OK;
			reset();
			if ((metaIoError = reader.ReadU32(ref rating)) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfItemLevel.rating', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.ReadString(ref _name)) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfItemLevel._name', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = icon.read(reader)) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfItemLevel.icon', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.BeginArray()) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfItemLevel.__name.BeginArray', " + metaIoError);
				return metaIoError;
			}
			int arraySize = 0;
			metaIoError = reader.GetArraySize(ref arraySize);
			if (metaIoError != 0)
			{
				return metaIoError;
			}
			// Capacity is only raised, never lowered. A size of zero adds nothing, and the array
			// is still closed by EndArray.
			if (__name.Capacity < arraySize)
			{
				__name.Capacity = arraySize;
			}
			while (arraySize > 0)
			{
				string text = string.Empty;
				if ((metaIoError = reader.ReadString(ref text)) != 0)
				{
					MetaHelper.LogError("Failed read 'ConfItemLevel.__name.[]', " + metaIoError);
					return metaIoError;
				}
				__name.Add(text);
				arraySize--;
			}
			if ((metaIoError = reader.EndArray()) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfItemLevel.__name.EndArray', " + metaIoError);
				return metaIoError;
			}
			return metaIoError;
		}

		/// <summary>
		/// Four values: rating, _name, icon and the __name array. Derived records add their own
		/// count to this.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 4;
		}
	}
}
