/*
 * Holds settings for a chest bought with mana and serializes them in the same array-framed,
 * fixed-order format as the other config records. The settings are four unsigned counts plus a
 * description and a title. Each text is kept twice: as a single string (_description, _title) and
 * as a list of strings (__description, __title). The description and title properties use the
 * single string when it is non-empty and otherwise build the text from the list through
 * MetaHelper. reset, copyFrom and readFields keep both forms in step with the stream, and
 * getFieldsCount sets the header size for write.
 */
using System.Collections.Generic;

namespace game
{
	public class ConstBoosterChestForMana : ConfBase, IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 90137995u;

		public uint mana_cost_in_stones;

		public uint stack_limit;

		public uint limit_restore_period;

		public uint min_level;

		/// <summary>
		/// Starts as string.Empty and reset restores that, so the Length test in the getter meets a
		/// string rather than null after construction or reset.
		/// </summary>
		public string _description = string.Empty;

		public string _title = string.Empty;

		/// <summary>
		/// List form of the description, used by the getter only when _description is empty; the
		/// stream carries it as an array of strings after both single strings.
		/// </summary>
		public List<string> __description = new List<string>();

		public List<string> __title = new List<string>();

		/// <summary>
		/// With _description set to 'x', the getter returns MetaHelper.L_T('x') and ignores the
		/// list; with _description empty, it returns MetaHelper.L_FromList over __description. The
		/// setter writes only _description, so a non-empty value takes over without clearing the
		/// list.
		/// </summary>
		public string description
		{
			get
			{
				if (this._description.Length != 0)
				{
					return MetaHelper.L_T(this._description);
				}
				return MetaHelper.L_FromList(this.__description);
			}
			set
			{
				this._description = value;
			}
		}

		/// <summary>
		/// Same choice as description: _title wins when non-empty, otherwise __title is used.
		/// </summary>
		public string title
		{
			get
			{
				if (this._title.Length != 0)
				{
					return MetaHelper.L_T(this._title);
				}
				return MetaHelper.L_FromList(this.__title);
			}
			set
			{
				this._title = value;
			}
		}

		public uint CLASS_ID()
		{
			return 90137995u;
		}

		public string CLASS_NAME()
		{
			return "ConstBoosterChestForMana";
		}

		/// <summary>
		/// Besides zeroing the counts, it sets both strings to string.Empty and empties both lists
		/// in place, so copyFrom and readFields can append into them without null checks.
		/// </summary>
		public void reset()
		{
			base.reset();
			mana_cost_in_stones = 0u;
			stack_limit = 0u;
			limit_restore_period = 0u;
			min_level = 0u;
			this._description = string.Empty;
			this._title = string.Empty;
			if (this.__description == null)
			{
				this.__description = new List<string>();
			}
			this.__description.Clear();
			if (this.__title == null)
			{
				this.__title = new List<string>();
			}
			this.__title.Clear();
		}

		public override void copy(IMetaStruct other)
		{
			this.copyFrom((ConstBoosterChestForMana)other);
		}

		/// <summary>
		/// reset runs first, so the loops append to empty lists and the copy ends up with exactly
		/// the source's entries; strings are immutable, so copying their references is enough.
		/// </summary>
		public void copyFrom(ConstBoosterChestForMana other)
		{
			this.reset();
			base.copyFrom(other);
			this.mana_cost_in_stones = other.mana_cost_in_stones;
			this.stack_limit = other.stack_limit;
			this.limit_restore_period = other.limit_restore_period;
			this.min_level = other.min_level;
			this._description = other._description;
			this._title = other._title;
			// A null source list counts as empty, for both lists.
			for (int i = 0; i < ((other.__description == null) ? 0 : other.__description.Count); i++)
			{
				this.__description.Add(other.__description[i]);
			}
			for (int j = 0; j < ((other.__title == null) ? 0 : other.__title.Count); j++)
			{
				this.__title.Add(other.__title[j]);
			}
		}

		public override IMetaStruct clone()
		{
			ConstBoosterChestForMana constBoosterChestForMana = new ConstBoosterChestForMana();
			constBoosterChestForMana.copy(this);
			return constBoosterChestForMana;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError metaIoError = writer.BeginArray(this.getFieldsCount());
			if (metaIoError != MetaIoError.None)
			{
				return metaIoError;
			}
			metaIoError = this.writeFields(writer);
			if (metaIoError != MetaIoError.None)
			{
				return metaIoError;
			}
			return writer.EndArray();
		}

