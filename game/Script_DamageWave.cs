/*
 * Holds a damage-wave script step's settings on top of ScriptBase and moves them between instances
 * and a data stream: matcher, damage range and multiplier, origin and target positions, sector and
 * radius geometry, ray settings, effects, prefabs and a follow-up hit script. write wraps the base
 * fields and the 24 own fields in one array. read opens that array and hands off to readFields,
 * which resets to defaults and reads the same fields in the same order. Nested Conf values
 * serialize themselves through their own write and read. Scalars, enums and strings go through the
 * writer and reader directly.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game {
	public class Script_DamageWave : ScriptBase, IMetaStruct {
		/// <summary>
		/// hit_type, rays, silent, knock_down and crit_chance are declared first but sit at
		/// scattered positions on the wire. The order in writeFields and readFields defines the
		/// format, not the declaration order.
		/// </summary>
		public EnumHit hit_type;
		public uint rays;
		public byte silent;
		public uint knock_down;
		public EnumCritChance crit_chance;
		public ConfMatcher matcher = default(ConfMatcher);
		public ConfRange damage = default(ConfRange);
		/// <summary>
		/// The non-zero defaults (multiply_damage 1, front_width 2, rays_manual 1, rays_ttl -1,
		/// make_attack 1) are repeated in reset, so a changed default has to be updated in both
		/// places.
		/// </summary>
		public ObscuredFloat multiply_damage = (float) 1f;
		public ConfPosition origin = default(ConfPosition);
		public ConfPosition target = default(ConfPosition);
		public ObscuredFloat sector = (float) 0f;
		public ObscuredFloat min_radius = (float) 0f;
		public ObscuredFloat min_sector = (float) 0f;
		public ObscuredFloat move_speed = (float) 0f;
		public ObscuredFloat stay_time = (float) 0f;
		public ObscuredFloat front_width = (float) 2f;
		public byte rays_manual = (byte) 1;
		public ObscuredFloat rays_ttl = (float) -1;
		public ObscuredFloat rays_sector_offset = (float) 0f;
		public ConfAttackSoundFX sfx = default(ConfAttackSoundFX);
		public string prefab_ray = string.Empty;
		public string prefab_hit = string.Empty;
		public ConfScript hit_script = default(ConfScript);
		public byte make_attack = (byte) 1;
		/// <summary>
		/// CLASS_ID returns its own literal instead of reading this field, so changing one does not
		/// change the other.
		/// </summary>
		public static uint STATIC_CLASS_ID = 259211534;
		public uint CLASS_ID() {
			return 259211534;
		}
		public string CLASS_NAME() {
			return "Script_DamageWave";
		}
		public void reset() {
			// Sets every own field back to the values the initializers give; readFields and
			// copyFrom both rely on this to start from a known state.
			base.reset();
			this.matcher.reset();; 
			this.hit_type = EnumHit.RANGED;
			this.damage.reset();
			// After damage.reset, min and max are forced to 0 here, whatever ConfRange.reset
			// leaves in them.
			this.damage.min = 0;
			this.damage.max = 0;
			this.multiply_damage = (float) 1f;
			this.origin.reset();
			this.target.reset();
			this.sector = (float) 0f;
			this.min_radius = (float) 0f;
			this.min_sector = (float) 0f;
			this.move_speed = (float) 0f;
			this.stay_time = (float) 0f;
			this.rays = 0;
			this.front_width = (float) 2f;
			this.rays_manual = (byte) 1;
			this.rays_ttl = (float) -1;
			this.rays_sector_offset = (float) 0f;
			this.silent = (byte) 0;
			this.knock_down = 0;
			this.sfx.reset();
			this.prefab_ray = string.Empty;
			this.prefab_hit = string.Empty;
			this.hit_script.reset();
			this.make_attack = (byte) 1;
			this.crit_chance = EnumCritChance.RANDOM;
		}
		public override void copy(IMetaStruct other) {
			// The explicit cast throws InvalidCastException if other is an IMetaStruct of another
			// type.
			this.copyFrom((Script_DamageWave) other);
		}
		public void copyFrom(Script_DamageWave other) {
			// Runs reset first, then base.copyFrom, then every own field. Nested Conf values are
			// copied through their own copyFrom rather than assigned.
			this.reset();
			base.copyFrom(other);
			this.matcher.copyFrom(other.matcher);
			this.hit_type = other.hit_type;
			this.damage.copyFrom(other.damage);
			this.multiply_damage = other.multiply_damage;
			this.origin.copyFrom(other.origin);
			this.target.copyFrom(other.target);
			this.sector = other.sector;
			this.min_radius = other.min_radius;
			this.min_sector = other.min_sector;
			this.move_speed = other.move_speed;
			this.stay_time = other.stay_time;
			this.rays = other.rays;
			this.front_width = other.front_width;
			this.rays_manual = other.rays_manual;
			this.rays_ttl = other.rays_ttl;
			this.rays_sector_offset = other.rays_sector_offset;
			this.silent = other.silent;
			this.knock_down = other.knock_down;
			this.sfx.copyFrom(other.sfx);
			this.prefab_ray = other.prefab_ray;
			this.prefab_hit = other.prefab_hit;
			this.hit_script.copyFrom(other.hit_script);
			this.make_attack = other.make_attack;
			this.crit_chance = other.crit_chance;
		}
		public override IMetaStruct clone() {
			// The fresh instance is filled through copy, so the clone takes the same reset and
			// field-by-field path as copyFrom.
			var clone = new Script_DamageWave();
			clone.copy(this);
			return clone;
		}
		public override MetaIoError write(IDataWriter writer) {
			// The array header count comes from getFieldsCount; the base fields and then the own
			// fields are written inside this one array.
			MetaIoError err = writer.BeginArray(this.getFieldsCount());
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = this.writeFields(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.NO_ERROR;
			// Base fields go first, and readFields reads them first too. Writing stops at the
			// first error, and no later fields are written.
			err = base.writeFields(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = this.matcher.write(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			// Enums travel as 32-bit signed integers, so the stream stores an enum's numeric
			// value, not its name.
			err = writer.WriteI32((int) this.hit_type);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = this.damage.write(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			// Each ObscuredFloat is cast to a plain float first, so the writer receives the float
			// value itself.
			err = writer.WriteFloat((float) this.multiply_damage);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = this.origin.write(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = this.target.write(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.sector);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.min_radius);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.min_sector);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.move_speed);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.stay_time);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteU32(this.rays);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.front_width);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			// Byte fields use WriteU8 and uint fields use WriteU32, so each keeps its own width in
			// the stream.
			err = writer.WriteU8(this.rays_manual);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.rays_ttl);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteFloat((float) this.rays_sector_offset);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteU8(this.silent);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteU32(this.knock_down);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = this.sfx.write(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			// The prefab strings are written as they stand; the initializers and reset both start
			// them as string.Empty.
			err = writer.WriteString(this.prefab_ray);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteString(this.prefab_hit);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = this.hit_script.write(writer);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = writer.WriteU8(this.make_attack);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			// crit_chance is the last field written, and readFields reads it last as well before
			// returning.
			err = writer.WriteI32((int) this.crit_chance);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.NO_ERROR;
			// An END_OF_ARRAY at BeginArray is reported to the caller as TOO_FEW_FIELDS. Other
			// errors, including those from readFields and EndArray, are returned as they are.
			err = reader.BeginArray();
			if(err != MetaIoError.NO_ERROR) {
				return err != MetaIoError.END_OF_ARRAY ? err : MetaIoError.TOO_FEW_FIELDS;
			}
			err = this.readFields(reader);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = reader.EndArray();
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.NO_ERROR;
			// reset runs before anything is read. On an early return, fields not yet reached keep
			// their defaults while earlier ones hold the values already read.
			this.reset();
			// A failure inside base.readFields is returned without a log line here. Failures in
			// own fields log the field name and the error before returning.
			err = base.readFields(reader);
			if(err != MetaIoError.NO_ERROR) {
				return err;
			}
			err = this.matcher.read(reader);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.matcher', " + err);
				return err;
			}
			int hit_type = 0;
			// The raw int is cast to EnumHit without a range check, so a value outside the enum's
			// members is stored as it is.
			err = reader.ReadI32(ref hit_type);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.hit_type', " + err);
				return err;
			}
			this.hit_type = (EnumHit) hit_type;
			err = this.damage.read(reader);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.damage', " + err);
				return err;
			}
			// The float goes into the ObscuredFloat only after a successful read; on failure the
			// field keeps its reset value.
			float multiply_damage = 0;
			err = reader.ReadFloat(ref multiply_damage);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.multiply_damage', " + err);
				return err;
			}
			this.multiply_damage = (float) multiply_damage;
			err = this.origin.read(reader);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.origin', " + err);
				return err;
			}
			err = this.target.read(reader);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.target', " + err);
				return err;
			}
			float sector = 0;
			err = reader.ReadFloat(ref sector);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.sector', " + err);
				return err;
			}
			this.sector = (float) sector;
			float min_radius = 0;
			err = reader.ReadFloat(ref min_radius);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.min_radius', " + err);
				return err;
			}
			this.min_radius = (float) min_radius;
			float min_sector = 0;
			err = reader.ReadFloat(ref min_sector);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.min_sector', " + err);
				return err;
			}
			this.min_sector = (float) min_sector;
			float move_speed = 0;
			err = reader.ReadFloat(ref move_speed);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.move_speed', " + err);
				return err;
			}
			this.move_speed = (float) move_speed;
			float stay_time = 0;
			err = reader.ReadFloat(ref stay_time);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.stay_time', " + err);
				return err;
			}
			this.stay_time = (float) stay_time;
			// uint, byte and string fields are read by ref straight into the field. Floats and
			// enums go through typed locals, because ReadFloat and ReadI32 fill a float or an int.
			err = reader.ReadU32(ref this.rays);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.rays', " + err);
				return err;
			}
			float front_width = 0;
			err = reader.ReadFloat(ref front_width);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.front_width', " + err);
				return err;
			}
			this.front_width = (float) front_width;
			err = reader.ReadU8(ref this.rays_manual);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.rays_manual', " + err);
				return err;
			}
			float rays_ttl = 0;
			err = reader.ReadFloat(ref rays_ttl);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.rays_ttl', " + err);
				return err;
			}
			this.rays_ttl = (float) rays_ttl;
			float rays_sector_offset = 0;
			err = reader.ReadFloat(ref rays_sector_offset);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.rays_sector_offset', " + err);
				return err;
			}
			this.rays_sector_offset = (float) rays_sector_offset;
			err = reader.ReadU8(ref this.silent);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.silent', " + err);
				return err;
			}
			err = reader.ReadU32(ref this.knock_down);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.knock_down', " + err);
				return err;
			}
			err = this.sfx.read(reader);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.sfx', " + err);
				return err;
			}
			err = reader.ReadString(ref this.prefab_ray);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.prefab_ray', " + err);
				return err;
			}
			err = reader.ReadString(ref this.prefab_hit);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.prefab_hit', " + err);
				return err;
			}
			err = this.hit_script.read(reader);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.hit_script', " + err);
				return err;
			}
			err = reader.ReadU8(ref this.make_attack);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.make_attack', " + err);
				return err;
			}
			int crit_chance = 0;
			err = reader.ReadI32(ref crit_chance);
			if(err != MetaIoError.NO_ERROR) {
				MetaHelper.LogError("Failed read 'Script_DamageWave.crit_chance', " + err);
				return err;
			}
			this.crit_chance = (EnumCritChance) crit_chance;
			return err;
		}
		public override int getFieldsCount() {
			// Counts only the fields written after base.writeFields: 24, matching the 24 own
			// writes. Adding or removing a serialized field means changing this number too.
			return 24;
		}
	}
}
