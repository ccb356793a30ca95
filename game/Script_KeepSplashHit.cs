

/*
 * Holds the settings of one script step as plain fields and moves them between memory, copies and
 * a data stream. reset puts every field at its default. copyFrom and clone rebuild an instance
 * from another by resetting first, then copying the base fields and this class's fields. write and
 * read frame the fields in an array. writeFields and readFields must visit the fields in the same
 * fixed order after the base class's fields, or a stream written by one is misread by the other.
 */
namespace game
{
	//------------------------------------------------------------------------
	//  Script_KeepSplashHit
	//------------------------------------------------------------------------
	public class Script_KeepSplashHit : ScriptBase , IMetaStruct
	{
		/// <summary>
		/// Declared before matcher but streamed after it; the stream order is set by writeFields
		/// and readFields, not by declaration order.
		/// </summary>
		public EnumHit hit_type = EnumHit.MELEE ;
		public ConfMatcher matcher;
		public uint use_attack = 1;
		public ConfRange damage;
		/// <summary>
		/// ObscuredFloat from the CodeStage AntiCheat library keeps the value obscured in memory;
		/// the methods below convert it to a plain float for copying, writing and reading.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat multiply_damage = (float)(0f);
		public ConfPosition pos;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat radius = (float)(0f);
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat width = (float)(0f);
		/// <summary>
		/// Defaults to 360 rather than 0, here and again in reset, so the two must be kept in step.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat sector = (float)(360f);
		public string prefab_hit = string.Empty;
		public byte knock_down = 0;
		public ConfScript inject_script;
		public byte inject_force = 0;
		public byte silent = 0;
		public ConfAttackSoundFX sfx;
		/// <summary>
		/// The initializer only creates an empty variable name; the COUNT_ATTACKED_UNITS default is
		/// set by reset, which the constructor does not call, so a new instance carries it only
		/// after reset, copyFrom or readFields.
		/// </summary>
		public ConfVarName hits_counter_var = new ConfVarName();
		public EnumCritChance crit_chance = EnumCritChance.RANDOM ;

      	/// <summary>
      	/// Creates the nested objects that reset, copyFrom and the read and write methods call
      	/// into, so none of those four is null on a new instance.
      	/// </summary>
      	public Script_KeepSplashHit() 
		{
		  matcher = new ConfMatcher();
		  pos = new ConfPosition();
		  inject_script = new ConfScript();
		  sfx = new ConfAttackSoundFX();     
      	}

		/// <summary>
		/// Same literal that CLASS_ID returns; the method does not read this field, so changing one
		/// means changing both.
		/// </summary>
		public static uint STATIC_CLASS_ID = 0x9defebb;
		
		//  IMetaStruct
		public uint CLASS_ID()
		{ 
			return 0x9defebb;
		}
		public string CLASS_NAME()
		{
			return "Script_KeepSplashHit";
		}
		
