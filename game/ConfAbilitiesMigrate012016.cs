/*
 * Holds a U32 flag-like value, three U32 id lists and a list of from/to pairs, in addition to the
 * ConfBase fields. It serializes them as an array in this fixed order: base fields, the U32,
 * warrior, archer, wizard, items. readFields first resets, then reads in the same order. Each list
 * is read by getting its size, presizing the list and counting down while appending values.
 * copyFrom copies the U32 lists value by value and gives each pair item a new instance, so no list
 * or item is shared with the source.
 */
using System;
using System.Collections.Generic;

namespace game
{
	public class ConfAbilitiesMigrate012016 : ConfBase, IMetaStruct
	{
		
		public ConfAbilitiesMigrate012016()
		{
		}
		public static UInt32 STATIC_CLASS_ID = 209265912;
		public UInt32 CLASS_ID()
		{
			return 209265912;
		}
		public string CLASS_NAME()
		{
			return "ConfAbilitiesMigrate012016";
		}
		/// <summary>
		/// The value is stored and serialized as a plain U32. reset sets it to 0.
		/// </summary>
		public UInt32 dont_give_abilities_after_dungeon;
		/// <summary>
		/// The three id lists are handled in the same way. Null is written as an empty array, and
		/// reset and reads leave each list non-null.
		/// </summary>
		public List<UInt32> warrior = new List<UInt32>();
		public List<UInt32> archer = new List<UInt32>();
		public List<UInt32> wizard = new List<UInt32>();
		public List<ConfAbilitiesMigrate012016Item> items = new List<ConfAbilitiesMigrate012016Item>();
		/// <summary>
		/// Hides ConfBase.reset with new rather than overriding it, so a call through a ConfBase
		/// reference clears only the base part.
		/// </summary>
		new public void reset()
		{
			base.reset();
			dont_give_abilities_after_dungeon = 0;
			if (warrior == null)
				warrior = new List<UInt32>();
			warrior.Clear();
			if (archer == null)
				archer = new List<UInt32>();
			archer.Clear();
			if (wizard == null)
				wizard = new List<UInt32>();
			wizard.Clear();
			if (items == null)
				items = new List<ConfAbilitiesMigrate012016Item>();
			items.Clear();
		}

		/// <summary>
		/// Throws InvalidCastException if other is not a ConfAbilitiesMigrate012016.
		/// </summary>
		public override void copy(IMetaStruct other)
		{
			copyFrom((ConfAbilitiesMigrate012016)other);
		}

		public void copyFrom(ConfAbilitiesMigrate012016 other)
		{
			// Resetting before copying replaces every list, instead of adding to what this object
			// already held.
			this.reset();
			base.copyFrom(other);

			this.dont_give_abilities_after_dungeon = other.dont_give_abilities_after_dungeon;
			// UInt32 is a value type, so copying each element is enough to give this object
			// independent lists.
			for (int __i = 0; other.warrior != null && __i < other.warrior.Count; __i++)
			{
				this.warrior.Add(other.warrior[__i]);
			}
			for (int __i = 0; other.archer != null && __i < other.archer.Count; __i++)
			{
				this.archer.Add(other.archer[__i]);
			}
			for (int __i = 0; other.wizard != null && __i < other.wizard.Count; __i++)
			{
				this.wizard.Add(other.wizard[__i]);
			}
			// Pair items are mutable objects, so each one is copied into a new instance instead of
			// sharing the reference.
			for (int __i = 0; other.items != null && __i < other.items.Count; __i++)
			{
				var __new_item = new ConfAbilitiesMigrate012016Item();
				__new_item.copyFrom(other.items[__i]);
				this.items.Add(__new_item);
			}
		}

