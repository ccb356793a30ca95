/*
 * Holds two independent lists of unsigned values, min and max, serialized as an outer array of two
 * entries, each a nested array of U32 values. For example, min [3, 5] and max [7, 9] produce an
 * outer array of 2 holding two arrays of 2. readFields reads them in the same order after clearing
 * both lists through reset, and copyFrom copies element by element into the existing lists.
 * Nothing ties the lengths of the two lists together, so a record with differing counts is written
 * and read back as is.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

namespace game
{
	public class ConfWeaponBaseDamage : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 224104491u;

		public List<uint> min = new List<uint>();

		public List<uint> max = new List<uint>();

		public uint CLASS_ID()
		{
			return 224104491u;
		}

		public string CLASS_NAME()
		{
			return "ConfWeaponBaseDamage";
		}

		/// <summary>
		/// Recreates a list that was set to null, so later Add calls in copyFrom and readFields
		/// have a list to fill.
		/// </summary>
		public void reset()
		{
			if (min == null)
			{
				min = new List<uint>();
			}
			min.Clear();
			if (max == null)
			{
				max = new List<uint>();
			}
			max.Clear();
		}

		public virtual void copy(IMetaStruct other)
		{
			copyFrom((ConfWeaponBaseDamage)other);
		}

		public void copyFrom(ConfWeaponBaseDamage other)
		{
			reset();
			for (int i = 0; other.min != null && i < other.min.Count; i++)
			{
				min.Add(other.min[i]);
			}
			for (int j = 0; other.max != null && j < other.max.Count; j++)
			{
				max.Add(other.max[j]);
			}
		}

		public virtual IMetaStruct clone()
		{
			ConfWeaponBaseDamage confWeaponBaseDamage = new ConfWeaponBaseDamage();
			confWeaponBaseDamage.copy(this);
			return confWeaponBaseDamage;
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
			// A null list is written as an empty array, so the reader still finds two nested
			// arrays.
			if ((result = writer.BeginArray((min != null) ? min.Count : 0)) != 0)
			{
				return result;
			}
			for (int i = 0; min != null && i < min.Count; i++)
			{
				if ((result = writer.WriteU32(min[i])) != 0)
				{
					return result;
				}
			}
			if ((result = writer.EndArray()) != 0)
			{
				return result;
			}
			if ((result = writer.BeginArray((max != null) ? max.Count : 0)) != 0)
			{
				return result;
			}
			for (int i = 0; max != null && i < max.Count; i++)
			{
				if ((result = writer.WriteU32(max[i])) != 0)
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
				// End of data at the record's opening array is turned into WrongVersion; any other
				// error is returned unchanged.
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
			if ((metaIoError = reader.BeginArray()) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfWeaponBaseDamage.min.BeginArray', " + metaIoError);
				return metaIoError;
			}
			int arraySize = 0;
			// A failure to get the size returns without logging, unlike the element and EndArray
			// failures.
			metaIoError = reader.GetArraySize(ref arraySize);
			if (metaIoError != 0)
			{
				return metaIoError;
			}
			// Capacity only grows to the announced size and is never shrunk.
			if (min.Capacity < arraySize)
			{
				min.Capacity = arraySize;
			}
			uint item;
			while (arraySize > 0)
			{
				item = 0u;
				if ((metaIoError = reader.ReadU32(ref item)) != 0)
				{
					MetaHelper.LogError("Failed read 'ConfWeaponBaseDamage.min.[]', " + metaIoError);
					return metaIoError;
				}
				min.Add(item);
				arraySize--;
			}
			// min's array must be closed before max's array opens. Returning early at any step
			// leaves the lists holding whatever was read so far.
			if ((metaIoError = reader.EndArray()) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfWeaponBaseDamage.min.EndArray', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.BeginArray()) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfWeaponBaseDamage.max.BeginArray', " + metaIoError);
				return metaIoError;
			}
			int arraySize2 = 0;
			metaIoError = reader.GetArraySize(ref arraySize2);
			if (metaIoError != 0)
			{
				return metaIoError;
			}
			if (max.Capacity < arraySize2)
			{
				max.Capacity = arraySize2;
			}
			while (arraySize2 > 0)
			{
				uint item2 = 0u;
				if ((metaIoError = reader.ReadU32(ref item2)) != 0)
				{
					MetaHelper.LogError("Failed read 'ConfWeaponBaseDamage.max.[]', " + metaIoError);
					return metaIoError;
				}
				max.Add(item2);
				arraySize2--;
			}
			if ((metaIoError = reader.EndArray()) != 0)
			{
				MetaHelper.LogError("Failed read 'ConfWeaponBaseDamage.max.EndArray', " + metaIoError);
				return metaIoError;
			}
			return metaIoError;
		}

		/// <summary>
		/// Two values, min and max, matching the two nested arrays that writeFields emits.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
}