		/// <summary>
		/// Starts with the base fields and then restores each of this class's fields; copyFrom and
		/// readFields call it first so fields they do not reach keep defaults rather than old
		/// values.
		/// </summary>
		public void reset()
		{ 
			base.reset();
	
			matcher.reset();
			hit_type = EnumHit.MELEE;
			use_attack = 1;
			damage.reset();
			// Both bounds are zeroed explicitly after reset, so the default range is 0 to 0
			// whatever ConfRange.reset leaves.
			damage.min = 0f; damage.max = 0f;
			multiply_damage = (float)(0f);
			pos.reset(); pos.type = EnumPositionType.NONE;
			radius = (float)(0f);
			width = (float)(0f);
			sector = (float)(360f);
			prefab_hit = string.Empty;
			knock_down = (byte)(0);
			inject_script.reset();
			inject_force = (byte)(0);
			silent = (byte)(0);
			sfx.reset();
			// Recreates the variable name if the field was set to null, so the reset and default
			// assignment below, and later copyFrom and read calls on it, do not hit a null
			// reference.
			if ( hits_counter_var != null ) {;} else { hits_counter_var = new ConfVarName();}
			hits_counter_var.reset();
			{ hits_counter_var.type=(VARNAME_CONF_TYPE.eT_FROM_STR);  hits_counter_var.s=("COUNT_ATTACKED_UNITS");}
			crit_chance = EnumCritChance.RANDOM;
		}
		/// <summary>
		/// The cast to the concrete type throws InvalidCastException when other is any other
		/// IMetaStruct.
		/// </summary>
		public override void copy(IMetaStruct other)
		{ 
			copyFrom( (Script_KeepSplashHit) other);
		}
		public void copyFrom( Script_KeepSplashHit other )
		{
			// Resetting first means every field is rewritten from a known state; nested objects
			// keep their own instances and take values through their copyFrom, while prefab_hit
			// shares the immutable string.
			reset();
			base.copyFrom(other); 
	
			matcher.copyFrom(other.matcher);
			hit_type = other.hit_type;
			use_attack = other.use_attack;
			damage.copyFrom(other.damage);
			multiply_damage = (float)(other.multiply_damage);
			pos.copyFrom(other.pos);
			radius = (float)(other.radius);
			width = (float)(other.width);
			sector = (float)(other.sector);
			prefab_hit = other.prefab_hit;
			knock_down = other.knock_down;
			inject_script.copyFrom(other.inject_script);
			inject_force = other.inject_force;
			silent = other.silent;
			sfx.copyFrom(other.sfx);
			hits_counter_var.copyFrom(other.hits_counter_var);
			crit_chance = other.crit_chance;
		}
		public override IMetaStruct clone()
		{
			// The new instance is filled through copy, which resets it and then copies the base
			// and own fields from this one.
			Script_KeepSplashHit r = new Script_KeepSplashHit(); 
			r.copy(this);
			return r;
		}

		public override MetaIoError write(IDataWriter writer)
		{
		    // The array length comes from getFieldsCount; if any step fails its error is returned
		    // at once and EndArray is not called.
		    MetaIoError err = writer.BeginArray(getFieldsCount());
		    if (err != MetaIoError.NONE) { return err; }
		    err = writeFields(writer);
		    if (err != MetaIoError.NONE) { return err; }
		    return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer)
		{
		    MetaIoError err = MetaIoError.NONE;
	
		    // Base fields go first, then this class's fields in the fixed order readFields
		    // mirrors; the first failing write ends the method with that error.
		    if ((err = base.writeFields(writer)) != MetaIoError.NONE) { return err; }
			
			// matcher
			if((err = matcher.write(writer)) != MetaIoError.NONE) { return err; }
			
			// hit_type
			if((err = writer.WriteI32((int) hit_type)) != MetaIoError.NONE) { return err; }
			
			// use_attack
			if((err = writer.WriteU32(use_attack)) != MetaIoError.NONE) { return err; }
			
			// damage
			if((err = damage.write(writer)) != MetaIoError.NONE) { return err; }
			
			// multiply_damage
			if((err = writer.WriteFloat((float)multiply_damage)) != MetaIoError.NONE) { return err; }
			
			// pos
			if((err = pos.write(writer)) != MetaIoError.NONE) { return err; }
			
			// radius
			if((err = writer.WriteFloat((float)radius)) != MetaIoError.NONE) { return err; }
			
			// width
			if((err = writer.WriteFloat((float)width)) != MetaIoError.NONE) { return err; }
			
			// sector
			if((err = writer.WriteFloat((float)sector)) != MetaIoError.NONE) { return err; }
			
			// prefab_hit
			if((err = writer.WriteString(prefab_hit)) != MetaIoError.NONE) { return err; }
			
			// knock_down
			if((err = writer.WriteU8(knock_down)) != MetaIoError.NONE) { return err; }
			
			// inject_script
			if((err = inject_script.write(writer)) != MetaIoError.NONE) { return err; }
			
			// inject_force
			if((err = writer.WriteU8(inject_force)) != MetaIoError.NONE) { return err; }
			
			// silent
			if((err = writer.WriteU8(silent)) != MetaIoError.NONE) { return err; }
			
			// sfx
			if((err = sfx.write(writer)) != MetaIoError.NONE) { return err; }
			
			// hits_counter_var
			if((err = hits_counter_var.write(writer)) != MetaIoError.NONE) { return err; }
			
			// crit_chance
			if((err = writer.WriteI32((int) crit_chance)) != MetaIoError.NONE) { return err; }

		    return err;
		}
		
