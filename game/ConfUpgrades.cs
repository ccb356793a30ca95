/*
 * Holds an upgrade configuration record made of fifteen lists and moves it between objects and a
 * structured data stream. reset empties every list, copyFrom and clone build deep copies, and
 * write/read turn the object into one outer array and back. Inside that array the base fields come
 * first, then one nested array per list in a fixed order. writeFields and readFields must walk
 * that order identically, or a stream written by one will be misread by the other. Every method
 * reports failure by returning the first MetaIoError that is not OK, and it stops at that point.
 */
using System.Collections.Generic;

namespace game
{
	/// <summary>
	/// A serializable record built on ConfBase. The fifteen list fields below are its own payload,
	/// and their declaration order is the order used on the wire.
	/// </summary>
	public class ConfUpgrades : ConfBase, IMetaStruct
	{
		/// <summary>
		/// Every list is created by its initializer, so a new instance never holds a null list.
		/// reset re-creates any list that was later set to null.
		/// </summary>
		public System.Collections.Generic.List<ConfRatingUpgradeMult> item_upgrade_mult = new System.Collections.Generic.List<ConfRatingUpgradeMult>();
		/// <summary>
		/// Quality-multiplier entries. They are stored as ConfRatingQualityMult, unlike the
		/// upgrade-multiplier lists around them.
		/// </summary>
		public System.Collections.Generic.List<ConfRatingQualityMult> item_quality_mult = new System.Collections.Generic.List<ConfRatingQualityMult>();
		public System.Collections.Generic.List<ConfRatingUpgradeMult> ability_upgrade_mult = new System.Collections.Generic.List<ConfRatingUpgradeMult>();
		/// <summary>
		/// Two lists share ConfRatingUpgradeMult with item_upgrade_mult. They are kept apart only
		/// by field position, so swapping their order changes which list the stream fills.
		/// </summary>
		public System.Collections.Generic.List<ConfRatingUpgradeMult> ability_evolve_rating_mult = new System.Collections.Generic.List<ConfRatingUpgradeMult>();
		public System.Collections.Generic.List<ConfRatingUpgradeMult> ability_evolve_mana_mult = new System.Collections.Generic.List<ConfRatingUpgradeMult>();
		public System.Collections.Generic.List<ConfRatingQualityMult> ability_quality_mult = new System.Collections.Generic.List<ConfRatingQualityMult>();
		public System.Collections.Generic.List<ConfRatingQualityMult> ability_mana_mult = new System.Collections.Generic.List<ConfRatingQualityMult>();
		/// <summary>
		/// Both gen lists hold ConfAbilityGenMult elements and are written back to back, after the
		/// quality lists and before the equipment lists.
		/// </summary>
		public System.Collections.Generic.List<ConfAbilityGenMult> ability_gen_rating_mult = new System.Collections.Generic.List<ConfAbilityGenMult>();
		public System.Collections.Generic.List<ConfAbilityGenMult> ability_gen_mana_mult = new System.Collections.Generic.List<ConfAbilityGenMult>();
		/// <summary>
		/// Armor, accessory and focus all use ConfEquipmentUpgradeSpec, so each is told apart only
		/// by its slot in the serialization order.
		/// </summary>
		public System.Collections.Generic.List<ConfEquipmentUpgradeSpec> armor_upgrades = new System.Collections.Generic.List<ConfEquipmentUpgradeSpec>();
		public System.Collections.Generic.List<ConfEquipmentUpgradeSpec> accessory_upgrades = new System.Collections.Generic.List<ConfEquipmentUpgradeSpec>();
		public System.Collections.Generic.List<ConfEquipmentUpgradeSpec> focus_upgrades = new System.Collections.Generic.List<ConfEquipmentUpgradeSpec>();
		/// <summary>
		/// A plain float list, copied by value and written with WriteFloat rather than an element's
		/// own write. No code here ties its length to focus_upgrades.
		/// </summary>
		public System.Collections.Generic.List<float> focus_upgrades_ratio = new System.Collections.Generic.List<float>();
		public System.Collections.Generic.List<ConfWeaponUpgradeSpec> weapon_upgrades = new System.Collections.Generic.List<ConfWeaponUpgradeSpec>();
		/// <summary>
		/// The last field in the serialization order. A new field added after it must also be
		/// appended at the end of writeFields and readFields.
		/// </summary>
		public System.Collections.Generic.List<float> weapon_upgrades_ratio = new System.Collections.Generic.List<float>();
		/// <summary>
		/// Nothing to do here because the field initializers have already built the empty lists.
		/// </summary>
		public ConfUpgrades ()
		{
		}
		/// <summary>
		/// Holds the same literal that CLASS_ID returns. If one is changed, the other has to change
		/// with it.
		/// </summary>
		public static uint STATIC_CLASS_ID = 98361414;
		/// <summary>
		/// An instance-level identifier for the type. It returns a fixed number and does not read
		/// the static field.
		/// </summary>
		public uint CLASS_ID() { return 98361414; }
		public string CLASS_NAME() { return "ConfUpgrades"; }
		/// <summary>
		/// Puts the object back to an empty state. The base part is reset first, then each list is
		/// made non-null and emptied, so after this call every list can be iterated or added to
		/// without a null check.
		/// </summary>
		public void reset()
		{
			// Base state is cleared before the lists. copyFrom and readFields both depend on this
			// call to discard old data before they refill.
			base.reset();
			// Guards against a list that outside code replaced with null. Without it the Clear
			// call on the next line would throw.
			if (item_upgrade_mult == null)
			{
				item_upgrade_mult = new System.Collections.Generic.List<ConfRatingUpgradeMult>();
			}
			// List.Clear drops the elements but keeps the capacity, so a list that once held 50
			// entries can be refilled without reallocating.
			this.item_upgrade_mult.Clear();
			if (item_quality_mult == null)
			{
				item_quality_mult = new System.Collections.Generic.List<ConfRatingQualityMult>();
			}
			this.item_quality_mult.Clear();
			if (ability_upgrade_mult == null)
			{
				ability_upgrade_mult = new System.Collections.Generic.List<ConfRatingUpgradeMult>();
			}
			this.ability_upgrade_mult.Clear();
			if (ability_evolve_rating_mult == null)
			{
				ability_evolve_rating_mult = new System.Collections.Generic.List<ConfRatingUpgradeMult>();
			}
			this.ability_evolve_rating_mult.Clear();
			if (ability_evolve_mana_mult == null)
			{
				ability_evolve_mana_mult = new System.Collections.Generic.List<ConfRatingUpgradeMult>();
			}
			this.ability_evolve_mana_mult.Clear();
			if (ability_quality_mult == null)
			{
				ability_quality_mult = new System.Collections.Generic.List<ConfRatingQualityMult>();
			}
			this.ability_quality_mult.Clear();
			if (ability_mana_mult == null)
			{
				ability_mana_mult = new System.Collections.Generic.List<ConfRatingQualityMult>();
			}
			this.ability_mana_mult.Clear();
			if (ability_gen_rating_mult == null)
			{
				ability_gen_rating_mult = new System.Collections.Generic.List<ConfAbilityGenMult>();
			}
			this.ability_gen_rating_mult.Clear();
			if (ability_gen_mana_mult == null)
			{
				ability_gen_mana_mult = new System.Collections.Generic.List<ConfAbilityGenMult>();
			}
			this.ability_gen_mana_mult.Clear();
			if (armor_upgrades == null)
			{
				armor_upgrades = new System.Collections.Generic.List<ConfEquipmentUpgradeSpec>();
			}
			this.armor_upgrades.Clear();
			if (accessory_upgrades == null)
			{
				accessory_upgrades = new System.Collections.Generic.List<ConfEquipmentUpgradeSpec>();
			}
			this.accessory_upgrades.Clear();
			if (focus_upgrades == null)
			{
				focus_upgrades = new System.Collections.Generic.List<ConfEquipmentUpgradeSpec>();
			}
			this.focus_upgrades.Clear();
			// Float lists get the same null check and Clear as the object lists, so all fifteen
			// fields end up empty and non-null.
			if (focus_upgrades_ratio == null)
			{
				focus_upgrades_ratio = new System.Collections.Generic.List<float>();
			}
			this.focus_upgrades_ratio.Clear();
			if (weapon_upgrades == null)
			{
				weapon_upgrades = new System.Collections.Generic.List<ConfWeaponUpgradeSpec>();
			}
			this.weapon_upgrades.Clear();
			if (weapon_upgrades_ratio == null)
			{
				weapon_upgrades_ratio = new System.Collections.Generic.List<float>();
			}
			this.weapon_upgrades_ratio.Clear();
		}
		/// <summary>
		/// The interface-level entry point. The cast throws InvalidCastException if other is not a
		/// ConfUpgrades, so callers have to pass a matching type.
		/// </summary>
		public override void copy(IMetaStruct other)
		{
			this.copyFrom((ConfUpgrades)other);
		}
		/// <summary>
		/// Makes a deep copy of other into this object. It resets first so nothing old survives,
		/// copies the base part, then rebuilds each list entry by entry. A null list in other is
		/// treated as empty, so the matching list here ends up empty rather than null.
		/// </summary>
		public void copyFrom(ConfUpgrades other)
		{
			// Reset has to come first. Without it the Add calls below would append to the old
			// contents, and copying a record with 3 entries onto one holding 2 would leave 5.
			reset();
			// The base fields are copied before the lists, in the same order used on the wire.
			base.copyFrom(other);
			// The null check sits inside the loop condition, so a null source list just runs zero
			// times.
			for (int cpi = 0; other.item_upgrade_mult != null && cpi < other.item_upgrade_mult.Count; ++cpi)
			{
				// Each element is a fresh object filled by copyFrom. The two records never share
				// element instances, and a change to a copied entry does not show up in the
				// source.
				var entry = new ConfRatingUpgradeMult();
				entry.copyFrom(other.item_upgrade_mult[cpi]);
				item_upgrade_mult.Add(entry);
			}
			for (int cpi = 0; other.item_quality_mult != null && cpi < other.item_quality_mult.Count; ++cpi)
			{
				var entry = new ConfRatingQualityMult();
				entry.copyFrom(other.item_quality_mult[cpi]);
				item_quality_mult.Add(entry);
			}
			for (int cpi = 0; other.ability_upgrade_mult != null && cpi < other.ability_upgrade_mult.Count; ++cpi)
			{
				var entry = new ConfRatingUpgradeMult();
				entry.copyFrom(other.ability_upgrade_mult[cpi]);
				ability_upgrade_mult.Add(entry);
			}
			for (int cpi = 0; other.ability_evolve_rating_mult != null && cpi < other.ability_evolve_rating_mult.Count; ++cpi)
			{
				var entry = new ConfRatingUpgradeMult();
				entry.copyFrom(other.ability_evolve_rating_mult[cpi]);
				ability_evolve_rating_mult.Add(entry);
			}
			for (int cpi = 0; other.ability_evolve_mana_mult != null && cpi < other.ability_evolve_mana_mult.Count; ++cpi)
			{
				var entry = new ConfRatingUpgradeMult();
				entry.copyFrom(other.ability_evolve_mana_mult[cpi]);
				ability_evolve_mana_mult.Add(entry);
			}
			for (int cpi = 0; other.ability_quality_mult != null && cpi < other.ability_quality_mult.Count; ++cpi)
			{
				var entry = new ConfRatingQualityMult();
				entry.copyFrom(other.ability_quality_mult[cpi]);
				ability_quality_mult.Add(entry);
			}
			for (int cpi = 0; other.ability_mana_mult != null && cpi < other.ability_mana_mult.Count; ++cpi)
			{
				var entry = new ConfRatingQualityMult();
				entry.copyFrom(other.ability_mana_mult[cpi]);
				ability_mana_mult.Add(entry);
			}
			// The gen lists hold ConfAbilityGenMult, so they need their own element type here and
			// cannot reuse the multiplier copy pattern blindly.
			for (int cpi = 0; other.ability_gen_rating_mult != null && cpi < other.ability_gen_rating_mult.Count; ++cpi)
			{
				var entry = new ConfAbilityGenMult();
				entry.copyFrom(other.ability_gen_rating_mult[cpi]);
				ability_gen_rating_mult.Add(entry);
			}
			for (int cpi = 0; other.ability_gen_mana_mult != null && cpi < other.ability_gen_mana_mult.Count; ++cpi)
			{
				var entry = new ConfAbilityGenMult();
				entry.copyFrom(other.ability_gen_mana_mult[cpi]);
				ability_gen_mana_mult.Add(entry);
			}
			for (int cpi = 0; other.armor_upgrades != null && cpi < other.armor_upgrades.Count; ++cpi)
			{
				var entry = new ConfEquipmentUpgradeSpec();
				entry.copyFrom(other.armor_upgrades[cpi]);
				armor_upgrades.Add(entry);
			}
			for (int cpi = 0; other.accessory_upgrades != null && cpi < other.accessory_upgrades.Count; ++cpi)
			{
				var entry = new ConfEquipmentUpgradeSpec();
				entry.copyFrom(other.accessory_upgrades[cpi]);
				accessory_upgrades.Add(entry);
			}
			for (int cpi = 0; other.focus_upgrades != null && cpi < other.focus_upgrades.Count; ++cpi)
			{
				var entry = new ConfEquipmentUpgradeSpec();
				entry.copyFrom(other.focus_upgrades[cpi]);
				focus_upgrades.Add(entry);
			}
			// Floats are value types, so the element is added directly with no copyFrom step.
			for (int cpi = 0; other.focus_upgrades_ratio != null && cpi < other.focus_upgrades_ratio.Count; ++cpi)
			{
				var entry = other.focus_upgrades_ratio[cpi];
				focus_upgrades_ratio.Add(entry);
			}
			// Weapon entries use ConfWeaponUpgradeSpec, the only list with this element type.
			for (int cpi = 0; other.weapon_upgrades != null && cpi < other.weapon_upgrades.Count; ++cpi)
			{
				var entry = new ConfWeaponUpgradeSpec();
				entry.copyFrom(other.weapon_upgrades[cpi]);
				weapon_upgrades.Add(entry);
			}
			for (int cpi = 0; other.weapon_upgrades_ratio != null && cpi < other.weapon_upgrades_ratio.Count; ++cpi)
			{
				var entry = other.weapon_upgrades_ratio[cpi];
				weapon_upgrades_ratio.Add(entry);
			}
		}
		/// <summary>
		/// Builds a new instance and fills it through copy. The result is a deep copy typed as
		/// IMetaStruct, and callers cast it back to ConfUpgrades.
		/// </summary>
		public override IMetaStruct clone()
		{
			var result = new ConfUpgrades();
			result.copy(this);
			return result;
		}
		/// <summary>
		/// Writes the whole record as one outer array. Its declared length comes from
		/// getFieldsCount, then all fields go inside it, then the array is closed. The first non-OK
		/// code from any step is returned at once, which may leave the outer array unclosed in the
		/// writer.
		/// </summary>
		public override MetaIoError write(game.IDataWriter writer)
		{
			MetaIoError retCode = MetaIoError.OK;
			// The length given here has to match the number of values that writeFields actually
			// emits.
			if ((retCode = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
			{
			return retCode;
			}
			if ((retCode = writeFields(writer)) != MetaIoError.OK)
			{
			return retCode;
			}
			// Closes the outer array and returns its result, OK if every step worked.
			return writer.EndArray(); }
		/// <summary>
		/// Emits the base fields and then the fifteen lists as nested arrays, in declaration order.
		/// It is separate from write so that code which already opened an enclosing array can add
		/// these fields without a second wrapper.
		/// </summary>
		public override MetaIoError writeFields(game.IDataWriter writer)
		{
			MetaIoError retCode = MetaIoError.OK;
			// Base fields go first, and readFields reads them first, so the two stay aligned.
			if ((retCode = base.writeFields(writer)) != MetaIoError.OK)
			{
				return retCode;
			}
			// A null list is written as an empty array of length 0. When read back it becomes an
			// empty, non-null list.
			if ((retCode = writer.BeginArray(item_upgrade_mult != null ? item_upgrade_mult.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			// The loop repeats the null check, so a null list writes no elements and goes straight
			// to EndArray.
			for (int i=0; item_upgrade_mult != null && i < item_upgrade_mult.Count; i++)
			{
				// Each element writes itself, normally as its own nested array. Any failure there
				// aborts the rest of the record.
				if ((retCode = item_upgrade_mult[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			// Same begin, elements, end pattern for the quality multipliers. Every list writes its
			// length before its elements so the reader can size its list.
			if ((retCode = writer.BeginArray(item_quality_mult != null ? item_quality_mult.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; item_quality_mult != null && i < item_quality_mult.Count; i++)
			{
				if ((retCode = item_quality_mult[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			if ((retCode = writer.BeginArray(ability_upgrade_mult != null ? ability_upgrade_mult.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; ability_upgrade_mult != null && i < ability_upgrade_mult.Count; i++)
			{
				if ((retCode = ability_upgrade_mult[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			if ((retCode = writer.BeginArray(ability_evolve_rating_mult != null ? ability_evolve_rating_mult.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; ability_evolve_rating_mult != null && i < ability_evolve_rating_mult.Count; i++)
			{
				if ((retCode = ability_evolve_rating_mult[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			if ((retCode = writer.BeginArray(ability_evolve_mana_mult != null ? ability_evolve_mana_mult.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; ability_evolve_mana_mult != null && i < ability_evolve_mana_mult.Count; i++)
			{
				if ((retCode = ability_evolve_mana_mult[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			if ((retCode = writer.BeginArray(ability_quality_mult != null ? ability_quality_mult.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; ability_quality_mult != null && i < ability_quality_mult.Count; i++)
			{
				if ((retCode = ability_quality_mult[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			if ((retCode = writer.BeginArray(ability_mana_mult != null ? ability_mana_mult.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; ability_mana_mult != null && i < ability_mana_mult.Count; i++)
			{
				if ((retCode = ability_mana_mult[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			// The gen lists follow the quality lists. readFields expects exactly this position.
			if ((retCode = writer.BeginArray(ability_gen_rating_mult != null ? ability_gen_rating_mult.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; ability_gen_rating_mult != null && i < ability_gen_rating_mult.Count; i++)
			{
				if ((retCode = ability_gen_rating_mult[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			if ((retCode = writer.BeginArray(ability_gen_mana_mult != null ? ability_gen_mana_mult.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; ability_gen_mana_mult != null && i < ability_gen_mana_mult.Count; i++)
			{
				if ((retCode = ability_gen_mana_mult[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			// The three equipment lists are written in the order armor, accessory, focus, matching
			// their field order.
			if ((retCode = writer.BeginArray(armor_upgrades != null ? armor_upgrades.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; armor_upgrades != null && i < armor_upgrades.Count; i++)
			{
				if ((retCode = armor_upgrades[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			if ((retCode = writer.BeginArray(accessory_upgrades != null ? accessory_upgrades.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; accessory_upgrades != null && i < accessory_upgrades.Count; i++)
			{
				if ((retCode = accessory_upgrades[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			if ((retCode = writer.BeginArray(focus_upgrades != null ? focus_upgrades.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; focus_upgrades != null && i < focus_upgrades.Count; i++)
			{
				if ((retCode = focus_upgrades[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			// The float list is written element by element with WriteFloat. For example, a list
			// holding 0.5 and 1.0 becomes BeginArray(2), WriteFloat(0.5), WriteFloat(1.0),
			// EndArray.
			if ((retCode = writer.BeginArray(focus_upgrades_ratio != null ? focus_upgrades_ratio.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; focus_upgrades_ratio != null && i < focus_upgrades_ratio.Count; i++)
			{
				if ((retCode = writer.WriteFloat(focus_upgrades_ratio[i])) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			if ((retCode = writer.BeginArray(weapon_upgrades != null ? weapon_upgrades.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; weapon_upgrades != null && i < weapon_upgrades.Count; i++)
			{
				if ((retCode = weapon_upgrades[i].write(writer)) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			// Last nested array. Nothing follows it inside the outer array.
			if ((retCode = writer.BeginArray(weapon_upgrades_ratio != null ? weapon_upgrades_ratio.Count : 0)) != MetaIoError.OK)
			{
				return retCode;
			}
			for (int i=0; weapon_upgrades_ratio != null && i < weapon_upgrades_ratio.Count; i++)
			{
				if ((retCode = writer.WriteFloat(weapon_upgrades_ratio[i])) != MetaIoError.OK)
				{
					return retCode;
				}
			}
			if ((retCode = writer.EndArray()) != MetaIoError.OK)
			{
				return retCode;
			}
			// Reaching this line means every write returned OK, so retCode is OK.
			return retCode;
		}
		/// <summary>
		/// Reads a record written by write: opens the outer array, reads all fields through
		/// readFields, and then expects the array to close.
		/// </summary>
		public override MetaIoError read(game.IDataReader reader)
		{
			MetaIoError retCode = MetaIoError.OK;
			retCode = reader.BeginArray();
			if (retCode != MetaIoError.OK)
			{
				// A NO_VALUE result at the very start is reported as INSUFFICIENT_DATA. Callers
				// therefore see a missing record as truncated input, while every other error code
				// passes through unchanged.
				return retCode != MetaIoError.NO_VALUE ? retCode : MetaIoError.INSUFFICIENT_DATA;
			}
			// Reads the fields inside the outer array. Its error is returned as is, since
			// readFields has already logged any element-level failure.
			retCode = readFields(reader);
			if (retCode != MetaIoError.OK)
				return retCode;
			// A stream holding more values than this class reads would be expected to make this
			// call fail, so extra trailing fields are not silently skipped.
			retCode = reader.EndArray();
			if (retCode != MetaIoError.OK)
			{
				return retCode;
			}
			return retCode;
		}
		/// <summary>
		/// Reads the base fields and then the fifteen nested arrays in the same order writeFields
		/// wrote them. Each array is rebuilt as new elements appended to an emptied list. If any
		/// step fails it returns at once, leaving earlier lists filled, the failing list partly
		/// filled and later lists empty.
		/// </summary>
		public override MetaIoError readFields(game.IDataReader reader)
		{
			MetaIoError retCode = MetaIoError.OK;
			// Reset is needed because the loops below only Add. Without it, reading into a reused
			// object would append to its old data.
			this.reset();
			if ((retCode = base.readFields(reader)) != MetaIoError.OK)
			{
				return retCode;
			}
			// A BeginArray failure is logged with the field name, so the log shows where in the
			// record reading went wrong.
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.item_upgrade_mult.BeginArray', " + retCode);
				return retCode;
			}
			int item_upgrade_mult_count = 0;
			// The element count announced by the stream. A failure here is returned without a log
			// line, unlike the BeginArray and element failures.
			retCode = reader.GetArraySize(ref item_upgrade_mult_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			// Capacity is raised only when it is too small, so a reused list keeps a larger
			// buffer, and a count of 0 or less changes nothing.
			if (this.item_upgrade_mult.Capacity < item_upgrade_mult_count) this.item_upgrade_mult.Capacity = item_upgrade_mult_count;
			// Counts down from the announced size. With a count of 3 the body runs three times,
			// and with 0 or a negative count it does not run.
			for (; item_upgrade_mult_count > 0; item_upgrade_mult_count--)
			{
				// A new element per entry, read from the stream by its own read method. That
				// method handles its own nested array.
				ConfRatingUpgradeMult element = new ConfRatingUpgradeMult();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.item_upgrade_mult.[]', " + retCode);
					return retCode;
				}
				// The element is added only after a successful read, so a failed element is never
				// added to the list.
				this.item_upgrade_mult.Add(element);
			}
			// Closes this list's nested array. If fewer or more elements were present than
			// announced, the reader is expected to report it here.
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.item_upgrade_mult.EndArray', " + retCode);
				return retCode;
			}
			// Next nested array: the item quality multipliers, read as ConfRatingQualityMult.
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.item_quality_mult.BeginArray', " + retCode);
				return retCode;
			}
			int item_quality_mult_count = 0;
			retCode = reader.GetArraySize(ref item_quality_mult_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.item_quality_mult.Capacity < item_quality_mult_count) this.item_quality_mult.Capacity = item_quality_mult_count;
			for (; item_quality_mult_count > 0; item_quality_mult_count--)
			{
				ConfRatingQualityMult element = new ConfRatingQualityMult();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.item_quality_mult.[]', " + retCode);
					return retCode;
				}
				this.item_quality_mult.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.item_quality_mult.EndArray', " + retCode);
				return retCode;
			}
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_upgrade_mult.BeginArray', " + retCode);
				return retCode;
			}
			int ability_upgrade_mult_count = 0;
			retCode = reader.GetArraySize(ref ability_upgrade_mult_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.ability_upgrade_mult.Capacity < ability_upgrade_mult_count) this.ability_upgrade_mult.Capacity = ability_upgrade_mult_count;
			for (; ability_upgrade_mult_count > 0; ability_upgrade_mult_count--)
			{
				ConfRatingUpgradeMult element = new ConfRatingUpgradeMult();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.ability_upgrade_mult.[]', " + retCode);
					return retCode;
				}
				this.ability_upgrade_mult.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_upgrade_mult.EndArray', " + retCode);
				return retCode;
			}
			// The evolve rating list reads the same element type as item_upgrade_mult, and only
			// its position separates it from its neighbours.
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_evolve_rating_mult.BeginArray', " + retCode);
				return retCode;
			}
			int ability_evolve_rating_mult_count = 0;
			retCode = reader.GetArraySize(ref ability_evolve_rating_mult_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.ability_evolve_rating_mult.Capacity < ability_evolve_rating_mult_count) this.ability_evolve_rating_mult.Capacity = ability_evolve_rating_mult_count;
			for (; ability_evolve_rating_mult_count > 0; ability_evolve_rating_mult_count--)
			{
				ConfRatingUpgradeMult element = new ConfRatingUpgradeMult();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.ability_evolve_rating_mult.[]', " + retCode);
					return retCode;
				}
				this.ability_evolve_rating_mult.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_evolve_rating_mult.EndArray', " + retCode);
				return retCode;
			}
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_evolve_mana_mult.BeginArray', " + retCode);
				return retCode;
			}
			int ability_evolve_mana_mult_count = 0;
			retCode = reader.GetArraySize(ref ability_evolve_mana_mult_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.ability_evolve_mana_mult.Capacity < ability_evolve_mana_mult_count) this.ability_evolve_mana_mult.Capacity = ability_evolve_mana_mult_count;
			for (; ability_evolve_mana_mult_count > 0; ability_evolve_mana_mult_count--)
			{
				ConfRatingUpgradeMult element = new ConfRatingUpgradeMult();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.ability_evolve_mana_mult.[]', " + retCode);
					return retCode;
				}
				this.ability_evolve_mana_mult.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_evolve_mana_mult.EndArray', " + retCode);
				return retCode;
			}
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_quality_mult.BeginArray', " + retCode);
				return retCode;
			}
			int ability_quality_mult_count = 0;
			retCode = reader.GetArraySize(ref ability_quality_mult_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.ability_quality_mult.Capacity < ability_quality_mult_count) this.ability_quality_mult.Capacity = ability_quality_mult_count;
			for (; ability_quality_mult_count > 0; ability_quality_mult_count--)
			{
				ConfRatingQualityMult element = new ConfRatingQualityMult();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.ability_quality_mult.[]', " + retCode);
					return retCode;
				}
				this.ability_quality_mult.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_quality_mult.EndArray', " + retCode);
				return retCode;
			}
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_mana_mult.BeginArray', " + retCode);
				return retCode;
			}
			int ability_mana_mult_count = 0;
			retCode = reader.GetArraySize(ref ability_mana_mult_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.ability_mana_mult.Capacity < ability_mana_mult_count) this.ability_mana_mult.Capacity = ability_mana_mult_count;
			for (; ability_mana_mult_count > 0; ability_mana_mult_count--)
			{
				ConfRatingQualityMult element = new ConfRatingQualityMult();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.ability_mana_mult.[]', " + retCode);
					return retCode;
				}
				this.ability_mana_mult.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_mana_mult.EndArray', " + retCode);
				return retCode;
			}
			// The gen lists read ConfAbilityGenMult elements. Swapping them with the quality lists
			// in either method would make each element read from the wrong nested data.
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_gen_rating_mult.BeginArray', " + retCode);
				return retCode;
			}
			int ability_gen_rating_mult_count = 0;
			retCode = reader.GetArraySize(ref ability_gen_rating_mult_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.ability_gen_rating_mult.Capacity < ability_gen_rating_mult_count) this.ability_gen_rating_mult.Capacity = ability_gen_rating_mult_count;
			for (; ability_gen_rating_mult_count > 0; ability_gen_rating_mult_count--)
			{
				ConfAbilityGenMult element = new ConfAbilityGenMult();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.ability_gen_rating_mult.[]', " + retCode);
					return retCode;
				}
				this.ability_gen_rating_mult.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_gen_rating_mult.EndArray', " + retCode);
				return retCode;
			}
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_gen_mana_mult.BeginArray', " + retCode);
				return retCode;
			}
			int ability_gen_mana_mult_count = 0;
			retCode = reader.GetArraySize(ref ability_gen_mana_mult_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.ability_gen_mana_mult.Capacity < ability_gen_mana_mult_count) this.ability_gen_mana_mult.Capacity = ability_gen_mana_mult_count;
			for (; ability_gen_mana_mult_count > 0; ability_gen_mana_mult_count--)
			{
				ConfAbilityGenMult element = new ConfAbilityGenMult();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.ability_gen_mana_mult.[]', " + retCode);
					return retCode;
				}
				this.ability_gen_mana_mult.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.ability_gen_mana_mult.EndArray', " + retCode);
				return retCode;
			}
			// The equipment lists start here, each built from ConfEquipmentUpgradeSpec elements.
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.armor_upgrades.BeginArray', " + retCode);
				return retCode;
			}
			int armor_upgrades_count = 0;
			retCode = reader.GetArraySize(ref armor_upgrades_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.armor_upgrades.Capacity < armor_upgrades_count) this.armor_upgrades.Capacity = armor_upgrades_count;
			for (; armor_upgrades_count > 0; armor_upgrades_count--)
			{
				ConfEquipmentUpgradeSpec element = new ConfEquipmentUpgradeSpec();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.armor_upgrades.[]', " + retCode);
					return retCode;
				}
				this.armor_upgrades.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.armor_upgrades.EndArray', " + retCode);
				return retCode;
			}
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.accessory_upgrades.BeginArray', " + retCode);
				return retCode;
			}
			int accessory_upgrades_count = 0;
			retCode = reader.GetArraySize(ref accessory_upgrades_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.accessory_upgrades.Capacity < accessory_upgrades_count) this.accessory_upgrades.Capacity = accessory_upgrades_count;
			for (; accessory_upgrades_count > 0; accessory_upgrades_count--)
			{
				ConfEquipmentUpgradeSpec element = new ConfEquipmentUpgradeSpec();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.accessory_upgrades.[]', " + retCode);
					return retCode;
				}
				this.accessory_upgrades.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.accessory_upgrades.EndArray', " + retCode);
				return retCode;
			}
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.focus_upgrades.BeginArray', " + retCode);
				return retCode;
			}
			int focus_upgrades_count = 0;
			retCode = reader.GetArraySize(ref focus_upgrades_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.focus_upgrades.Capacity < focus_upgrades_count) this.focus_upgrades.Capacity = focus_upgrades_count;
			for (; focus_upgrades_count > 0; focus_upgrades_count--)
			{
				ConfEquipmentUpgradeSpec element = new ConfEquipmentUpgradeSpec();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.focus_upgrades.[]', " + retCode);
					return retCode;
				}
				this.focus_upgrades.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.focus_upgrades.EndArray', " + retCode);
				return retCode;
			}
			// First float list. Values are read with ReadFloat instead of an element read method.
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.focus_upgrades_ratio.BeginArray', " + retCode);
				return retCode;
			}
			int focus_upgrades_ratio_count = 0;
			retCode = reader.GetArraySize(ref focus_upgrades_ratio_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.focus_upgrades_ratio.Capacity < focus_upgrades_ratio_count) this.focus_upgrades_ratio.Capacity = focus_upgrades_ratio_count;
			for (; focus_upgrades_ratio_count > 0; focus_upgrades_ratio_count--) 
			{
				// Both locals start at 0.0f, and raw is filled by reference. On a read failure the
				// method returns before anything is added.
				float value = 0.0f;
				float raw = 0.0f;
				if ((retCode = reader.ReadFloat(ref raw)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.focus_upgrades_ratio.[]', " + retCode);
					return retCode;
				}
			// The raw float is stored with no conversion or range check, so any value the stream
			// holds, including negative ones, ends up in the list.
			value = raw;
				this.focus_upgrades_ratio.Add(value);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.focus_upgrades_ratio.EndArray', " + retCode);
				return retCode;
			}
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.weapon_upgrades.BeginArray', " + retCode);
				return retCode;
			}
			int weapon_upgrades_count = 0;
			retCode = reader.GetArraySize(ref weapon_upgrades_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.weapon_upgrades.Capacity < weapon_upgrades_count) this.weapon_upgrades.Capacity = weapon_upgrades_count;
			// Weapon specs are read as ConfWeaponUpgradeSpec, matching their element type in
			// copyFrom and writeFields.
			for (; weapon_upgrades_count > 0; weapon_upgrades_count--)
			{
				ConfWeaponUpgradeSpec element = new ConfWeaponUpgradeSpec();
				if ((retCode = element.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.weapon_upgrades.[]', " + retCode);
					return retCode;
				}
				this.weapon_upgrades.Add(element);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.weapon_upgrades.EndArray', " + retCode);
				return retCode;
			}
			if ((retCode = reader.BeginArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.weapon_upgrades_ratio.BeginArray', " + retCode);
				return retCode;
			}
			int weapon_upgrades_ratio_count = 0;
			retCode = reader.GetArraySize(ref weapon_upgrades_ratio_count); if (retCode != MetaIoError.OK) {
				return retCode;
			}
			if (this.weapon_upgrades_ratio.Capacity < weapon_upgrades_ratio_count) this.weapon_upgrades_ratio.Capacity = weapon_upgrades_ratio_count;
			// The final float list uses the same ReadFloat pattern. After its EndArray the whole
			// record has been read.
			for (; weapon_upgrades_ratio_count > 0; weapon_upgrades_ratio_count--) 
			{
				float value = 0.0f;
				float raw = 0.0f;
				if ((retCode = reader.ReadFloat(ref raw)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfUpgrades.weapon_upgrades_ratio.[]', " + retCode);
					return retCode;
				}
			value = raw;
				this.weapon_upgrades_ratio.Add(value);
			}
			if ((retCode = reader.EndArray()) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfUpgrades.weapon_upgrades_ratio.EndArray', " + retCode);
				return retCode;
			}
			// Only reached when every read succeeded, so this returns OK.
			return retCode;
		}
		/// <summary>
		/// The outer array length that write declares. It has to cover the base fields plus the
		/// fifteen arrays written here, so adding or removing a list means changing this number
		/// too.
		/// </summary>
		public override int getFieldsCount() { return 17; }
	}
}
