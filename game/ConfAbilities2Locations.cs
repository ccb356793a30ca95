/*
 * Keeps a list of per-location entries on top of the ConfBase fields and converts the whole object
 * to and from a nested-array stream. write wraps writeFields in an outer array sized by
 * getFieldsCount, and read opens that array, calls readFields and closes it. Both methods handle
 * the base fields first and the items array second, so the two orders must stay the same. copyFrom
 * and clone build a deep copy, making a new ConfAbilities2LocationsItem for each entry.
 */
using System;
using System.Collections.Generic;

namespace game
{
	public class ConfAbilities2Locations : ConfBase, IMetaStruct
	{
		
		public ConfAbilities2Locations()
		{
		}
		public static UInt32 STATIC_CLASS_ID = 100727135;
		public UInt32 CLASS_ID()
		{
			return 100727135;
		}
		public string CLASS_NAME()
		{
			return "ConfAbilities2Locations";
		}
		/// <summary>
		/// A null list is accepted. reset replaces it with a new list, and writeFields writes it as
		/// an empty array, so null and empty produce the same output.
		/// </summary>
		public List<ConfAbilities2LocationsItem> items = new List<ConfAbilities2LocationsItem>();
		/// <summary>
		/// The new keyword hides ConfBase.reset instead of overriding it, so a call made through a
		/// ConfBase reference runs only the base version and leaves items as they are.
		/// </summary>
		new public void reset()
		{
			base.reset();
			if (items == null)
				items = new List<ConfAbilities2LocationsItem>();
			items.Clear();
		}

		/// <summary>
		/// The cast throws InvalidCastException when other is a different IMetaStruct type.
		/// </summary>
		public override void copy(IMetaStruct other)
		{
			copyFrom((ConfAbilities2Locations)other);
		}

		public void copyFrom(ConfAbilities2Locations other)
		{
			// Resetting first means the list is replaced instead of appended to. Each source item
			// is copied into a new instance, so the two objects share no item references
			// afterwards.
			this.reset();
			base.copyFrom(other);

			for (int __i = 0; other.items != null && __i < other.items.Count; __i++)
			{
				var __new_item = new ConfAbilities2LocationsItem();
				__new_item.copyFrom(other.items[__i]);
				this.items.Add(__new_item);
			}
		}

		public override IMetaStruct clone()
		{
			ConfAbilities2Locations obj = new ConfAbilities2Locations();
			obj.copy(this);
			return obj;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			// The outer array length comes from getFieldsCount. It has to stay in step with what
			// writeFields emits at the top level.
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if (err != MetaIoError.OK)
				return err;

			err = writeFields(writer);
			if (err != MetaIoError.OK)
				return err;

			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.OK;
			err = base.writeFields(writer);
			if (err != MetaIoError.OK)
				return err;

			err = writer.BeginArray(items != null ? items.Count : 0);
			if (err != MetaIoError.OK)
				return err;
			for (int __i = 0; items != null && __i < items.Count; __i++)
			{
				err = items[__i].write(writer);
				if (err != MetaIoError.OK)
					return err;
			}
			err = writer.EndArray();
			if (err != MetaIoError.OK)
				return err;

			return err;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			// END_OF_DATA at the outer array's start is reported as OUT_OF_RANGE. Any error after
			// that point is returned unchanged.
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

		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.OK;
			// Clearing before reading means that after a failure, the object holds only the
			// entries read before the error.
			reset();
			err = base.readFields(reader);
			if (err != MetaIoError.OK)
				return err;

			if ((err = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilities2Locations.items.BeginArray', " + err);
				return err;
			}

			int stageVarSize_items = 0;
			err = reader.GetArraySize(ref stageVarSize_items);
			if (err != MetaIoError.OK)
				return err;
			// Capacity only grows. A size of zero or a negative size skips both the resize and the
			// loop, which leaves the list empty.
			if (items.Capacity < stageVarSize_items)
				items.Capacity = stageVarSize_items;
			for (; stageVarSize_items > 0; stageVarSize_items--)
			{
				var stageVar_items = new ConfAbilities2LocationsItem();
				if ((err = stageVar_items.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfAbilities2Locations.items.[]', " + err);
					return err;
				}
				items.Add(stageVar_items);
			}

			if ((err = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilities2Locations.items.EndArray', " + err);
				return err;
			}
			return err;
		}

		/// <summary>
		/// write uses this value as the outer array length. Adding or removing a serialized field
		/// means changing it.
		/// </summary>
		public override int getFieldsCount()
		{
			return 3;
		}

	}

	
}
