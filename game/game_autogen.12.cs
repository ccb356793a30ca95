/*
 * Configuration records for several script kinds, each extending ScriptBase and implementing
 * IMetaStruct the same way: chain lightning, serial chain lightning, and equipment slot set, hide
 * and reset. write opens an array sized by getFieldsCount, lets writeFields emit the base fields
 * and then this class's fields in a fixed order, and closes the array; read mirrors this through
 * readFields. Every write and read step stops at the first result other than NO_ERROR and returns
 * it, and readers log most failures with the field name. copyFrom and readFields both call reset
 * first, so a record keeps nothing from its earlier contents, and clone builds a fresh instance
 * and copies into it.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
	/// <summary>
	/// Settings for one chain lightning script: a prefab, a hit type, source and target selectors,
	/// a ttl, a chain radius, two damage ranges and a nested script setting, nine fields in all.
	/// </summary>
	public class Script_ChainLightning : ScriptBase, IMetaStruct
	{
		public EnumHit      hit_type;
		public string       prefab      = string.Empty;
		public ConfTarget   from        = new ConfTarget();
		public ConfTarget   target      = new ConfTarget();
		/// <summary>
		/// ObscuredFloat comes from the anti-cheat library and converts to and from float
		/// implicitly, which is how writeFields and readFields move it through the float-based
		/// writer and reader.
		/// </summary>
		public ObscuredFloat       ttl                     = 0;
		public ObscuredFloat       chain_radius            = 0;
		public ConfRange    damage_primary	= new ConfRange();
		public ConfRange    damage_secondary	= new ConfRange();
		public ConfScript   inject_script	= new ConfScript();

	
		/// <summary>
		/// The constructor does not call reset, so hit_type and target.type hold their field
		/// initial values until reset, copyFrom or readFields runs.
		/// </summary>
		public Script_ChainLightning()
		{
		}

		/// <summary>
		/// Type identifier; CLASS_ID returns the same number, and the two must stay equal.
		/// </summary>
		public static uint STATIC_CLASS_ID = 0x082B9307;
		public uint CLASS_ID() { return 0x082B9307; }
		public string CLASS_NAME() { return "Script_ChainLightning"; }

		/// <summary>
		/// The cast throws InvalidCastException when other is another IMetaStruct type; a null
		/// other passes the cast, but copyFrom cannot complete with it.
		/// </summary>
		public override void copy(IMetaStruct other) {	copyFrom((Script_ChainLightning)other); }
		public override IMetaStruct clone() { Script_ChainLightning t = new Script_ChainLightning(); t.copy(this); return t; }

		/// <summary>
		/// Frames the record as one array whose declared length is getFieldsCount(); on the first
		/// failing step the error is returned and EndArray is not reached.
		/// </summary>
		public override MetaIoError write(IDataWriter writer) { MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.NO_ERROR) return err; err = writeFields(writer); if (err != MetaIoError.NO_ERROR) return err; return writer.EndArray(); }	
		/// <summary>
		/// A FINALIZED result from BeginArray is returned as DATA_ERROR, while any other error from
		/// the three steps passes through unchanged.
		/// </summary>
		public override MetaIoError read(IDataReader reader) { MetaIoError err = MetaIoError.NO_ERROR; err = reader.BeginArray(); if (err != MetaIoError.NO_ERROR) return err == MetaIoError.FINALIZED ? MetaIoError.DATA_ERROR : err; err = readFields(reader); if (err != MetaIoError.NO_ERROR) return err; err = reader.EndArray(); if (err != MetaIoError.NO_ERROR) return err; return err; }

		/// <summary>
		/// Restores defaults in place: the nested config objects are reset rather than replaced, so
		/// this instance keeps the same objects.
		/// </summary>
		public void	reset()
		{
			base.reset();
			prefab      = string.Empty;
			hit_type    = EnumHit.RANGED;
			from.reset();
			target.reset();
			// target.type is set after target.reset(), so TARGET wins over whatever
			// ConfTarget.reset leaves there.
			target.type	= EnumTargetType.TARGET;
			ttl                             = 0;
			chain_radius                    = 0;
			damage_primary.reset();
			damage_secondary.reset();
			inject_script.reset();
		}

		/// <summary>
		/// reset runs before base.copyFrom, so base and own fields start from defaults; nested
		/// objects are filled through their own copyFrom, so this record keeps its own instances
		/// rather than sharing other's.
		/// </summary>
		public void	copyFrom(Script_ChainLightning other)
		{
			reset();
			base.copyFrom(other);

			prefab      = other.prefab;
			hit_type	= other.hit_type;
			from.copyFrom(other.from);
			target.copyFrom(other.target);
   			ttl                             = other.ttl;
   			chain_radius                    = other.chain_radius;
    		damage_primary.copyFrom(other.damage_primary);
    		damage_secondary.copyFrom(other.damage_secondary);
			inject_script.copyFrom(other.inject_script);
		}

		/// <summary>
		/// Base fields go first, then this class's nine fields in the order readFields expects;
		/// adding, removing or reordering a field means changing writeFields, readFields and
		/// getFieldsCount together.
		/// </summary>
		public override MetaIoError	writeFields(IDataWriter writer)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			if((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
				return err;

			if((err = writer.WriteString(prefab))		!= MetaIoError.NO_ERROR)
				return err;
			// The enum goes out as its int value; readFields casts it back.
			if((err = writer.WriteI32((int)hit_type))   != MetaIoError.NO_ERROR)
				return err;
			if((err =from.write(writer))	!= MetaIoError.NO_ERROR)
				return err;
			if((err =target.write(writer))	!= MetaIoError.NO_ERROR)
				return err;
			// ttl is converted implicitly from ObscuredFloat to float for the writer.
			if((err = writer.WriteFloat(ttl))		!= MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteFloat(chain_radius))		!= MetaIoError.NO_ERROR)
				return err;
			if((err =damage_primary.write(writer))	!= MetaIoError.NO_ERROR)
				return err;
			if((err =damage_secondary.write(writer))	!= MetaIoError.NO_ERROR)
				return err;
			if((err = inject_script.write(writer))	!= MetaIoError.NO_ERROR)
				 return err;

			return err;
		}
		public override MetaIoError	readFields(IDataReader reader)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			// reset clears a reused instance first; if a later field fails, fields already read
			// keep their new values and the rest stay at their defaults.
			reset();
			if((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
				return err;
			if((err = reader.ReadString(ref prefab))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_ChainLightning.prefab', " + err); return err; }
			// ReadI32 fills a plain int, which is then cast; C# keeps an int with no named EnumHit
			// member as is, so such values are not rejected here.
			int hit_type_i32 = 0;
			if((err = reader.ReadI32(ref hit_type_i32))     != MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_ChainLightning.hit_type', " + err); return err; }
			hit_type = (EnumHit)hit_type_i32;
			if((err =from.read(reader))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_ChainLightning.from', " + err); return err; }
			if((err =target.read(reader))	!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_ChainLightning.target', " + err); return err; }
			// An ObscuredFloat field cannot be passed as ref float, so the value is read into a
			// local and assigned to ttl only after the read succeeds.
			float ttl_autogen_temp_1 = 0;
			if((err = reader.ReadFloat(ref ttl_autogen_temp_1))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_ChainLightning.ttl', " + err); return err; }
			ttl = ttl_autogen_temp_1;
			float chain_radius_autogen_temp_2 = 0;
			if((err = reader.ReadFloat(ref chain_radius_autogen_temp_2))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_ChainLightning.chain_radius', " + err); return err; }
			chain_radius = chain_radius_autogen_temp_2;
			if((err =damage_primary.read(reader))	!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_ChainLightning.damage_primary', " + err); return err; }
			if((err =damage_secondary.read(reader))	!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_ChainLightning.damage_secondary', " + err); return err; }
			if((err = inject_script.read(reader))	!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_ChainLightning.inject_script', " + err); return err; }

			return err;
		}
		/// <summary>
		/// Number of fields this class writes after the base fields; write hands it to BeginArray
		/// as the array length.
		/// </summary>
		public override int	getFieldsCount() { return 9; }
	}
}

namespace game
{
	/// <summary>
	/// Settings for a serial chain lightning; compared with Script_ChainLightning it has
	/// chain_delay instead of ttl, fixed damage ranges, two damage values, a chain_elements_count
	/// and a dist_tiling_multiplier, thirteen fields in all.
	/// </summary>
	public class Script_SerialChainLightning : ScriptBase, IMetaStruct
	{
		public EnumHit      hit_type;
		public string       prefab      = string.Empty;
		public ConfTarget   from        = new ConfTarget();
		public ConfTarget   target      = new ConfTarget();
		public ObscuredFloat       chain_delay                 = 0;
		public ObscuredFloat       chain_radius                = 0;
		/// <summary>
		/// Written and read with WriteFloat and ReadFloat, like the other float settings.
		/// </summary>
		public ObscuredFloat       chain_elements_count        = 0;
		public ConfRange fixed_damage           = new ConfRange();
		public ConfRange fixed_damage_secondary = new ConfRange();
		/// <summary>
		/// primary_damage and secondary_damage start at 1 here and in reset, while the other float
		/// settings start at 0.
		/// </summary>
		public ObscuredFloat       primary_damage    = 1;
		public ObscuredFloat       secondary_damage  = 1;
		public ConfScript   inject_script	= new ConfScript();
		public ObscuredFloat       dist_tiling_multiplier      = 0;

	
		public Script_SerialChainLightning()
		{
		}

		public static uint STATIC_CLASS_ID = 0x0CBE3D63;
		public uint CLASS_ID() { return 0x0CBE3D63; }
		public string CLASS_NAME() { return "Script_SerialChainLightning"; }

		public override void copy(IMetaStruct other) {	copyFrom((Script_SerialChainLightning)other); }
		public override IMetaStruct clone() { Script_SerialChainLightning t = new Script_SerialChainLightning(); t.copy(this); return t; }

		public override MetaIoError write(IDataWriter writer) { MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.NO_ERROR) return err; err = writeFields(writer); if (err != MetaIoError.NO_ERROR) return err; return writer.EndArray(); }	
		public override MetaIoError read(IDataReader reader) { MetaIoError err = MetaIoError.NO_ERROR; err = reader.BeginArray(); if (err != MetaIoError.NO_ERROR) return err == MetaIoError.FINALIZED ? MetaIoError.DATA_ERROR : err; err = readFields(reader); if (err != MetaIoError.NO_ERROR) return err; err = reader.EndArray(); if (err != MetaIoError.NO_ERROR) return err; return err; }

		public void	reset()
		{
			base.reset();
			prefab      = string.Empty;
			hit_type    = EnumHit.RANGED;
			from.reset();
			// As in Script_ChainLightning, the target selector is forced to TARGET after its
			// reset.
			target.reset();		target.type	= EnumTargetType.TARGET;
 		chain_delay                             = 0;
   		chain_radius                            = 0;
    		chain_elements_count                    = 0;
    		// Both ranges are reset and then have min and max set to 0, so these defaults do not
    		// depend on what ConfRange.reset chooses.
    		fixed_damage.reset();		fixed_damage.min                        = 0;		fixed_damage.max                        = 0;
    		fixed_damage_secondary.reset();		fixed_damage_secondary.min              = 0;		fixed_damage_secondary.max              = 0;
    		primary_damage                          = 1;
    		secondary_damage                        = 1;
			inject_script.reset();
   			dist_tiling_multiplier                  = 0;
		}

		/// <summary>
		/// Same order as the other copyFrom: reset, base.copyFrom, then each field, with nested
		/// objects copied through their own copyFrom.
		/// </summary>
		public void	copyFrom(Script_SerialChainLightning other)
		{
			reset();
			base.copyFrom(other);

			prefab          = other.prefab;
			hit_type	    = other.hit_type;
			from.copyFrom(other.from);
			target.copyFrom(other.target);
   			chain_delay                     = other.chain_delay;
   			chain_radius                    = other.chain_radius;
   			chain_elements_count            = other.chain_elements_count;
    		fixed_damage.copyFrom(other.fixed_damage);
    		fixed_damage_secondary.copyFrom(other.fixed_damage_secondary);
    		primary_damage                  = other.primary_damage;
    		secondary_damage                = other.secondary_damage;
			inject_script.copyFrom(other.inject_script);
   			dist_tiling_multiplier          = other.dist_tiling_multiplier;
		}

		/// <summary>
		/// Thirteen fields follow the base fields; readFields must read them in this same order,
		/// with dist_tiling_multiplier last after inject_script.
		/// </summary>
		public override MetaIoError	writeFields(IDataWriter writer)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			if((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
				return err;

			if((err = writer.WriteString(prefab))		!= MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteI32((int)hit_type))   != MetaIoError.NO_ERROR)
				return err;
			if((err =from.write(writer))	!= MetaIoError.NO_ERROR)
				return err;
			if((err =target.write(writer))	!= MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteFloat(chain_delay))		!= MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteFloat(chain_radius))		!= MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteFloat(chain_elements_count))		!= MetaIoError.NO_ERROR)
				return err;
			if((err =fixed_damage.write(writer)) != MetaIoError.NO_ERROR)
				return err;
			if((err =fixed_damage_secondary.write(writer))	!= MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteFloat(primary_damage))		!= MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteFloat(secondary_damage))		!= MetaIoError.NO_ERROR)
				return err;
			if((err = inject_script.write(writer))	!= MetaIoError.NO_ERROR)
				 return err;
			if((err = writer.WriteFloat(dist_tiling_multiplier))		!= MetaIoError.NO_ERROR)
				return err;

			return err;
		}
		public override MetaIoError	readFields(IDataReader reader)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			// reset first, so an instance read from a stream that fails midway holds the values
			// read so far and defaults for the rest.
			reset();
			if((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
				return err;
			if((err = reader.ReadString(ref prefab))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.prefab', " + err); return err; }
			int hit_type_i32 = 0;
			if((err = reader.ReadI32(ref hit_type_i32))     != MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.hit_type', " + err); return err; }
			hit_type = (EnumHit)hit_type_i32;
			if((err =from.read(reader))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.from', " + err); return err; }
			if((err =target.read(reader))	!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.target', " + err); return err; }
			// Each float field goes through a local float because ReadFloat needs a ref float; the
			// field is assigned only after a successful read.
			float chain_delay_autogen_temp_1 = 0;
			if((err = reader.ReadFloat(ref chain_delay_autogen_temp_1))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.chain_delay', " + err); return err; }
			chain_delay = chain_delay_autogen_temp_1;
			float chain_radius_autogen_temp_2 = 0;
			if((err = reader.ReadFloat(ref chain_radius_autogen_temp_2))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.chain_radius', " + err); return err; }
			chain_radius = chain_radius_autogen_temp_2;
			float chain_elements_count_autogen_temp_3 = 0;
			if((err = reader.ReadFloat(ref chain_elements_count_autogen_temp_3))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.chain_elements_count', " + err); return err; }
			chain_elements_count = chain_elements_count_autogen_temp_3;
			if((err =fixed_damage.read(reader))	!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.fixed_damage', " + err); return err; }
			if((err =fixed_damage_secondary.read(reader))	!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.fixed_damage_secondary', " + err); return err; }
			// If this read fails, primary_damage keeps the default of 1 set by reset, since the
			// field is assigned only afterwards.
			float primary_damage_autogen_temp_4 = 0;
			if((err = reader.ReadFloat(ref primary_damage_autogen_temp_4))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.primary_damage', " + err); return err; }
			primary_damage = primary_damage_autogen_temp_4;
			float secondary_damage_autogen_temp_5 = 0;
			if((err = reader.ReadFloat(ref secondary_damage_autogen_temp_5))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.secondary_damage', " + err); return err; }
			secondary_damage = secondary_damage_autogen_temp_5;
			if((err = inject_script.read(reader))	!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.inject_script', " + err); return err; }
			float dist_tiling_multiplier_autogen_temp_6 = 0;
			if((err = reader.ReadFloat(ref dist_tiling_multiplier_autogen_temp_6))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_SerialChainLightning.dist_tiling_multiplier', " + err); return err; }
			dist_tiling_multiplier = dist_tiling_multiplier_autogen_temp_6;

			return err;
		}
		/// <summary>
		/// Must match the thirteen fields writeFields emits after the base fields.
		/// </summary>
		public override int	getFieldsCount() { return 13; }
	}
}

namespace game
{
	/// <summary>
	/// Names an equipment slot, a prefab and a second slot in look_at_slot; reset sets both slots
	/// to none and prefab to empty.
	/// </summary>
	public class Script_EquipmentSlotSet : ScriptBase, IMetaStruct
	{
		public EnumEquipmentSlot    slot;
		public string               prefab = string.Empty;
		public EnumEquipmentSlot    look_at_slot;

	
		public Script_EquipmentSlotSet()
		{
		}

		public static uint STATIC_CLASS_ID = 0x0D07F3D3;
		public uint CLASS_ID() { return 0x0D07F3D3; }
		public string CLASS_NAME() { return "Script_EquipmentSlotSet"; }

		public override void copy(IMetaStruct other) {	copyFrom((Script_EquipmentSlotSet)other); }
		public override IMetaStruct clone() { Script_EquipmentSlotSet t = new Script_EquipmentSlotSet(); t.copy(this); return t; }

		public override MetaIoError write(IDataWriter writer) { MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.NO_ERROR) return err; err = writeFields(writer); if (err != MetaIoError.NO_ERROR) return err; return writer.EndArray(); }	
		public override MetaIoError read(IDataReader reader) { MetaIoError err = MetaIoError.NO_ERROR; err = reader.BeginArray(); if (err != MetaIoError.NO_ERROR) return err == MetaIoError.FINALIZED ? MetaIoError.DATA_ERROR : err; err = readFields(reader); if (err != MetaIoError.NO_ERROR) return err; err = reader.EndArray(); if (err != MetaIoError.NO_ERROR) return err; return err; }

		public void	reset()
		{
			base.reset();
			slot        = EnumEquipmentSlot.none;
			prefab      = string.Empty;
			look_at_slot = EnumEquipmentSlot.none;
		}

		public void	copyFrom(Script_EquipmentSlotSet other)
		{
			reset();
			base.copyFrom(other);

			slot        = other.slot;
			prefab      = other.prefab;
			look_at_slot= other.look_at_slot;
		}

		public override MetaIoError	writeFields(IDataWriter writer)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			if((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
				return err;

			// Field order is slot, prefab, look_at_slot, each enum as its int value; readFields
			// reads them back in this order.
			if((err = writer.WriteI32((int)slot))       != MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteString(prefab))		!= MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteI32((int)look_at_slot))  != MetaIoError.NO_ERROR)
				return err;

			return err;
		}
		public override MetaIoError	readFields(IDataReader reader)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
				return err;
			int slot_i32 = 0;
			if((err = reader.ReadI32(ref slot_i32))         != MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_EquipmentSlotSet.slot', " + err); return err; }
			// The int is cast without a range check, so a value with no named EnumEquipmentSlot
			// member is stored as is.
			slot = (EnumEquipmentSlot)slot_i32;
    		if((err = reader.ReadString(ref prefab))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_EquipmentSlotSet.prefab', " + err); return err; }
			int look_at_slot_i32 = 0;
			if((err = reader.ReadI32(ref look_at_slot_i32))     != MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_EquipmentSlotSet.look_at_slot', " + err); return err; }
			look_at_slot= (EnumEquipmentSlot)look_at_slot_i32;

			return err;
		}
		/// <summary>
		/// Three fields after the base fields, matching writeFields.
		/// </summary>
		public override int	getFieldsCount() { return 3; }
	}
}

namespace game
{
	/// <summary>
	/// Pairs an equipment slot with time_sec, an ObscuredFloat written and read through float like
	/// the other scripts' float settings.
	/// </summary>
	public class Script_EquipmentSlotHide : ScriptBase, IMetaStruct
	{
		public EnumEquipmentSlot    slot;
		public ObscuredFloat               time_sec    = 0;

	
		public Script_EquipmentSlotHide()
		{
		}

		public static uint STATIC_CLASS_ID = 0x041DC56C;
		public uint CLASS_ID() { return 0x041DC56C; }
		public string CLASS_NAME() { return "Script_EquipmentSlotHide"; }

		public override void copy(IMetaStruct other) {	copyFrom((Script_EquipmentSlotHide)other); }
		public override IMetaStruct clone() { Script_EquipmentSlotHide t = new Script_EquipmentSlotHide(); t.copy(this); return t; }

		public override MetaIoError write(IDataWriter writer) { MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.NO_ERROR) return err; err = writeFields(writer); if (err != MetaIoError.NO_ERROR) return err; return writer.EndArray(); }	
		public override MetaIoError read(IDataReader reader) { MetaIoError err = MetaIoError.NO_ERROR; err = reader.BeginArray(); if (err != MetaIoError.NO_ERROR) return err == MetaIoError.FINALIZED ? MetaIoError.DATA_ERROR : err; err = readFields(reader); if (err != MetaIoError.NO_ERROR) return err; err = reader.EndArray(); if (err != MetaIoError.NO_ERROR) return err; return err; }

		public void	reset()
		{
			base.reset();
			slot        = EnumEquipmentSlot.none;
			time_sec    = 0;
		}

		public void	copyFrom(Script_EquipmentSlotHide other)
		{
			reset();
			base.copyFrom(other);

			slot        = other.slot;
			time_sec    = other.time_sec;
		}

		public override MetaIoError	writeFields(IDataWriter writer)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			if((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
				return err;

			// slot goes out as an int and time_sec as a float, the order readFields expects.
			if((err = writer.WriteI32((int)slot))       != MetaIoError.NO_ERROR)
				return err;
			if((err = writer.WriteFloat(time_sec))		!= MetaIoError.NO_ERROR)
				return err;

			return err;
		}
		public override MetaIoError	readFields(IDataReader reader)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
				return err;
			int slot_i32 = 0;
			if((err = reader.ReadI32(ref slot_i32))         != MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_EquipmentSlotHide.slot', " + err); return err; }
			slot = (EnumEquipmentSlot)slot_i32;
			// time_sec is assigned from the local only once ReadFloat has succeeded; on failure it
			// stays 0 from reset.
			float time_sec_autogen_temp_1 = 0;
			if((err = reader.ReadFloat(ref time_sec_autogen_temp_1))		!= MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_EquipmentSlotHide.time_sec', " + err); return err; }
			time_sec = time_sec_autogen_temp_1;

			return err;
		}
		/// <summary>
		/// Two fields after the base fields.
		/// </summary>
		public override int	getFieldsCount() { return 2; }
	}
}

namespace game
{
	/// <summary>
	/// Carries a list of equipment slots, serialized as a nested array inside the record's own
	/// array.
	/// </summary>
	public class Script_EquipmentSlotsReset : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// The list is public and can be set to null; reset, copyFrom and writeFields each handle a
		/// null list.
		/// </summary>
		public List<EnumEquipmentSlot>    slots = new List<EnumEquipmentSlot>();

	
		public Script_EquipmentSlotsReset()
		{
		}

		public static uint STATIC_CLASS_ID = 0x0426D8EF;
		public uint CLASS_ID() { return 0x0426D8EF; }
		public string CLASS_NAME() { return "Script_EquipmentSlotsReset"; }

		public override void copy(IMetaStruct other) {	copyFrom((Script_EquipmentSlotsReset)other); }
		public override IMetaStruct clone() { Script_EquipmentSlotsReset t = new Script_EquipmentSlotsReset(); t.copy(this); return t; }

		public override MetaIoError write(IDataWriter writer) { MetaIoError err = writer.BeginArray(getFieldsCount()); if (err != MetaIoError.NO_ERROR) return err; err = writeFields(writer); if (err != MetaIoError.NO_ERROR) return err; return writer.EndArray(); }	
		public override MetaIoError read(IDataReader reader) { MetaIoError err = MetaIoError.NO_ERROR; err = reader.BeginArray(); if (err != MetaIoError.NO_ERROR) return err == MetaIoError.FINALIZED ? MetaIoError.DATA_ERROR : err; err = readFields(reader); if (err != MetaIoError.NO_ERROR) return err; err = reader.EndArray(); if (err != MetaIoError.NO_ERROR) return err; return err; }

		public void	reset()
		{
			base.reset();
			// Recreates the list when null and otherwise clears it in place, so after reset slots
			// is never null.
			if(slots == null) { slots = new List<EnumEquipmentSlot>(); } slots.Clear();
		}

		public void	copyFrom(Script_EquipmentSlotsReset other)
		{
			reset();
			base.copyFrom(other);

			// Appends onto the list reset just emptied; a null other.slots leaves it empty, and
			// since elements are enum values the two lists share no mutable state.
			for(int i = 0; other.slots != null && i < other.slots.Count; ++i) { slots.Add(other.slots[i]);}
		}

		public override MetaIoError	writeFields(IDataWriter writer)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			if((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
				return err;

			// A null list is written as an empty array, so a later read gives back an empty list
			// rather than null.
			if((err = writer.BeginArray(slots != null ? slots.Count : 0)) != MetaIoError.NO_ERROR)
				return err;
			for(int i = 0; slots != null && i < slots.Count; ++i)
			{
				// Each slot goes out as its int value, in list order.
				if((err = writer.WriteI32((int)slots[i]))       != MetaIoError.NO_ERROR)
					return err;
			}
			if((err = writer.EndArray()) != MetaIoError.NO_ERROR)
				return err;

			return err;
		}
		public override MetaIoError	readFields(IDataReader reader)
		{
			MetaIoError	err = MetaIoError.NO_ERROR;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
				return err;
			// reset above has made slots non-null, so Capacity and Add below can be used without a
			// null check.
			if((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_EquipmentSlotsReset.slots.BeginArray', " + err); return err; }
			int slots_autogen_temp_1 = 0;
			// A failed size query returns without a log line, unlike the other failures in this
			// method.
			if((err = reader.GetArraySize(ref slots_autogen_temp_1)) != MetaIoError.NO_ERROR)
				return err ;
			// Grows capacity once to the announced count; a zero or negative count leaves it
			// unchanged and the loop runs no times. With a count of 3, capacity becomes at least 3
			// and three ints are read and appended in stream order.
			if(slots.Capacity < slots_autogen_temp_1) { slots.Capacity = slots_autogen_temp_1; }
			for(; slots_autogen_temp_1 > 0; --slots_autogen_temp_1)
			{
				EnumEquipmentSlot slots_autogen_temp_2 = EnumEquipmentSlot.none;
				int slot_i32 = 0;
				if((err = reader.ReadI32(ref slot_i32))         != MetaIoError.NO_ERROR)
				{ MetaHelper.LogError("Failed read 'Script_EquipmentSlotsReset.slots.[]', " + err); return err; }
				// The int is cast without a range check, as for the single-slot scripts.
				slots_autogen_temp_2 = (EnumEquipmentSlot)slot_i32;
				slots.Add(slots_autogen_temp_2);
			}
			// EndArray is reached only after every announced element has been read.
			if((err = reader.EndArray()) != MetaIoError.NO_ERROR)
			{ MetaHelper.LogError("Failed read 'Script_EquipmentSlotsReset.slots.EndArray', " + err); return err; }

			return err;
		}
		/// <summary>
		/// The whole slots array counts as one field, whatever its length.
		/// </summary>
		public override int	getFieldsCount() { return 1; }
	}
}
