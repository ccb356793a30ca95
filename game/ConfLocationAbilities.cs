/*
 * Describes one ability entry as a U32 p that defaults to 100, a U32 amount, an item quality and
 * three U32 id lists. These records are serialized as a six-entry array in the order p, amount,
 * quality, warrior, archer, wizard, which differs from the order the fields are declared in.
 * readFields resets first, then reads each value and list in that order, logging the field name at
 * any failure. copyFrom deep-copies the lists value by value, and clone builds a new instance
 * through copy.
 */
using System;
using System.Collections.Generic;

namespace game
{
	public class ConfLocationAbilities : IMetaStruct
	{
		
		public ConfLocationAbilities()
		{
			// p starts at 100, not 0, and reset restores that same default.
			p = 100;
		}
		public static UInt32 STATIC_CLASS_ID = 154589464;
		public UInt32 CLASS_ID()
		{
			return 154589464;
		}
		public string CLASS_NAME()
		{
			return "ConfLocationAbilities";
		}
		public UInt32 amount;
		/// <summary>
		/// Stored as an enum but written as an I32. On reading, the int is cast back to the enum.
		/// </summary>
		public EnumItemQuality quality;
		public UInt32 p;
		public List<UInt32> warrior = new List<UInt32>();
		public List<UInt32> archer = new List<UInt32>();
		public List<UInt32> wizard = new List<UInt32>();
		/// <summary>
		/// reset restores the constructor's state: p is 100, amount is 0, quality is COMMON and all
		/// three lists are empty and non-null.
		/// </summary>
		public void reset()
		{
			p = 100;
			amount = 0;
			quality = EnumItemQuality.COMMON;
			if (warrior == null)
				warrior = new List<UInt32>();
			warrior.Clear();
			if (archer == null)
				archer = new List<UInt32>();
			archer.Clear();
			if (wizard == null)
				wizard = new List<UInt32>();
			wizard.Clear();
		}

		public virtual void copy(IMetaStruct other)
		{
			copyFrom((ConfLocationAbilities)other);
		}

		/// <summary>
		/// other must be non-null. The lists are copied element by element into this object's own
		/// lists, so the two objects never share a list.
		/// </summary>
		public void copyFrom(ConfLocationAbilities other)
		{
			this.reset();

			this.p = other.p;
			this.amount = other.amount;
			this.quality = other.quality;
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
		}

		public virtual IMetaStruct clone()
		{
			ConfLocationAbilities obj = new ConfLocationAbilities();
			obj.copy(this);
			return obj;
		}

		public virtual MetaIoError write(IDataWriter writer)
		{
			// getFieldsCount returns 6: the three scalar values plus the three arrays written by
			// writeFields.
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
			// p goes out first, even though it is declared after amount and quality. readFields
			// reads it first to match.
			err = writer.WriteU32(p);
			if (err != MetaIoError.OK)
				return err;

			err = writer.WriteU32(amount);
			if (err != MetaIoError.OK)
				return err;

			// The enum is cast to int for the wire. Example: COMMON is written as whatever integer
			// that member has in EnumItemQuality.
			err = writer.WriteI32((int)quality);
			if (err != MetaIoError.OK)
				return err;

			// Each id list is written as a length followed by U32 elements. A null list is written
			// as length 0.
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

			return err;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			// Reaching END_OF_DATA at the start of the record is reported as OUT_OF_RANGE, which
			// the containing list's reader then logs and returns.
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
			// reset sets p back to 100, so a read that fails before p leaves the default in place.
			reset();

			if ((err = reader.ReadU32(ref this.p)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfLocationAbilities.p', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.amount)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfLocationAbilities.amount', " + err);
				return err;
			}

			{
				// The enum is read into a temporary int so that ReadI32 has an int to fill by
				// reference. The cast accepts any int value.
				int stageVar_quality = 0;
				if ((err = reader.ReadI32(ref stageVar_quality)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfLocationAbilities.quality', " + err);
					return err;
				}
				this.quality = (EnumItemQuality)stageVar_quality;
			}
			if ((err = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfLocationAbilities.warrior.BeginArray', " + err);
				return err;
			}

			int stageVarSize_warrior = 0;
			err = reader.GetArraySize(ref stageVarSize_warrior);
			if (err != MetaIoError.OK)
				return err;
			// Presizing happens only when the stored size is larger than the current capacity. A
			// size of zero or a negative size skips the loop, leaving the list empty.
			if (warrior.Capacity < stageVarSize_warrior)
				warrior.Capacity = stageVarSize_warrior;
			// Example: a stored size of 2 runs the loop twice, appending the two U32 values in
			// stream order.
			for (; stageVarSize_warrior > 0; stageVarSize_warrior--)
			{
				UInt32 stageVar_warrior = 0;
				if ((err = reader.ReadU32(ref stageVar_warrior)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfLocationAbilities.warrior.[]', " + err);
					return err;
				}

				warrior.Add(stageVar_warrior);
			}

			// Each list must be closed before the next list's array is opened. A failure names the
			// list in the log.
			if ((err = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfLocationAbilities.warrior.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfLocationAbilities.archer.BeginArray', " + err);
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
					MetaHelper.LogError("Failed read 'ConfLocationAbilities.archer.[]', " + err);
					return err;
				}

				archer.Add(stageVar_archer);
			}

			if ((err = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfLocationAbilities.archer.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfLocationAbilities.wizard.BeginArray', " + err);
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
					MetaHelper.LogError("Failed read 'ConfLocationAbilities.wizard.[]', " + err);
					return err;
				}

				wizard.Add(stageVar_wizard);
			}

			if ((err = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfLocationAbilities.wizard.EndArray', " + err);
				return err;
			}
			return err;
		}

		/// <summary>
		/// write uses this as the outer array length, so it must match the six values written by
		/// writeFields.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 6;
		}

	}

	
}