		/// <summary>
		/// After the base fields come four U32 values, the two single strings, then each list as an
		/// array of its count followed by its strings. A null list is written as an empty array.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError result;
			if ((result = base.writeFields(writer)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteU32(this.mana_cost_in_stones)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteU32(this.stack_limit)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteU32(this.limit_restore_period)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteU32(this.min_level)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteString(this._description)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.WriteString(this._title)) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.BeginArray((this.__description == null) ? 0 : this.__description.Count)) != MetaIoError.None)
			{
				return result;
			}
			for (int i = 0; i < ((this.__description == null) ? 0 : this.__description.Count); i++)
			{
				if ((result = writer.WriteString(this.__description[i])) != MetaIoError.None)
				{
					return result;
				}
			}
			if ((result = writer.EndArray()) != MetaIoError.None)
			{
				return result;
			}
			if ((result = writer.BeginArray((this.__title == null) ? 0 : this.__title.Count)) != MetaIoError.None)
			{
				return result;
			}
			for (int j = 0; j < ((this.__title == null) ? 0 : this.__title.Count); j++)
			{
				if ((result = writer.WriteString(this.__title[j])) != MetaIoError.None)
				{
					return result;
				}
			}
			if ((result = writer.EndArray()) != MetaIoError.None)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// As in the other records, ArrayIsInvalid at the header becomes ObjNotFullRead, and other
		/// header errors are returned as they are.
		/// </summary>
		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError metaIoError = MetaIoError.None;
			metaIoError = reader.BeginArray();
			if (metaIoError != MetaIoError.None)
			{
				if (metaIoError != MetaIoError.ArrayIsInvalid)
				{
					return metaIoError;
				}
				return MetaIoError.ObjNotFullRead;
			}
			else
			{
				metaIoError = this.readFields(reader);
				if (metaIoError != MetaIoError.None)
				{
					return metaIoError;
				}
				metaIoError = reader.EndArray();
				if (metaIoError != MetaIoError.None)
				{
					return metaIoError;
				}
				return metaIoError;
			}
		}

		/// <summary>
		/// Reads the counts and strings by ref straight into the fields after reset, so a failure
		/// leaves earlier fields filled and later ones at their defaults. Each list is read as
		/// header, size, that many strings, then footer.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError metaIoError = MetaIoError.None;
			this.reset();
			if ((metaIoError = base.readFields(reader)) != MetaIoError.None)
			{
				return metaIoError;
			}
			if ((metaIoError = reader.ReadU32(ref this.mana_cost_in_stones)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.mana_cost_in_stones', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.ReadU32(ref this.stack_limit)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.stack_limit', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.ReadU32(ref this.limit_restore_period)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.limit_restore_period', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.ReadU32(ref this.min_level)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.min_level', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.ReadString(ref this._description)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana._description', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.ReadString(ref this._title)) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana._title', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.BeginArray()) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.__description.BeginArray', " + metaIoError);
				return metaIoError;
			}
			// Declared size of __description. Capacity is raised once to this size, and the loop
			// appends exactly that many strings, so a size of 2 yields two entries in stream
			// order.
			int arraySize = 0;
			metaIoError = reader.GetArraySize(ref arraySize);
			if (metaIoError != MetaIoError.None)
			{
				return metaIoError;
			}
			if (this.__description.Capacity < arraySize)
			{
				this.__description.Capacity = arraySize;
			}
			while (arraySize > 0)
			{
				string value = string.Empty;
				if ((metaIoError = reader.ReadString(ref value)) != MetaIoError.None)
				{
					MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.__description.[]', " + metaIoError);
					return metaIoError;
				}
				this.__description.Add(value);
				arraySize--;
			}
			if ((metaIoError = reader.EndArray()) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.__description.EndArray', " + metaIoError);
				return metaIoError;
			}
			if ((metaIoError = reader.BeginArray()) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.__title.BeginArray', " + metaIoError);
				return metaIoError;
			}
			// The same local is zeroed and reused for the __title size.
			arraySize = 0;
			metaIoError = reader.GetArraySize(ref arraySize);
			if (metaIoError != MetaIoError.None)
			{
				return metaIoError;
			}
			if (this.__title.Capacity < arraySize)
			{
				this.__title.Capacity = arraySize;
			}
			while (arraySize > 0)
			{
				string value2 = string.Empty;
				if ((metaIoError = reader.ReadString(ref value2)) != MetaIoError.None)
				{
					MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.__title.[]', " + metaIoError);
					return metaIoError;
				}
				this.__title.Add(value2);
				arraySize--;
			}
			if ((metaIoError = reader.EndArray()) != MetaIoError.None)
			{
				MetaHelper.LogError("Failed read 'ConstBoosterChestForMana.__title.EndArray', " + metaIoError);
				return metaIoError;
			}
			return metaIoError;
		}

		/// <summary>
		/// Header count for write. This class writes eight entries of its own after
		/// base.writeFields, so adding or removing a member must change this value.
		/// </summary>
		public override int getFieldsCount()
		{
			return 10;
		}
	}
}
