

/*
 * Holds the settings of one script step with the same fields, defaults and stream order as
 * Script_KeepSplashHit, differing only in the class ID and name it reports. reset restores
 * defaults. copyFrom and clone rebuild an instance by resetting and then copying base and own
 * fields. write and read wrap the fields in an array sized by getFieldsCount. The write and read
 * methods must list the fields in identical order after the base fields.
 */
namespace game
{
	//------------------------------------------------------------------------
	//  Script_SplashHit
	//------------------------------------------------------------------------
	public class Script_SplashHit : ScriptBase , IMetaStruct
	{
		/// <summary>
		/// The stream places this after matcher, not in declaration order.
		/// </summary>
		public EnumHit hit_type = EnumHit.MELEE ;
		public ConfMatcher matcher;
		public uint use_attack = 1;
		public ConfRange damage;
		/// <summary>
		/// Stored as an ObscuredFloat from the CodeStage AntiCheat library and converted to a plain
		/// float whenever it is copied, written or read.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat multiply_damage = (float)(0f);
		public ConfPosition pos;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat radius = (float)(0f);
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat width = (float)(0f);
		/// <summary>
		/// Starts at 360, not 0, both here and in reset.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat sector = (float)(360f);
		public string prefab_hit = string.Empty;
		public byte knock_down = 0;
		public ConfScript inject_script;
		public byte inject_force = 0;
		public byte silent = 0;
		public ConfAttackSoundFX sfx;
		/// <summary>
		/// Only reset gives this its COUNT_ATTACKED_UNITS default; the initializer leaves an empty
		/// name, and the constructor does not call reset.
		/// </summary>
		public ConfVarName hits_counter_var = new ConfVarName();
		public EnumCritChance crit_chance = EnumCritChance.RANDOM ;

      	/// <summary>
      	/// Allocates the nested objects so reset, copyFrom, write and read can call into them on a
      	/// fresh instance.
      	/// </summary>
      	public Script_SplashHit() 
		{
		  matcher = new ConfMatcher();
		  pos = new ConfPosition();
		  inject_script = new ConfScript();
		  sfx = new ConfAttackSoundFX();     
      	}

		/// <summary>
		/// Duplicates the literal returned by CLASS_ID; the two are not linked, so both must change
		/// together.
		/// </summary>
		public static uint STATIC_CLASS_ID = 0xbaf284a;
		
		//  IMetaStruct
		public uint CLASS_ID()
		{ 
			return 0xbaf284a;
		}
		public string CLASS_NAME()
		{
			return "Script_SplashHit";
		}
		
		/// <summary>
		/// Runs base.reset first, then this class's defaults; copyFrom and readFields depend on it
		/// to clear earlier state.
		/// </summary>
		public void reset()
		{ 
			base.reset();
	
			matcher.reset();
			hit_type = EnumHit.MELEE;
			use_attack = 1;
			damage.reset();
			// After the range's own reset both bounds are set to 0 explicitly.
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
			// Guards against a null variable name before the reset and default assignment below,
			// and before later copyFrom and read calls use it.
			if ( hits_counter_var != null ) {;} else { hits_counter_var = new ConfVarName();}
			hits_counter_var.reset();
			{ hits_counter_var.type=(VARNAME_CONF_TYPE.eT_FROM_STR);  hits_counter_var.s=("COUNT_ATTACKED_UNITS");}
			crit_chance = EnumCritChance.RANDOM;
		}
		public override void copy(IMetaStruct other)
		{ 
			// A source of any other IMetaStruct type fails this cast with InvalidCastException.
			copyFrom( (Script_SplashHit) other);
		}
		public void copyFrom( Script_SplashHit other )
		{
			// Clears this instance before the base copy and the field copies, so every field ends
			// up either copied or at its default.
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
			// Fills the fresh instance through copy, which resets it and then copies every field
			// from this one.
			Script_SplashHit r = new Script_SplashHit(); 
			r.copy(this);
			return r;
		}