		public override MetaIoError read(IDataReader reader)
		{
		    MetaIoError err = MetaIoError.NONE;
			
		    err = reader.BeginArray();
		    // A failed array start reported as INVALID_VALUE is returned as INVALID_MARKER, and
		    // every other error passes through unchanged.
		    if (err != MetaIoError.NONE) { return err != MetaIoError.INVALID_VALUE ? err : MetaIoError.INVALID_MARKER; }
		
		    err = readFields(reader);
		    if (err != MetaIoError.NONE) { return err; }
		
		    // EndArray is reached only after every field has been read without error.
		    err = reader.EndArray();
		    if (err != MetaIoError.NONE) { return err; }
		    return err;
		}
		public override MetaIoError readFields(IDataReader reader)
		{
		    MetaIoError err = MetaIoError.NONE;
			// If a read fails part way, fields already read hold stream values and the rest hold
			// defaults; for example, a failure on sector leaves matcher through width read and
			// sector onward at their reset values.
			reset();
		    // Errors from the base fields are returned without the per-field log lines used below.
		    if ((err = base.readFields(reader)) != MetaIoError.NONE) { return err; }
	
			// matcher
			if((err = matcher.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.matcher', " + err ); return err; } 
			
			// hit_type
			{ 
			  // The enum is read as a 32-bit int and cast; the cast does not check that the value
			  // is a defined EnumHit member.
			  int tmp = 0; 
			  if ((err = reader.ReadI32(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.hit_type', " + err ); return err; } 
			  hit_type = (EnumHit) tmp;
			}
			
			// use_attack
			if((err = reader.ReadU32(ref use_attack)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.use_attack', " + err ); return err; } 
			
			// damage
			if((err = damage.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.damage', " + err ); return err; } 
			
			// multiply_damage
			{ 
			  // The float goes through a local because a ref argument must be a float variable,
			  // and the ObscuredFloat field is a different type.
			  float tmp = 0f; 
			  if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.multiply_damage', " + err ); return err; } 
			  multiply_damage = (float)tmp;
			}
			
			// pos
			if((err = pos.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.pos', " + err ); return err; } 
			
			// radius
			{ 
			  float tmp = 0f; 
			  if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.radius', " + err ); return err; } 
			  radius = (float)tmp;
			}
			
			// width
			{ 
			  float tmp = 0f; 
			  if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.width', " + err ); return err; } 
			  width = (float)tmp;
			}
			
			// sector
			{ 
			  float tmp = 0f; 
			  if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.sector', " + err ); return err; } 
			  sector = (float)tmp;
			}
			
			// prefab_hit
			if((err = reader.ReadString(ref prefab_hit)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.prefab_hit', " + err ); return err; } 
			
			// knock_down
			if((err = reader.ReadU8(ref knock_down)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.knock_down', " + err ); return err; } 
			
			// inject_script
			if((err = inject_script.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.inject_script', " + err ); return err; } 
			
			// inject_force
			if((err = reader.ReadU8(ref inject_force)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.inject_force', " + err ); return err; } 
			
			// silent
			if((err = reader.ReadU8(ref silent)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.silent', " + err ); return err; } 
			
			// sfx
			if((err = sfx.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.sfx', " + err ); return err; } 
			
			// hits_counter_var
			if((err = hits_counter_var.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.hits_counter_var', " + err ); return err; } 
			
			// crit_chance
			{ 
			  // As with hit_type, any int read here is accepted by the cast to EnumCritChance.
			  int tmp = 0; 
			  if ((err = reader.ReadI32(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_KeepSplashHit.crit_chance', " + err ); return err; } 
			  crit_chance = (EnumCritChance) tmp;
			}

		    return err;
		}

		/// <summary>
		/// Equals the 17 own fields written by writeFields and is the length passed to BeginArray
		/// in write, so adding or removing a field means changing this count.
		/// </summary>
		public override int getFieldsCount() { return 17; }
	}
}