		public override IMetaStruct clone()
		{
			ConfAbilitiesMigrate012016 obj = new ConfAbilitiesMigrate012016();
			obj.copy(this);
			return obj;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			// The outer length is 7 from getFieldsCount. Since this class writes five values of
			// its own, that count also has to cover whatever base.writeFields emits.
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
			// Base fields come first on the wire. readFields reads them first too, and the two
			// orders must match.
			err = base.writeFields(writer);
			if (err != MetaIoError.OK)
				return err;

			err = writer.WriteU32(dont_give_abilities_after_dungeon);
			if (err != MetaIoError.OK)
				return err;

			// Each list is written as its length followed by its elements. A null list writes a
			// length of 0 and no elements.
			err = writer.BeginArray(warrior != null ? warrior.Count : 0);
			if (err != MetaIoError.OK)
				return err;
			for (int __i = 0; warrior != null && __i < warrior.Count; __i++)
			{
				err = writer.WriteU32(warrior[__i]);
				if (err != MetaIoError.OK)
					return err;
			}
			err = writer.EndArray();
			if (err != MetaIoError.OK)
				return err;

			err = writer.BeginArray(archer != null ? archer.Count : 0);
			if (err != MetaIoError.OK)
				return err;
			for (int __i = 0; archer != null && __i < archer.Count; __i++)
			{
				err = writer.WriteU32(archer[__i]);
				if (err != MetaIoError.OK)
					return err;
			}
			err = writer.EndArray();
			if (err != MetaIoError.OK)
				return err;

			err = writer.BeginArray(wizard != null ? wizard.Count : 0);
			if (err != MetaIoError.OK)
				return err;
			for (int __i = 0; wizard != null && __i < wizard.Count; __i++)
			{
				err = writer.WriteU32(wizard[__i]);
				if (err != MetaIoError.OK)
					return err;
			}
			err = writer.EndArray();
			if (err != MetaIoError.OK)
				return err;

			// Items are written last. Each one emits its own two-entry nested array holding from
			// and to.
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
			// END_OF_DATA at the start is reported as OUT_OF_RANGE. Errors from readFields or from
			// closing the array pass through unchanged.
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
			// reset runs before anything is read, so a read that stops partway leaves the lists
			// that were already complete and one partially filled list, with the rest empty.
			reset();
			err = base.readFields(reader);
			if (err != MetaIoError.OK)
				return err;

			if ((err = reader.ReadU32(ref this.dont_give_abilities_after_dungeon)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.dont_give_abilities_after_dungeon', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.warrior.BeginArray', " + err);
				return err;
			}

			// Example: a size of 2 followed by the values 5 and 9 results in warrior holding [5,
			// 9]. A size of 0 or a negative size adds nothing.
			int stageVarSize_warrior = 0;
			err = reader.GetArraySize(ref stageVarSize_warrior);
			if (err != MetaIoError.OK)
				return err;
			// Presizing only ever increases Capacity. Elements are still appended one at a time,
			// so Count ends up equal to the number actually read.
			if (warrior.Capacity < stageVarSize_warrior)
				warrior.Capacity = stageVarSize_warrior;
			for (; stageVarSize_warrior > 0; stageVarSize_warrior--)
			{
				// A new zero-initialized local is read into for each element, so a value never
				// carries over from the previous iteration.
				UInt32 stageVar_warrior = 0;
				if ((err = reader.ReadU32(ref stageVar_warrior)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.warrior.[]', " + err);
					return err;
				}

				warrior.Add(stageVar_warrior);
			}

			// Every list must be closed before the next one can be opened. A mismatch here is
			// logged with the field name and returned.
			if ((err = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.warrior.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.archer.BeginArray', " + err);
				return err;
			}

			int stageVarSize_archer = 0;
			err = reader.GetArraySize(ref stageVarSize_archer);
			if (err != MetaIoError.OK)
				return err;
			if (archer.Capacity < stageVarSize_archer)
				archer.Capacity = stageVarSize_archer;
			for (; stageVarSize_archer > 0; stageVarSize_archer--)
			{
				UInt32 stageVar_archer = 0;
				if ((err = reader.ReadU32(ref stageVar_archer)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.archer.[]', " + err);
					return err;
				}

				archer.Add(stageVar_archer);
			}

			if ((err = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.archer.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.wizard.BeginArray', " + err);
				return err;
			}

			int stageVarSize_wizard = 0;
			err = reader.GetArraySize(ref stageVarSize_wizard);
			if (err != MetaIoError.OK)
				return err;
			if (wizard.Capacity < stageVarSize_wizard)
				wizard.Capacity = stageVarSize_wizard;
			for (; stageVarSize_wizard > 0; stageVarSize_wizard--)
			{
				UInt32 stageVar_wizard = 0;
				if ((err = reader.ReadU32(ref stageVar_wizard)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.wizard.[]', " + err);
					return err;
				}

				wizard.Add(stageVar_wizard);
			}

			if ((err = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.wizard.EndArray', " + err);
				return err;
			}
			// The pair list is read the same way as the id lists, except that each element is a
			// nested struct read through its own read method.
			if ((err = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.items.BeginArray', " + err);
				return err;
			}

			int stageVarSize_items = 0;
			err = reader.GetArraySize(ref stageVarSize_items);
			if (err != MetaIoError.OK)
				return err;
			if (items.Capacity < stageVarSize_items)
				items.Capacity = stageVarSize_items;
			for (; stageVarSize_items > 0; stageVarSize_items--)
			{
				var stageVar_items = new ConfAbilitiesMigrate012016Item();
				// A failed item read is logged and returned. The item that failed is not added.
				if ((err = stageVar_items.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.items.[]', " + err);
					return err;
				}
				items.Add(stageVar_items);
			}

			if ((err = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilitiesMigrate012016.items.EndArray', " + err);
				return err;
			}
			return err;
		}

		/// <summary>
		/// write passes this as the outer array length. It must change whenever a serialized field
		/// is added or removed.
		/// </summary>
		public override int getFieldsCount()
		{
			return 7;
		}

	}

	
}