		public override MetaIoError write(IDataWriter writer)
		{
		    // The field count is announced before the fields; a failure from BeginArray or any
		    // field write returns at once without ending the array.
		    MetaIoError err = writer.BeginArray(getFieldsCount());
		    if (err != MetaIoError.NONE) { return err; }
		    err = writeFields(writer);
		    if (err != MetaIoError.NONE) { return err; }
		    return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer)
		{
		    MetaIoError err = MetaIoError.NONE;
	
		    // Writes the base fields first; each own field follows in the order readFields
		    // expects, and the first error is returned.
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
		    // An INVALID_VALUE from BeginArray becomes INVALID_MARKER, while any other error is
		    // returned as is.
		    if (err != MetaIoError.NONE) { return err != MetaIoError.INVALID_VALUE ? err : MetaIoError.INVALID_MARKER; }
		
		    err = readFields(reader);
		    if (err != MetaIoError.NONE) { return err; }
		
		    err = reader.EndArray();
		    if (err != MetaIoError.NONE) { return err; }
		    return err;
		}
		public override MetaIoError readFields(IDataReader reader)
		{
		    MetaIoError err = MetaIoError.NONE;
			// On a mid-read failure, earlier fields hold stream values and later ones keep reset
			// defaults; a failure on prefab_hit, for instance, leaves matcher through sector read
			// and the rest at defaults.
			reset();
		    // Base field errors come back without being logged here.
		    if ((err = base.readFields(reader)) != MetaIoError.NONE) { return err; }
	
			// matcher
			if((err = matcher.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.matcher', " + err ); return err; } 
			
			// hit_type
			{ 
			  // Read into an int and cast, so a stream value outside EnumHit's members is still
			  // stored.
			  int tmp = 0; 
			  if ((err = reader.ReadI32(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.hit_type', " + err ); return err; } 
			  hit_type = (EnumHit) tmp;
			}
			
			// use_attack
			if((err = reader.ReadU32(ref use_attack)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.use_attack', " + err ); return err; } 
			
			// damage
			if((err = damage.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.damage', " + err ); return err; } 
			
			// multiply_damage
			{ 
			  // The local float is needed because a ref argument cannot bind to the ObscuredFloat
			  // field.
			  float tmp = 0f; 
			  if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.multiply_damage', " + err ); return err; } 
			  multiply_damage = (float)tmp;
			}
			
			// pos
			if((err = pos.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.pos', " + err ); return err; } 
			
			// radius
			{ 
			  float tmp = 0f; 
			  if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.radius', " + err ); return err; } 
			  radius = (float)tmp;
			}
			
			// width
			{ 
			  float tmp = 0f; 
			  if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.width', " + err ); return err; } 
			  width = (float)tmp;
			}
			
			// sector
			{ 
			  float tmp = 0f; 
			  if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.sector', " + err ); return err; } 
			  sector = (float)tmp;
			}
			
			// prefab_hit
			if((err = reader.ReadString(ref prefab_hit)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.prefab_hit', " + err ); return err; } 
			
			// knock_down
			if((err = reader.ReadU8(ref knock_down)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.knock_down', " + err ); return err; } 
			
			// inject_script
			if((err = inject_script.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.inject_script', " + err ); return err; } 
			
			// inject_force
			if((err = reader.ReadU8(ref inject_force)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.inject_force', " + err ); return err; } 
			
			// silent
			if((err = reader.ReadU8(ref silent)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.silent', " + err ); return err; } 
			
			// sfx
			if((err = sfx.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.sfx', " + err ); return err; } 
			
			// hits_counter_var
			if((err = hits_counter_var.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.hits_counter_var', " + err ); return err; } 
			
			// crit_chance
			{ 
			  // The cast to EnumCritChance accepts any int value from the stream.
			  int tmp = 0; 
			  if ((err = reader.ReadI32(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashHit.crit_chance', " + err ); return err; } 
			  crit_chance = (EnumCritChance) tmp;
			}

		    return err;
		}

		/// <summary>
		/// Matches the 17 own fields in writeFields and sets the array length written by write.
		/// </summary>
		public override int getFieldsCount() { return 17; }
	}
}
