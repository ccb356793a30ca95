

/*
 * Holds the settings of one script step with five fields of its own and moves them between memory,
 * copies and a data stream. reset restores defaults. copyFrom and clone rebuild an instance by
 * resetting and then copying base and own fields. write and read wrap the fields in an array, with
 * writeFields and readFields sharing one fixed order after the base fields.
 */
namespace game
{
	//------------------------------------------------------------------------
	//  Script_SplashInject
	//------------------------------------------------------------------------
	public class Script_SplashInject : ScriptBase , IMetaStruct
	{
		public ConfMatcher matcher;
		public ConfPosition pos;
		/// <summary>
		/// An ObscuredFloat from the CodeStage AntiCheat library, converted to a plain float when
		/// it is copied, written or read.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat radius = (float)(0f);
		public ConfScript inject_script;
		public byte check_mass = 0;

      	/// <summary>
      	/// Creates the nested objects that reset, copyFrom, write and read call into.
      	/// </summary>
      	public Script_SplashInject() 
		{
		  matcher = new ConfMatcher();
		  pos = new ConfPosition();
		  inject_script = new ConfScript();     
      	}

		/// <summary>
		/// The same literal is returned by CLASS_ID, which does not read this field.
		/// </summary>
		public static uint STATIC_CLASS_ID = 0x7666a0f;
		
		//  IMetaStruct
		public uint CLASS_ID()
		{ 
			return 0x7666a0f;
		}
		public string CLASS_NAME()
		{
			return "Script_SplashInject";
		}
		
		public void reset()
		{ 
			base.reset();
	
			matcher.reset();
			// The position is reset and then given type NONE.
			pos.reset(); pos.type = EnumPositionType.NONE;
			radius = (float)(0f);
			inject_script.reset();
			check_mass = (byte)(0);
		}
		public override void copy(IMetaStruct other)
		{ 
			// Any source that is not a Script_SplashInject makes this cast throw
			// InvalidCastException.
			copyFrom( (Script_SplashInject) other);
		}
		public void copyFrom( Script_SplashInject other )
		{
			// Resets before copying, so every field ends up either copied or at its default.
			reset();
			base.copyFrom(other); 
	
			matcher.copyFrom(other.matcher);
			pos.copyFrom(other.pos);
			radius = (float)(other.radius);
			inject_script.copyFrom(other.inject_script);
			check_mass = other.check_mass;
		}
		public override IMetaStruct clone()
		{
			Script_SplashInject r = new Script_SplashInject(); 
			r.copy(this);
			return r;
		}

		public override MetaIoError write(IDataWriter writer)
		{
		    // A BeginArray failure returns at once, and so does a field failure, which skips
		    // EndArray.
		    MetaIoError err = writer.BeginArray(getFieldsCount());
		    if (err != MetaIoError.NONE) { return err; }
		    err = writeFields(writer);
		    if (err != MetaIoError.NONE) { return err; }
		    return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer)
		{
		    MetaIoError err = MetaIoError.NONE;
	
		    if ((err = base.writeFields(writer)) != MetaIoError.NONE) { return err; }
			
			// matcher
			if((err = matcher.write(writer)) != MetaIoError.NONE) { return err; }
			
			// pos
			if((err = pos.write(writer)) != MetaIoError.NONE) { return err; }
			
			// radius
			if((err = writer.WriteFloat((float)radius)) != MetaIoError.NONE) { return err; }
			
			// inject_script
			if((err = inject_script.write(writer)) != MetaIoError.NONE) { return err; }
			
			// check_mass
			if((err = writer.WriteU8(check_mass)) != MetaIoError.NONE) { return err; }

		    return err;
		}
		
		public override MetaIoError read(IDataReader reader)
		{
		    MetaIoError err = MetaIoError.NONE;
			
		    err = reader.BeginArray();
		    // Turns an INVALID_VALUE from BeginArray into INVALID_MARKER and passes other errors
		    // through.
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
			// After a failed read, earlier fields hold stream values and later ones keep reset
			// defaults.
			reset();
		    if ((err = base.readFields(reader)) != MetaIoError.NONE) { return err; }
	
			// matcher
			if((err = matcher.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashInject.matcher', " + err ); return err; } 
			
			// pos
			if((err = pos.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashInject.pos', " + err ); return err; } 
			
			// radius
			{ 
			  // Read through a local float because a ref argument cannot bind to the ObscuredFloat
			  // field.
			  float tmp = 0f; 
			  if ((err = reader.ReadFloat(ref tmp)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashInject.radius', " + err ); return err; } 
			  radius = (float)tmp;
			}
			
			// inject_script
			if((err = inject_script.read(reader)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashInject.inject_script', " + err ); return err; } 
			
			// check_mass
			if((err = reader.ReadU8(ref check_mass)) != MetaIoError.NONE) { MetaHelper.LogError("Failed read 'Script_SplashInject.check_mass', " + err ); return err; } 

		    return err;
		}

		/// <summary>
		/// Matches the five own fields written by writeFields and is the array length used by
		/// write.
		/// </summary>
		public override int getFieldsCount() { return 5; }
	}
}
