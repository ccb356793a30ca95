/*
 * Declares script-step types that derive from ScriptBase and implement IMetaStruct. Each one pairs
 * a fixed numeric class ID and name with its own data fields. Every type follows one pattern:
 * reset restores defaults, copyFrom resets and then copies the base data before its own fields,
 * and clone builds a fresh instance and copies into it. write and read wrap the field stream in
 * one array. Fields are positional, so writeFields and readFields must list them in the same
 * order, with base data first. Reading resets the object first, so any field not reached before an
 * error keeps its default value.
 */
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Has no fields of its own; all its stored data comes from ScriptBase. Each method here
	/// forwards to the base and adds only the array framing.
	/// </summary>
	public class Script_Victory :
			  ScriptBase
			, IMetaStruct
	{
		public Script_Victory () : base ()
		{
		}

		/// <summary>
		/// Must stay equal to the value CLASS_ID returns. It is declared with new, so it hides any
		/// base member of the same name instead of replacing it.
		/// </summary>
		new public static uint STATIC_CLASS_ID = 258639444;

		/// <summary>
		/// Hides the base method instead of overriding it, so a call made through a
		/// ScriptBase-typed reference reaches the base version, not this constant.
		/// </summary>
		new public uint CLASS_ID ()
		{
			return 258639444;
		}

		new public string CLASS_NAME ()
		{
			return "Script_Victory";
		}

		/// <summary>
		/// Also declared with new, so reset called through a ScriptBase reference runs only the
		/// base reset. Inside this class, copyFrom and readFields call this version.
		/// </summary>
		new public void reset ()
		{
			base.reset();
		}

		/// <summary>
		/// The cast throws InvalidCastException when other is a different IMetaStruct type, so copy
		/// accepts only a Script_Victory or a subclass of it.
		/// </summary>
		public override void copy (IMetaStruct other)
		{
			copyFrom((Script_Victory)(other));
		}

		public void copyFrom (Script_Victory other)
		{
			// Resetting first means nothing from the previous state survives; base.copyFrom then
			// brings over the shared ScriptBase data.
			reset();
			base.copyFrom(other);
		}

		public override IMetaStruct clone ()
		{
			// Clone goes through copy, so it gets the same reset-then-copy behavior as copying
			// into an existing object.
			Script_Victory other = new Script_Victory();
			other.copy(this);
			return other;
		}

		/// <summary>
		/// Opens an array, writes the base and own fields, then closes it. The first result other
		/// than NO_ERROR stops the sequence and is returned, and EndArray is then never called.
		/// </summary>
		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
			// The size given to the array is whatever getFieldsCount returns, which is 0 for this
			// class.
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

		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}


			return err;
		}

		/// <summary>
		/// Mirrors write: enters an array, reads the fields, then leaves the array, stopping at the
		/// first error.
		/// </summary>
		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				// An empty node at the array start is reported as RESOURCE_LOADING_ERROR instead
				// of NODE_EMPTY. Any other BeginArray error is returned unchanged.
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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

		/// <summary>
		/// Reads only the fields and does no array framing itself; read supplies the frame around
		/// it.
		/// </summary>
		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			// Reset comes before any read, so if the stream fails partway, the fields not yet read
			// keep their defaults.
			reset();

			err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}


			return err;
		}

		/// <summary>
		/// Zero, because this class declares no fields of its own.
		/// </summary>
		public override int getFieldsCount()
		{
			return 0;
		}
	} // class Script_Victory
} // namespace game
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Same shape as Script_Victory, with its own class ID and no fields beyond ScriptBase, so its
	/// stream holds only the base data inside the array.
	/// </summary>
	public class Script_Defeat :
			  ScriptBase
			, IMetaStruct
	{
		public Script_Defeat () : base ()
		{
		}

		/// <summary>
		/// Must match the constant CLASS_ID returns below.
		/// </summary>
		new public static uint STATIC_CLASS_ID = 212098108;

		new public uint CLASS_ID ()
		{
			return 212098108;
		}

		new public string CLASS_NAME ()
		{
			return "Script_Defeat";
		}

		new public void reset ()
		{
			base.reset();
		}

		public override void copy (IMetaStruct other)
		{
			// Throws InvalidCastException when other is any type other than Script_Defeat or a
			// subclass of it.
			copyFrom((Script_Defeat)(other));
		}

		public void copyFrom (Script_Defeat other)
		{
			// Resets before base.copyFrom, so the result depends only on other and not on earlier
			// state.
			reset();
			base.copyFrom(other);
		}

		public override IMetaStruct clone ()
		{
			Script_Defeat other = new Script_Defeat();
			other.copy(this);
			return other;
		}

		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
			// getFieldsCount returns 0 here, and that is the size passed to the array.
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

		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}


			return err;
		}

		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				// An empty node becomes RESOURCE_LOADING_ERROR; every other failure passes through
				// unchanged.
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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

		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			// Reset runs before base.readFields so a failed read leaves defaults behind.
			reset();

			err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}


			return err;
		}

		public override int getFieldsCount()
		{
			// No own fields.
			return 0;
		}
	} // class Script_Defeat
} // namespace game
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Another field-less step like Script_Victory: only ScriptBase data is copied and serialized.
	/// </summary>
	public class Script_Revive :
			  ScriptBase
			, IMetaStruct
	{
		public Script_Revive () : base ()
		{
		}

		/// <summary>
		/// Kept equal to the CLASS_ID result; hidden with new, not overridden.
		/// </summary>
		new public static uint STATIC_CLASS_ID = 253474597;

		new public uint CLASS_ID ()
		{
			return 253474597;
		}

		new public string CLASS_NAME ()
		{
			return "Script_Revive";
		}

		new public void reset ()
		{
			base.reset();
		}

		public override void copy (IMetaStruct other)
		{
			// The cast to Script_Revive throws InvalidCastException for any other IMetaStruct
			// type.
			copyFrom((Script_Revive)(other));
		}

		public void copyFrom (Script_Revive other)
		{
			reset();
			base.copyFrom(other);
		}

		public override IMetaStruct clone ()
		{
			Script_Revive other = new Script_Revive();
			other.copy(this);
			return other;
		}

		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
			// Frames the fields in an array whose size is getFieldsCount, 0 here.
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

		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}


			return err;
		}

		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				// NODE_EMPTY is translated to RESOURCE_LOADING_ERROR; other errors are returned as
				// they are.
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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

		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			// Resetting first makes repeated reads into the same object start from defaults.
			reset();

			err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}


			return err;
		}

		public override int getFieldsCount()
		{
			// No own fields.
			return 0;
		}
	} // class Script_Revive
} // namespace game
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Field-less step with the same copy, clone and array-framed serialization as Script_Victory.
	/// </summary>
	public class Script_ShowCounters :
			  ScriptBase
			, IMetaStruct
	{
		public Script_ShowCounters () : base ()
		{
		}

		/// <summary>
		/// Must equal the value CLASS_ID returns.
		/// </summary>
		new public static uint STATIC_CLASS_ID = 152564547;

		new public uint CLASS_ID ()
		{
			// Hides rather than overrides, so a call through a ScriptBase reference does not
			// return this number.
			return 152564547;
		}

		new public string CLASS_NAME ()
		{
			return "Script_ShowCounters";
		}

		new public void reset ()
		{
			base.reset();
		}

		public override void copy (IMetaStruct other)
		{
			// Accepts only Script_ShowCounters or a subclass; any other type fails the cast.
			copyFrom((Script_ShowCounters)(other));
		}

		public void copyFrom (Script_ShowCounters other)
		{
			reset();
			base.copyFrom(other);
		}

		public override IMetaStruct clone ()
		{
			Script_ShowCounters other = new Script_ShowCounters();
			other.copy(this);
			return other;
		}

		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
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

		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}


			return err;
		}

		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				// An empty node at the start of the array is reported as RESOURCE_LOADING_ERROR.
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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

		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			// The base fields are read only after the reset, so nothing from the previous state
			// survives a read.
			reset();

			err = base.readFields(reader);
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}


			return err;
		}

		public override int getFieldsCount()
		{
			// No own fields.
			return 0;
		}
	} // class Script_ShowCounters
} // namespace game
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Adds one byte flag, show_title, to the ScriptBase data. It is 1 at construction and again
	/// after reset.
	/// </summary>
	public class Script_ShowBoss :
			  ScriptBase
			, IMetaStruct
	{
		public Script_ShowBoss () : base ()
		{
		}
		
		new public static uint STATIC_CLASS_ID = 94052433;
		
		new public uint CLASS_ID ()
		{
			return 94052433;
		}
		
		new public string CLASS_NAME ()
		{
			return "Script_ShowBoss";
		}
		
		/// <summary>
		/// Stored and serialized as an unsigned byte with no range check, so any value from 0 to
		/// 255 round-trips unchanged.
		/// </summary>
		public byte show_title = 1;
		
		new public void reset ()
		{
			base.reset();
			show_title = 1;
		}
		
		public override void copy (IMetaStruct other)
		{
			copyFrom((Script_ShowBoss)(other));
		}
		
		public void copyFrom (Script_ShowBoss other)
		{
			reset();
			base.copyFrom(other);
			// Assigned after reset and base.copyFrom, so the reset default of 1 is always replaced
			// by the source value.
			show_title = other.show_title;
		}
		
		public override IMetaStruct clone ()
		{
			Script_ShowBoss other = new Script_ShowBoss();
			other.copy(this);
			return other;
		}
		
		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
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
		
		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// Written after the base fields; readFields reads it at the same position.
			if ((err = writer.WriteU8(show_title)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}
		
		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				// As in the other steps, an empty node is reported as RESOURCE_LOADING_ERROR.
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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
		
		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			reset();

			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// ReadU8 fills the field directly through ref. On failure the error is logged with the
			// field path and returned.
			if ((err = reader.ReadU8(ref show_title)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_ShowBoss.show_title', " + err);
				return err;
			}

			return err;
		}
		
		public override int getFieldsCount()
		{
			// One own field, show_title.
			return 1;
		}
	} // class Script_ShowBoss
} // namespace game
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Holds a target, a variable name, a float value and a string, serialized in that order after
	/// the ScriptBase data.
	/// </summary>
	public class Script_SetVar :
			  ScriptBase
			, IMetaStruct
	{
		public Script_SetVar () : base ()
		{
		}
		
		new public static uint STATIC_CLASS_ID = 120131575;
		
		new public uint CLASS_ID ()
		{
			return 120131575;
		}
		
		new public string CLASS_NAME ()
		{
			return "Script_SetVar";
		}
		
		/// <summary>
		/// reset runs the target's own reset and then sets its type to SELF, so SELF is the type
		/// after reset, copy, clone or read.
		/// </summary>
		public ConfTarget target = default(ConfTarget);
		/// <summary>
		/// reset recreates name when it is null, so the later calls to name.reset, name.copyFrom
		/// and name.read need no null check.
		/// </summary>
		public ConfVarName name = new ConfVarName();
		/// <summary>
		/// ObscuredFloat converts to and from float implicitly. That is how it is passed to
		/// WriteFloat and assigned from the float that was read.
		/// </summary>
		public ObscuredFloat value = 0;
		public string str = string.Empty;
		
		new public void reset ()
		{
			base.reset();
			target.reset();
			// Set after target.reset so it overrides whatever type that reset leaves.
			target.type = EnumTargetType.SELF;
			if (name == null)
			{
				name = new ConfVarName();
			}
			name.reset();
			value = 0;
			str = string.Empty;
		}
		
		public override void copy (IMetaStruct other)
		{
			copyFrom((Script_SetVar)(other));
		}
		
		public void copyFrom (Script_SetVar other)
		{
			reset();
			base.copyFrom(other);
			// target and name are filled through their own copyFrom instead of by assigning
			// other's references.
			target.copyFrom(other.target);
			name.copyFrom(other.name);
			value = other.value;
			// Strings are immutable in C#, so sharing the reference is enough.
			str = other.str;
		}
		
		public override IMetaStruct clone ()
		{
			Script_SetVar other = new Script_SetVar();
			other.copy(this);
			return other;
		}
		
		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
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
		
		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = target.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}
			
			if ((err = name.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// The ObscuredFloat is converted implicitly to float for WriteFloat.
			if ((err = writer.WriteFloat(value)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteString(str)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}
		
		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				// An empty node maps to RESOURCE_LOADING_ERROR, as in the other steps.
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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
		
		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			reset();

			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = target.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_SetVar.target', " + err);
				return err;
			}
			
			if ((err = name.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_SetVar.name', " + err);
				return err;
			}

			// A ref argument must be a plain float variable, so the value is read into a local
			// first. The field is updated only when the read succeeds, and otherwise stays 0 from
			// reset.
			float val_value = 0;
			if ((err = reader.ReadFloat(ref val_value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_SetVar.value', " + err);
				return err;
			}
			value = val_value;

			// The order here must match writeFields: target, name, value, str.
			if ((err = reader.ReadString(ref str)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_SetVar.str', " + err);
				return err;
			}

			return err;
		}
		
		public override int getFieldsCount()
		{
			// Four own fields: target, name, value, str.
			return 4;
		}
	} // class Script_SetVar
} // namespace game
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Holds a comparison operator, a variable name and a float value. The stream order is name,
	/// value, op, which differs from the order of the declarations.
	/// </summary>
	public class Script_CheckVar :
			  ScriptBase
			, IMetaStruct
	{
		public Script_CheckVar () : base ()
		{
		}
		
		new public static uint STATIC_CLASS_ID = 78151088;
		
		new public uint CLASS_ID ()
		{
			return 78151088;
		}
		
		new public string CLASS_NAME ()
		{
			return "Script_CheckVar";
		}
		
		/// <summary>
		/// Has no initializer, so it holds the enum's zero value until reset runs. reset sets it to
		/// EQ.
		/// </summary>
		public EnumCompareOp op;
		public ConfVarName name = new ConfVarName();
		public ObscuredFloat value = 0;
		
		new public void reset ()
		{
			base.reset();
			if (name == null)
			{
				name = new ConfVarName();
			}
			name.reset();
			value = 0;
			op = EnumCompareOp.EQ;
		}
		
		public override void copy (IMetaStruct other)
		{
			copyFrom((Script_CheckVar)(other));
		}
		
		/// <summary>
		/// Resets first, then copies name into the existing ConfVarName and takes value and op by
		/// assignment.
		/// </summary>
		public void copyFrom (Script_CheckVar other)
		{
			reset();
			base.copyFrom(other);
			name.copyFrom(other.name);
			value = other.value;
			op = other.op;
		}
		
		public override IMetaStruct clone ()
		{
			Script_CheckVar other = new Script_CheckVar();
			other.copy(this);
			return other;
		}
		
		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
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
		
		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = name.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteFloat(value)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// Stored as a 32-bit integer cast from the enum.
			if ((err = writer.WriteI32((int)op)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}
		
		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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
		
		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			reset();

			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = name.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_CheckVar.name', " + err);
				return err;
			}

			// Read through a float local because ref cannot bind to the ObscuredFloat field; the
			// assignment converts it.
			float val_value = 0;
			if ((err = reader.ReadFloat(ref val_value)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_CheckVar.value', " + err);
				return err;
			}
			value = val_value;

			int val_op = 0;
			if ((err = reader.ReadI32(ref val_op)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_CheckVar.op', " + err);
				return err;
			}
			// Any int is accepted; for example, 7 is stored as (EnumCompareOp)7 even if no member
			// has that value.
			op = (EnumCompareOp)val_op;

			return err;
		}
		
		public override int getFieldsCount()
		{
			// Three own fields: name, value, op.
			return 3;
		}
	} // class Script_CheckVar
} // namespace game
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Holds a list of ConfEvalOpcode entries and an expression string. The list is written as a
	/// nested array with its element count, followed by the string.
	/// </summary>
	public class Script_Eval :
			  ScriptBase
			, IMetaStruct
	{
		public Script_Eval () : base ()
		{
		}
		
		new public static uint STATIC_CLASS_ID = 53930471;
		
		new public uint CLASS_ID ()
		{
			return 53930471;
		}
		
		new public string CLASS_NAME ()
		{
			return "Script_Eval";
		}
		
		/// <summary>
		/// reset keeps this list non-null by recreating it when null and then clearing it, so
		/// readFields and copyFrom can Add without checks.
		/// </summary>
		public System.Collections.Generic.List<ConfEvalOpcode> bytecode = new System.Collections.Generic.List<ConfEvalOpcode>();
		public string expression = string.Empty;
		
		new public void reset ()
		{
			base.reset();
			if (bytecode == null)
			{
				bytecode = new System.Collections.Generic.List<ConfEvalOpcode>();
			}
			bytecode.Clear();
			expression = string.Empty;
		}
		
		public override void copy (IMetaStruct other)
		{
			copyFrom((Script_Eval)(other));
		}
		
		public void copyFrom (Script_Eval other)
		{
			reset();
			base.copyFrom(other);
			// Each source opcode is copied into a new ConfEvalOpcode, so the two lists hold
			// different instances. A null source list leaves this list empty.
			for (int i = 0; (other.bytecode != null) && (i < other.bytecode.Count); i += 1)
			{
				var val = new ConfEvalOpcode();
				val.copyFrom(other.bytecode[i]);
				bytecode.Add(val);
			}
			expression = other.expression;
		}
		
		public override IMetaStruct clone ()
		{
			Script_Eval other = new Script_Eval();
			other.copy(this);
			return other;
		}
		
		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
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
		
		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// A null list is written as a nested array of count 0, so it reads back as an empty
			// list rather than null.
			if ((err = writer.BeginArray(bytecode != null ? bytecode.Count : 0)) != MetaIoError.NO_ERROR)
			{
				return err;
			}
			// The null test in the loop condition ends the loop at once for a null list.
			for (int i = 0; (bytecode != null) && (i < bytecode.Count); i += 1)
			{
				if ((err = bytecode[i].write(writer)) != MetaIoError.NO_ERROR)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != MetaIoError.NO_ERROR)
			{
				return err;
			}
			
			if ((err = writer.WriteString(expression)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}
		
		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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
		
		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			reset();

			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// Reads the nested array that writeFields writes: open it, get the element count, read
			// that many opcodes, then close it.
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_Eval.bytecode.BeginArray', " + err);
				return err;
			}
			int val_bytecode_size = 0;
			// Unlike the other failures in this method, an error from GetArraySize is returned
			// without being logged.
			err = reader.GetArraySize(ref val_bytecode_size);
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}
			// Grows capacity once to the announced size and never shrinks it; for example, a size
			// of 3 gives a capacity of at least 3 before the three Adds.
			if (bytecode.Capacity < val_bytecode_size)
			{
				bytecode.Capacity = val_bytecode_size;
			};
			// Counts the size down to zero, so a size of 3 runs three reads. A size of zero or
			// less reads nothing.
			for (; (val_bytecode_size > 0); val_bytecode_size -= 1)
			{
				var val_bytecode = new ConfEvalOpcode();
				if ((err = val_bytecode.read(reader)) != MetaIoError.NO_ERROR)
				{
					MetaHelper.LogError("Failed read 'Script_Eval.bytecode.[]', " + err);
					// Opcodes added before the failure stay in the list.
					return err;
				}
				bytecode.Add(val_bytecode);
			}
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_Eval.bytecode.EndArray', " + err);
				return err;
			}

			if ((err = reader.ReadString(ref expression)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_Eval.expression', " + err);
				return err;
			}

			return err;
		}
		
		public override int getFieldsCount()
		{
			// Two own fields; bytecode counts as one field however many opcodes it holds.
			return 2;
		}
	} // class Script_Eval
} // namespace game
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Holds a target, a path string and two unsigned 32-bit flags, enable and recurse. The stream
	/// order is target, path, enable, recurse.
	/// </summary>
	public class Script_EnableChild :
			  ScriptBase
			, IMetaStruct
	{
		public Script_EnableChild () : base ()
		{
		}
		
		new public static uint STATIC_CLASS_ID = 185798918;
		
		new public uint CLASS_ID ()
		{
			return 185798918;
		}
		
		new public string CLASS_NAME ()
		{
			return "Script_EnableChild";
		}
		
		/// <summary>
		/// Declared first but serialized last. It is 0 at construction and after reset.
		/// </summary>
		public uint recurse;
		public ConfTarget target = default(ConfTarget);
		public string path = string.Empty;
		/// <summary>
		/// 1 at construction and after reset. Any 32-bit value is stored and read back as it is.
		/// </summary>
		public uint enable = 1;
		
		new public void reset ()
		{
			base.reset();
			target.reset();
			// Forces SELF as the target type after the target's own reset.
			target.type = EnumTargetType.SELF;
			path = string.Empty;
			enable = 1;
			recurse = 0;
		}
		
		public override void copy (IMetaStruct other)
		{
			copyFrom((Script_EnableChild)(other));
		}
		
		public void copyFrom (Script_EnableChild other)
		{
			reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
			path = other.path;
			enable = other.enable;
			recurse = other.recurse;
		}
		
		public override IMetaStruct clone ()
		{
			Script_EnableChild other = new Script_EnableChild();
			other.copy(this);
			return other;
		}
		
		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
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
		
		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = target.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}
			
			if ((err = writer.WriteString(path)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(enable)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// recurse goes last, so readFields must read it after enable.
			if ((err = writer.WriteU32(recurse)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}
		
		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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
		
		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			reset();

			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = target.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_EnableChild.target', " + err);
				return err;
			}
			
			if ((err = reader.ReadString(ref path)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_EnableChild.path', " + err);
				return err;
			}

			// ReadU32 fills the field directly through ref; a failure is logged with the field
			// path and returned.
			if ((err = reader.ReadU32(ref enable)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_EnableChild.enable', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref recurse)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_EnableChild.recurse', " + err);
				return err;
			}

			return err;
		}
		
		public override int getFieldsCount()
		{
			// Four own fields: target, path, enable, recurse.
			return 4;
		}
	} // class Script_EnableChild
} // namespace game
namespace game
{
	using System.Collections.Generic;
	using CodeStage.AntiCheat.ObscuredTypes;



	/// <summary>
	/// Holds a target, a path string, a name string and an enable flag. The stream order is target,
	/// path, name, enable.
	/// </summary>
	public class Script_EnableComponent :
			  ScriptBase
			, IMetaStruct
	{
		public Script_EnableComponent () : base ()
		{
		}
		
		new public static uint STATIC_CLASS_ID = 189494673;
		
		new public uint CLASS_ID ()
		{
			return 189494673;
		}
		
		new public string CLASS_NAME ()
		{
			return "Script_EnableComponent";
		}
		
		public ConfTarget target = default(ConfTarget);
		public string path = string.Empty;
		/// <summary>
		/// A plain string here, unlike the ConfVarName name in Script_SetVar.
		/// </summary>
		public string name = string.Empty;
		public uint enable = 1;
		
		new public void reset ()
		{
			base.reset();
			target.reset();
			// Sets the target type to SELF after the target's own reset, the same default as in
			// Script_EnableChild.
			target.type = EnumTargetType.SELF;
			path = string.Empty;
			name = string.Empty;
			enable = 1;
		}
		
		public override void copy (IMetaStruct other)
		{
			copyFrom((Script_EnableComponent)(other));
		}
		
		public void copyFrom (Script_EnableComponent other)
		{
			reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
			path = other.path;
			name = other.name;
			enable = other.enable;
		}
		
		public override IMetaStruct clone ()
		{
			Script_EnableComponent other = new Script_EnableComponent();
			other.copy(this);
			return other;
		}
		
		public override MetaIoError write (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;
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
		
		public override MetaIoError writeFields (IDataWriter writer)
		{
			var err = MetaIoError.NO_ERROR;

			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = target.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}
			
			if ((err = writer.WriteString(path)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// path and name are both strings, so changing their order on one side only would still
			// read without error, but into the wrong fields.
			if ((err = writer.WriteString(name)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(enable)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}
		
		public override MetaIoError read (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				return err == MetaIoError.NODE_EMPTY ? MetaIoError.RESOURCE_LOADING_ERROR : err;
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
		
		public override MetaIoError readFields (IDataReader reader)
		{
			var err = MetaIoError.NO_ERROR;

			reset();

			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = target.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_EnableComponent.target', " + err);
				return err;
			}
			
			if ((err = reader.ReadString(ref path)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_EnableComponent.path', " + err);
				return err;
			}

			// Read right after path, matching the write order.
			if ((err = reader.ReadString(ref name)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_EnableComponent.name', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref enable)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'Script_EnableComponent.enable', " + err);
				return err;
			}

			return err;
		}
		
		public override int getFieldsCount()
		{
			// Four own fields: target, path, name, enable.
			return 4;
		}
	} // class Script_EnableComponent
} // namespace game
