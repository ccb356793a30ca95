/*
 * Pairs a location number with a list of ConfLocationAbilities records and serializes them as a
 * two-entry array. writeFields emits location as a U32 and then an inner array holding one nested
 * array per ability record. readFields reads back in that same order and logs a named message at
 * each failing step before returning the error. copyFrom and clone deep-copy the abilities, so a
 * copy can be changed without affecting its source.
 */
using System;
using System.Collections.Generic;

namespace game
{
	public class ConfAbilities2LocationsItem : IMetaStruct
	{
		
		public ConfAbilities2LocationsItem()
		{
		}
		public static UInt32 STATIC_CLASS_ID = 42764962;
		public UInt32 CLASS_ID()
		{
			return 42764962;
		}
		public string CLASS_NAME()
		{
			return "ConfAbilities2LocationsItem";
		}
		/// <summary>
		/// This is the first value written and read. It defaults to 0 after reset.
		/// </summary>
		public UInt32 location;
		/// <summary>
		/// A null list is written as an empty array. After reset or a read, the list is always
		/// non-null.
		/// </summary>
		public List<ConfLocationAbilities> abilities = new List<ConfLocationAbilities>();
		public void reset()
		{
			// reset sets the same state a new instance has: location is 0 and abilities is an
			// empty list.
			location = 0;
			if (abilities == null)
				abilities = new List<ConfLocationAbilities>();
			abilities.Clear();
		}

		public virtual void copy(IMetaStruct other)
		{
			copyFrom((ConfAbilities2LocationsItem)other);
		}

		/// <summary>
		/// other must be non-null, or dereferencing its fields throws. Each ConfLocationAbilities
		/// is copied through its own copyFrom, which also carries over its p, quality and the three
		/// id lists.
		/// </summary>
		public void copyFrom(ConfAbilities2LocationsItem other)
		{
			this.reset();

			this.location = other.location;
			for (int __i = 0; other.abilities != null && __i < other.abilities.Count; __i++)
			{
				var __new_item = new ConfLocationAbilities();
				__new_item.copyFrom(other.abilities[__i]);
				this.abilities.Add(__new_item);
			}
		}

		public virtual IMetaStruct clone()
		{
			ConfAbilities2LocationsItem obj = new ConfAbilities2LocationsItem();
			obj.copy(this);
			return obj;
		}

		public virtual MetaIoError write(IDataWriter writer)
		{
			// getFieldsCount returns 2 here, matching the location value plus the abilities array.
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
			err = writer.WriteU32(location);
			if (err != MetaIoError.OK)
				return err;

			// The length is written before the elements. This is how readFields knows how many
			// nested records to read.
			err = writer.BeginArray(abilities != null ? abilities.Count : 0);
			if (err != MetaIoError.OK)
				return err;
			for (int __i = 0; abilities != null && __i < abilities.Count; __i++)
			{
				err = abilities[__i].write(writer);
				if (err != MetaIoError.OK)
					return err;
			}
			err = writer.EndArray();
			if (err != MetaIoError.OK)
				return err;

			return err;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			// Running out of data before this struct begins is reported as OUT_OF_RANGE, which
			// gives a caller one error for a truncated list element.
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
			// Everything is cleared before reading, so a failed read leaves location and only the
			// abilities read up to the failure.
			reset();

			if ((err = reader.ReadU32(ref this.location)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilities2LocationsItem.location', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilities2LocationsItem.abilities.BeginArray', " + err);
				return err;
			}

			// Example: a stored size of 3 sets Capacity to at least 3. The loop then counts down
			// 3, 2, 1, reading one nested record each time and appending it in stream order.
			int stageVarSize_abilities = 0;
			err = reader.GetArraySize(ref stageVarSize_abilities);
			if (err != MetaIoError.OK)
				return err;
			if (abilities.Capacity < stageVarSize_abilities)
				abilities.Capacity = stageVarSize_abilities;
			for (; stageVarSize_abilities > 0; stageVarSize_abilities--)
			{
				var stageVar_abilities = new ConfLocationAbilities();
				// Each record's read opens and closes its own inner array. A failure stops the
				// loop with the record that failed left out of the list.
				if ((err = stageVar_abilities.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfAbilities2LocationsItem.abilities.[]', " + err);
					return err;
				}
				abilities.Add(stageVar_abilities);
			}

			if ((err = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilities2LocationsItem.abilities.EndArray', " + err);
				return err;
			}
			return err;
		}

		/// <summary>
		/// write uses this as the outer array length, so it must equal the number of top-level
		/// values that writeFields writes.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 2;
		}

	}

	
}
