/*
 * Describes one ability, on top of the fields ProtoBase handles, and serializes it as one
 * positional array. writeFields lets base.writeFields emit the inherited values first and then
 * appends this class's 21 values; readFields resets, calls base.readFields and reads them back in
 * the same order, so a new field must go at the same position in both methods and also into reset,
 * copyFrom and getFieldsCount. Nested structures and list elements write and read through their
 * own write and read methods. The description property chooses between two stored text forms.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class ProtoAbility : ProtoBase, IMetaStruct
    {
		public EnumAbility ability;
		public UInt32  group;
		public ConfAtlasItem icon = new ConfAtlasItem();
		public string _description = string.Empty;
		/// <summary>
		/// ObscuredFloat is the CodeStage anti-cheat float type; 1 is also the value reset restores
		/// for rating_mult.
		/// </summary>
		public ObscuredFloat rating_mult = (ObscuredFloat)(1);
		public ObscuredFloat cooldown = (ObscuredFloat)(0);
		public UInt32  consumes;
		public List<ConfModifier> modifiers = new List<ConfModifier>();
		public ConfScript prim_script = new ConfScript();
		public ConfScript bkg_script = new ConfScript();
		/// <summary>
		/// interruptable_by_target_changing and prim_overrides_main_bhv start at 1, and reset
		/// restores 1 for both, unlike the other unsigned flag fields which go back to 0.
		/// </summary>
		public UInt32  interruptable_by_target_changing = 1;
		public UInt32  prim_is_interruptable;
		public UInt32  prim_overrides_main_bhv = 1;
		public UInt32  takes_healing_slot;
		public EnumAttackElement attack_element;
		public EnumDefenceElement defence_element;
		public ObscuredFloat base_value = (ObscuredFloat)(0);
		public ObscuredFloat max_value = (ObscuredFloat)(0);
		public EnumAbilityBaseValue base_value_type = EnumAbilityBaseValue.DAMAGE;
		public List<ConfLocalizableString> special_desc = new List<ConfLocalizableString>();
		/// <summary>
		/// __description is the list of strings the description getter falls back to when
		/// _description is empty.
		/// </summary>
		public List<string> __description = new List<string>();


		
		public static new UInt32 STATIC_CLASS_ID = 43385020;
		
		/// <summary>
		/// The getter passes _description to MetaHelper.L_T when it has any characters and
		/// otherwise hands __description to MetaHelper.L_FromList; the setter only stores
		/// _description, so setting an empty string makes the getter use the list again.
		/// </summary>
		public string description
		{
			get
			{
				return _description.Length > 0 ? (MetaHelper.L_T(_description)) :
					(MetaHelper.L_FromList(__description));
			}
			set { _description = value; }
		}

		
		/// <summary>
		/// Declared with new, not override, so which CLASS_ID runs depends on the static type of
		/// the reference it is called through.
		/// </summary>
		public new UInt32 CLASS_ID()
		{
			return 43385020;
		}

		
		public new string CLASS_NAME()
		{
			return "ProtoAbility";
		}

		
		/// <summary>
		/// base.reset runs first so inherited fields return to their defaults too; icon, modifiers,
		/// special_desc and __description are recreated when null before being reset or cleared,
		/// while prim_script and bkg_script are reset in place.
		/// </summary>
		public new void reset()
		{
			base.reset();
			this.ability = EnumAbility.NONE;
			this.group = 0;
			if (this.icon == null)
			{
				this.icon = new ConfAtlasItem();
			}
			this.icon.reset();
			this._description = string.Empty;
			this.rating_mult = (ObscuredFloat)(1);
			this.cooldown = (ObscuredFloat)(0);
			this.consumes = 0;
			if (this.modifiers == null)
			{
				this.modifiers = new List<ConfModifier>();
			}
			this.modifiers.Clear();
			this.prim_script.reset();
			this.bkg_script.reset();
			this.interruptable_by_target_changing = 1;
			this.prim_is_interruptable = 0;
			this.prim_overrides_main_bhv = 1;
			this.takes_healing_slot = 0;
			this.attack_element = EnumAttackElement.none;
			this.defence_element = EnumDefenceElement.none;
			this.base_value = (ObscuredFloat)(0);
			this.max_value = (ObscuredFloat)(0);
			this.base_value_type = EnumAbilityBaseValue.DAMAGE;
			if (this.special_desc == null)
			{
				this.special_desc = new List<ConfLocalizableString>();
			}
			this.special_desc.Clear();
			if (this.__description == null)
			{
				this.__description = new List<string>();
			}
			this.__description.Clear();
		}

		/// <summary>
		/// clone passes a fresh ProtoAbility here; any other IMetaStruct type makes the cast throw.
		/// </summary>
		public override void copy(IMetaStruct other)
		{
			var prox = (ProtoAbility) other;
			copyFrom(prox);
		}

		public void copyFrom(ProtoAbility other)
		{
			// reset empties the lists before the loops below append, so copying into an instance
			// that already holds modifiers does not keep the old entries; base.copyFrom then fills
			// the inherited fields.
			this.reset();
			base.copyFrom(other);
			this.ability = other.ability;
			this.group = other.group;
			this.icon.copyFrom(other.icon);
			this._description = other._description;
			this.rating_mult = other.rating_mult;
			this.cooldown = other.cooldown;
			this.consumes = other.consumes;

			// Each modifier is copied into a new ConfModifier through copyFrom, so the two objects
			// never share modifier instances; a null source list leaves this list empty.
			for (int i = 0; (other.modifiers != null) && (i < other.modifiers.Count); ++i)
			{
				var item_value = new ConfModifier();
				item_value.copyFrom(other.modifiers[i]);
				this.modifiers.Add(item_value);
			}
			this.prim_script.copyFrom(other.prim_script);
			this.bkg_script.copyFrom(other.bkg_script);
			this.interruptable_by_target_changing = other.interruptable_by_target_changing;
			this.prim_is_interruptable = other.prim_is_interruptable;
			this.prim_overrides_main_bhv = other.prim_overrides_main_bhv;
			this.takes_healing_slot = other.takes_healing_slot;
			this.attack_element = other.attack_element;
			this.defence_element = other.defence_element;
			this.base_value = other.base_value;
			this.max_value = other.max_value;
			this.base_value_type = other.base_value_type;

			for (int i = 0; (other.special_desc != null) && (i < other.special_desc.Count); ++i)
			{
				var item_value = new ConfLocalizableString();
				item_value.copyFrom(other.special_desc[i]);
				this.special_desc.Add(item_value);
			}
			for (int i = 0; (other.__description != null) && (i < other.__description.Count); ++i)
			{
				// Strings are immutable, so adding the same references still gives an independent
				// list.
				var item_value = other.__description[i];
				this.__description.Add(item_value);
			}
		}

        public override IMetaStruct clone()
        {
            ProtoAbility res = new ProtoAbility();
            res.copy(this);
            return res;
        }

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err;
			// The header length is getFieldsCount, 25, which must equal the inherited values plus
			// the 21 written by writeFields.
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

			if ((err = writer.WriteI32((int)this.ability)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.group)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = icon.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteString(this._description)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteFloat(this.rating_mult)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteFloat(this.cooldown)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.consumes)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// A null list is written as an empty array, so a later read produces an empty list
			// rather than null.
			if ((err = writer.BeginArray(this.modifiers != null ? this.modifiers.Count : 0)) != MetaIoError.NO_ERROR)
			{
				return err;
			}
			// Each element is written by ConfModifier.write; the first failing element stops the
			// whole write and its error is returned.
			for (int i = 0; (modifiers != null) && (i < modifiers.Count); ++i)
			{
				if ((err = modifiers[i].write(writer)) != MetaIoError.NO_ERROR)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
			{
				return err;
			}


			if ((err = prim_script.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = bkg_script.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.interruptable_by_target_changing)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.prim_is_interruptable)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.prim_overrides_main_bhv)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.takes_healing_slot)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteI32((int)this.attack_element)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteI32((int)this.defence_element)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteFloat(this.base_value)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteFloat(this.max_value)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteI32((int)this.base_value_type)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// special_desc is written like modifiers, each ConfLocalizableString through its own
			// write, and a null list becomes an empty array.
			if ((err = writer.BeginArray(this.special_desc != null ? this.special_desc.Count : 0)) != MetaIoError.NO_ERROR)
			{
				return err;
			}
			for (int i = 0; (special_desc != null) && (i < special_desc.Count); ++i)
			{
				if ((err = special_desc[i].write(writer)) != MetaIoError.NO_ERROR)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.BeginArray(this.__description != null ? this. __description.Count : 0)) != MetaIoError.NO_ERROR)
			{
				return err;
			}
			// Strings go out one by one with WriteString; the reader learns how many there are
			// from the array header.
			for (int i = 0; (this.__description != null) && (i < this.__description.Count); ++i)
			{
				if ((err = writer.WriteString(this.__description[i])) != MetaIoError.NO_ERROR)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err;
			// read mirrors write: open the outer array, read the fields, close it; an OUT_OF_RANGE
			// while opening becomes BAD_FORMAT.
			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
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
			// reset before base.readFields means every list starts empty and the read only
			// appends; on an error the instance keeps what was read so far and defaults for the
			// rest.
			this.reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			{
			var value = 0;
			if ((err = reader.ReadI32(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.ability', " + err);
				return err;
			}
			// The raw integer is cast to EnumAbility without checking that it names a defined
			// member.
			this.ability = (EnumAbility)value;
			}

			if ((err = reader.ReadU32(ref this.group)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.group', " + err);
				return err;
			}

			// icon reads into the existing ConfAtlasItem that reset prepared rather than into a
			// new object.
			if ((err = icon.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.icon', " + err);
				return err;
			}

			if ((err = reader.ReadString(ref this._description)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility._description', " + err);
				return err;
			}

			{
			// Floats are read into a plain float and then converted, since ref cannot point at an
			// ObscuredFloat field.
			var value = 0.0f;
			if ((err = reader.ReadFloat(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.rating_mult', " + err);
				return err;
			}
			this.rating_mult = (ObscuredFloat)value;
			}

			{
			var value = 0.0f;
			if ((err = reader.ReadFloat(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.cooldown', " + err);
				return err;
			}
			this.cooldown = (ObscuredFloat)value;
			}

			if ((err = reader.ReadU32(ref this.consumes)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.consumes', " + err);
				return err;
			}

			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.modifiers.BeginArray', " + err);
				return err;
			}
			{
			int modifiers_count = 0;
			// The element count comes from the array just opened and drives the loop below; for
			// example a count of 3 reads three ConfModifier objects and leaves modifiers with
			// three entries.
			err = reader.GetArraySize(ref modifiers_count);
			if (err != MetaIoError.NO_ERROR)
			{
				// This error is returned without a log entry, unlike the other failures in this
				// method.
				return err;
			}
			// Capacity only grows to the announced count ahead of the Adds and is never shrunk; a
			// count of 0 skips both this and the loop.
			if (this.modifiers.Capacity < modifiers_count)
			{
				this.modifiers.Capacity = modifiers_count;
			}
			for (; modifiers_count > 0; --modifiers_count)
			{
				var value = new ConfModifier();
				if ((err = value.read(reader)) != MetaIoError.NO_ERROR)
				{
					MetaHelper.LogError("Failed read 'ProtoAbility.modifiers.[]', " + err);
					return err;
				}
				this.modifiers.Add(value);
			}
			}
			// EndArray is needed even for an empty list so the reader leaves the modifiers array
			// before the next field.
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.modifiers.EndArray', " + err);
				return err;
			}

			// prim_script and bkg_script are read through ConfScript.read in the order they were
			// written.
			if ((err = prim_script.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.prim_script', " + err);
				return err;
			}
			if ((err = bkg_script.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.bkg_script', " + err);
				return err;
			}
			if ((err = reader.ReadU32(ref this.interruptable_by_target_changing)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.interruptable_by_target_changing', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.prim_is_interruptable)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.prim_is_interruptable', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.prim_overrides_main_bhv)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.prim_overrides_main_bhv', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.takes_healing_slot)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.takes_healing_slot', " + err);
				return err;
			}

			{
			var value = 0;
			if ((err = reader.ReadI32(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.attack_element', " + err);
				return err;
			}
			this.attack_element = (EnumAttackElement)value;
			}

			{
			var value = 0;
			if ((err = reader.ReadI32(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.defence_element', " + err);
				return err;
			}
			this.defence_element = (EnumDefenceElement)value;
			}

			{
			var value = 0.0f;
			if ((err = reader.ReadFloat(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.base_value', " + err);
				return err;
			}
			this.base_value = (ObscuredFloat)value;
			}

			{
			var value = 0.0f;
			if ((err = reader.ReadFloat(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.max_value', " + err);
				return err;
			}
			this.max_value = (ObscuredFloat)value;
			}

			{
			var value = 0;
			if ((err = reader.ReadI32(ref value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.base_value_type', " + err);
				return err;
			}
			this.base_value_type = (EnumAbilityBaseValue)value;
			}

			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.special_desc.BeginArray', " + err);
				return err;
			}
			{
			int special_desc_count = 0;
			err = reader.GetArraySize(ref special_desc_count);
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}
			// special_desc follows the same count, capacity and append steps as modifiers, with
			// ConfLocalizableString elements.
			if (this.special_desc.Capacity < special_desc_count)
			{
				this.special_desc.Capacity = special_desc_count;
			}
			for (; special_desc_count > 0; --special_desc_count)
			{
				var value = new ConfLocalizableString();
				if ((err = value.read(reader)) != MetaIoError.NO_ERROR)
				{
					MetaHelper.LogError("Failed read 'ProtoAbility.special_desc.[]', " + err);
					return err;
				}
				this.special_desc.Add(value);
			}
			}
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.special_desc.EndArray', " + err);
				return err;
			}

			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.__description.BeginArray', " + err);
				return err;
			}
			{
			// The string list uses the same count, capacity and append steps, reading each entry
			// with ReadString.
			int data_count = 0;
			err = reader.GetArraySize(ref data_count);
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}
			if (this.__description.Capacity < data_count)
			{
				this.__description.Capacity = data_count;
			}
			for (; data_count > 0; --data_count)
			{
				var value = string.Empty;
				if ((err = reader.ReadString(ref value)) != MetaIoError.NO_ERROR)
				{
					MetaHelper.LogError("Failed read 'ProtoAbility.__description.[]', " + err);
					return err;
				}
				this.__description.Add(value);
			}
			}
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoAbility.__description.EndArray', " + err);
				return err;
			}

			// At this point all 21 own values have been consumed; read then closes the outer
			// array.
			return err;
		}

		/// <summary>
		/// write uses this as the outer array header, so it has to change whenever writeFields
		/// gains or loses a value.
		/// </summary>
		public override int getFieldsCount()
		{
			return 25;
		}

    }
}
