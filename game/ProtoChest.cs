/*
 * Describes a chest, on top of the fields ProtoBase handles, with a prefab string, a script, a
 * list of loot generation parameters, a chest type and the unsigned value with_friend, and
 * serializes it as one positional array. writeFields appends these five values after
 * base.writeFields, and readFields resets, lets base.readFields consume the inherited values and
 * reads the five back in the same order. reset, copyFrom, clone and getFieldsCount have to be kept
 * in step with that field order.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class ProtoChest : ProtoBase, IMetaStruct
    {
		public string prefab = string.Empty;
		public ConfScript script;
		public List<ConfLootGenerateParam> loot_gen = new List<ConfLootGenerateParam>();
		/// <summary>
		/// CHEST_REGULAR is both the initial and the reset value of chest_type.
		/// </summary>
		public EnumChestType chest_type = EnumChestType.CHEST_REGULAR;
		public uint with_friend;


		
		public static new uint STATIC_CLASS_ID = 2266467;

		
		public new uint CLASS_ID()
		{
			return 2266467;
		}

		
		public new string CLASS_NAME()
		{
			return "ProtoChest";
		}

		
		public new void reset()
		{
			base.reset();
			this.prefab = string.Empty;
			this.script.reset();
			// loot_gen is recreated if null and then cleared, so the copy and read paths below
			// append to an empty list.
			if (this.loot_gen == null)
			{
				this.loot_gen = new List<ConfLootGenerateParam>();
			}
			this.loot_gen.Clear();
			this.chest_type = EnumChestType.CHEST_REGULAR;
			this.with_friend = 0;
		}

		public override void copy(IMetaStruct other)
		{
			var prox = (ProtoChest) other;
			copyFrom(prox);
		}

		public void copyFrom(ProtoChest other)
		{
			// reset clears loot_gen before the loop appends, so old entries never survive a copy;
			// base.copyFrom then copies the inherited fields.
			this.reset();
			base.copyFrom(other);
			this.prefab = other.prefab;
			this.script.copyFrom(other.script);

			// Every loot parameter is copied into a new ConfLootGenerateParam, giving separate
			// element objects; prefab is shared as an immutable string.
			for (int i = 0; (other.loot_gen != null) && (i < other.loot_gen.Count); ++i)
			{
				ConfLootGenerateParam item_value = new ConfLootGenerateParam();
				item_value.copyFrom(other.loot_gen[i]);
				this.loot_gen.Add(item_value);
			}
			this.chest_type = other.chest_type;
			this.with_friend = other.with_friend;
		}

        public override IMetaStruct clone()
        {
            ProtoChest res = new ProtoChest();
            res.copy(this);
            return res;
        }

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err;
			// Opens an array of getFieldsCount, 9, entries, which must equal the inherited values
			// plus the five written by writeFields.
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

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteString(this.prefab)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = script.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// A null loot_gen is written as an empty array, which a later read turns into an empty
			// list.
			if ((err = writer.BeginArray(this.loot_gen != null ? this.loot_gen.Count : 0)) != MetaIoError.NO_ERROR)
			{
				return err;
			}
			for (int i = 0; (loot_gen != null) && (i < loot_gen.Count); ++i)
			{
				if ((err = loot_gen[i].write(writer)) != MetaIoError.NO_ERROR)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteI32((int)this.chest_type)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.with_friend)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err;
			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				// OUT_OF_RANGE while opening the outer array is reported as BAD_FORMAT; other
				// errors pass through.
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

		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			this.reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = reader.ReadString(ref this.prefab)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoChest.prefab', " + err);
				return err;
			}

			if ((err = script.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoChest.script', " + err);
				return err;
			}

			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoChest.loot_gen.BeginArray', " + err);
				return err;
			}
			{
			int loot_gen_count = 0;
			// The array header gives the number of ConfLootGenerateParam entries to read; for
			// example 2 grows capacity to at least 2, reads two entries and ends with loot_gen
			// holding two.
			err = reader.GetArraySize(ref loot_gen_count);
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}
			if (this.loot_gen.Capacity < loot_gen_count)
			{
				this.loot_gen.Capacity = loot_gen_count;
			}
			for (; loot_gen_count > 0; --loot_gen_count)
			{
				var value = new ConfLootGenerateParam();
				if ((err = value.read(reader)) != MetaIoError.NO_ERROR)
				{
					MetaHelper.LogError("Failed read 'ProtoChest.loot_gen.[]', " + err);
					return err;
				}
				this.loot_gen.Add(value);
			}
			}
			// The loot array is closed even when it held no entries, before chest_type is read.
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoChest.loot_gen.EndArray', " + err);
				return err;
			}

			{
			var value = 0;
			// chest_type goes through an int temporary because ref cannot bind the enum field to
			// ReadI32, and the value is cast back unchecked.
			if ((err = reader.ReadI32(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoChest.chest_type', " + err);
				return err;
			}
			this.chest_type = (EnumChestType)value;
			}

			if ((err = reader.ReadU32(ref this.with_friend)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoChest.with_friend', " + err);
				return err;
			}

			return err;
		}

		public override int getFieldsCount()
		{
			return 9;
		}

    }
}
