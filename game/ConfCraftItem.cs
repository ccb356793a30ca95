/*
 * Holds one crafting item description as seven plain values and moves it to and from a positional
 * array format through IDataWriter and IDataReader. write wraps writeFields in an array header
 * whose length comes from getFieldsCount, and read opens that header before readFields fills the
 * fields back in the same order, so the two field lists and the count must change together. reset
 * sets fixed default values, and copyFrom, copy and clone build on it to produce a value copy.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class ConfCraftItem : IMetaStruct
    {
		public EnumItemType type = EnumItemType.NONE;
		/// <summary>
		/// Minus one is also the value reset restores for level, so a fresh instance and a reset
		/// one agree on it.
		/// </summary>
		public int level = (Int32)(-1);
		public EnumEquipmentSlot equipment_slot = EnumEquipmentSlot.none;
		public EnumItemQuality quality;
		public EnumSocketType gem;
		public uint can_be_empty;
		public uint empty_ability_sockets;


		
		public static uint STATIC_CLASS_ID = 60264605;

		
		public uint CLASS_ID()
		{
			return 60264605;
		}

		
		public string CLASS_NAME()
		{
			return "ConfCraftItem";
		}

		
		public void reset()
		{
			this.type = EnumItemType.NONE;
			this.level = (Int32)(-1);
			this.equipment_slot = EnumEquipmentSlot.none;
			this.quality = EnumItemQuality.COMMON;
			this.gem = EnumSocketType.NONE;
			this.can_be_empty = 0;
			this.empty_ability_sockets = 0;
		}

		public virtual void copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException if other is a different IMetaStruct type; a
			// null other passes the cast and fails inside copyFrom after reset has already run.
			var prox = (ConfCraftItem) other;
			copyFrom(prox);
		}

		public void copyFrom(ConfCraftItem other)
		{
			this.reset();
			this.type = other.type;
			this.level = other.level;
			this.equipment_slot = other.equipment_slot;
			this.quality = other.quality;
			this.gem = other.gem;
			this.can_be_empty = other.can_be_empty;
			this.empty_ability_sockets = other.empty_ability_sockets;
		}

        public virtual IMetaStruct clone()
        {
            ConfCraftItem res = new ConfCraftItem();
            res.copy(this);
            return res;
        }

		public virtual MetaIoError write(IDataWriter writer)
		{
			MetaIoError err;
			// The header announces getFieldsCount values, and writeFields must emit exactly that
			// many, seven, in this order.
			err = writer.BeginArray(getFieldsCount());
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}

			err = writeFields(writer);
			if (err != MetaIoError.NO_ERROR) 
			{
				return err;
			}

			return writer.EndArray();
		}

		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			// Every enum goes out as its Int32 value, so readFields casts the raw integer back
			// without checking that it names a defined member.
			if ((err = writer.WriteI32((int)this.type)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteI32((int)this.level)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteI32((int)this.equipment_slot)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteI32((int)this.quality)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteI32((int)this.gem)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.can_be_empty)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.empty_ability_sockets)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}

		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err;
			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				// An OUT_OF_RANGE from opening the array is reported as BAD_FORMAT; other errors
				// pass through unchanged.
				return err == MetaIoError.OUT_OF_RANGE ? MetaIoError.BAD_FORMAT : err;
			}

			err = readFields(reader);
			if (err != MetaIoError.NO_ERROR) 
			{
				return err;
			}

			err = reader.EndArray();
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}

		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			// Resetting first means a read that stops on an error leaves the fields already read
			// plus defaults for the rest, not values from an earlier object.
			this.reset();
			{
			// Enums are read through an int temporary because ref cannot bind an enum field to the
			// int parameter of ReadI32.
			var value = 0;
			if ((err = reader.ReadI32(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ConfCraftItem.type', " + err);
				return err;
			}
			this.type = (EnumItemType)value;
			}

			// level is already an int, so it is read in place without a temporary.
			if ((err = reader.ReadI32(ref this.level)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ConfCraftItem.level', " + err);
				return err;
			}

			{
			var value = 0;
			if ((err = reader.ReadI32(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ConfCraftItem.equipment_slot', " + err);
				return err;
			}
			this.equipment_slot = (EnumEquipmentSlot)value;
			}

			{
			var value = 0;
			if ((err = reader.ReadI32(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ConfCraftItem.quality', " + err);
				return err;
			}
			this.quality = (EnumItemQuality)value;
			}

			{
			var value = 0;
			if ((err = reader.ReadI32(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ConfCraftItem.gem', " + err);
				return err;
			}
			this.gem = (EnumSocketType)value;
			}

			if ((err = reader.ReadU32(ref this.can_be_empty)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ConfCraftItem.can_be_empty', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.empty_ability_sockets)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ConfCraftItem.empty_ability_sockets', " + err);
				return err;
			}

			return err;
		}

		public virtual int getFieldsCount()
		{
			return 7;
		}

    }
}
