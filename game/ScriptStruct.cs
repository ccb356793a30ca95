/*
 * Defines serializable script-step records built on ScriptBase, each holding configuration values
 * such as a seed, unit targets, a color, durations, a byte flag or variable names. Every class
 * follows one pattern: reset restores defaults, copyFrom resets and then copies base and own
 * fields, and clone creates a fresh instance and copies into it. write opens an array sized by
 * getFieldsCount, calls writeFields, then closes the array; writeFields emits the ScriptBase
 * fields first and then this class's own fields in declaration order. read mirrors this through
 * BeginArray, readFields and EndArray, and readFields resets before reading, so a read that stops
 * early leaves the unread fields at their defaults. Each step returns the first MetaIoError that
 * is not OK and skips the remaining steps.
 */
namespace game
{
	/// <summary>
	/// Carries one signed 32-bit value; on the wire it is the ScriptBase fields followed by value
	/// as I32.
	/// </summary>
	public class Script_SetRandomSeed : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		/// <summary>
		/// Локальный сид.
		/// </summary>
		public int value;

		public Script_SetRandomSeed() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 175405864;

		/// <summary>
		/// Returns the same literal as STATIC_CLASS_ID instead of reading that field, so the two
		/// must be changed together to stay equal.
		/// </summary>
		public uint CLASS_ID() { return 175405864; }

		public string CLASS_NAME() { return "Script_SetRandomSeed"; }

		//---------------------------------
		public void reset()
		{
			// Base defaults are restored first, then this class's own field. The method has no
			// override keyword, so it hides ScriptBase.reset: a call through a ScriptBase-typed
			// variable runs the base version, not this one.
			base.reset();
			value = 0;
		}

		/// <summary>
		/// Casts other to this exact class. A different IMetaStruct type throws
		/// InvalidCastException, and null passes the cast but then throws NullReferenceException
		/// when copyFrom reads its fields.
		/// </summary>
		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_SetRandomSeed)other);
		}

		public void copyFrom(Script_SetRandomSeed other)
		{
			// Resets first, so this instance starts from defaults before the base and own fields
			// are overwritten from other.
			reset();
			
			base.copyFrom(other);
			
			// value is a plain int, so this assignment copies it completely.
			value = other.value;
		}

		public override IMetaStruct clone()
		{
			// The fresh instance is filled through copy, so clone follows the same reset-then-copy
			// path as copyFrom.
			Script_SetRandomSeed st = new Script_SetRandomSeed();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			// The header count is whatever getFieldsCount returns, while writeFields then emits
			// the base fields and value inside this one array.
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			// On an error from writeFields, EndArray is never called and that error is returned as
			// it is.
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			// Base fields come first. readFields reads in this same order, so reordering either
			// side breaks round-tripping.
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			res = writer.WriteI32(value);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    // A DifferentValuesCount result from BeginArray is reported as NotAllValuesRead;
			    // any other error is returned unchanged.
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			// EndArray is reached only after every field was read successfully.
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			// Resetting first means an early stop leaves unread fields at their defaults; for
			// example, value stays 0 when ReadI32 fails.
			reset();

			// A base failure is returned without being logged here; only this class's own field
			// failures are logged.
			if ((res = base.readFields(reader)) != MetaIoError.OK) { return res; }
			// ReadI32 writes straight into value by ref. The log message carries the error code,
			// which is then returned.
			if ((res = reader.ReadI32(ref value)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_SetRandomSeed.value', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// Counts only value, the single field this class declares.
			return 1;
		}
	}

	/// <summary>
	/// Holds a unit target and a color; both are nested structs that encode themselves through
	/// their own write and read.
	/// </summary>
	public class Script_SetCharacterNickNameLabelColor : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		/// <summary>
		/// Указание какого юнита отключить заметки
		/// </summary>
		public ConfTarget target = new ConfTarget();
		/// <summary>
		/// Цвет
		/// </summary>
		public ConfColor color = new ConfColor();

		public Script_SetCharacterNickNameLabelColor() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 127926715;

		public uint CLASS_ID() { return 127926715; }

		public string CLASS_NAME() { return "Script_SetCharacterNickNameLabelColor"; }

		//---------------------------------
		public void reset()
		{
			base.reset();
			// The type is set to SELF after ConfTarget.reset, so SELF is this script's default
			// whatever ConfTarget.reset itself sets.
			target.reset();target.type = EnumTargetType.SELF;
			color.reset();
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_SetCharacterNickNameLabelColor)other);
		}

		public void copyFrom(Script_SetCharacterNickNameLabelColor other)
		{
			reset();
			
			base.copyFrom(other);
			
			// target and color keep their own objects and are filled from other's, so other's
			// instances are not shared by reference.
			target.copyFrom(other.target);
			color.copyFrom(other.color);
		}

		public override IMetaStruct clone()
		{
			Script_SetCharacterNickNameLabelColor st = new Script_SetCharacterNickNameLabelColor();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			// Each nested struct writes its own encoding. readFields must read them back in the
			// same order, target then color.
			res = target.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			res = color.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			// reset also re-applies target.type = SELF. If reading color fails, target keeps what
			// was read and color is left in whatever state its failed read produced.
			reset();

			MetaIoError val;
			
			// val holds each call's result and is copied into res before logging, so the logged
			// code and the returned code are the same.
			if ((val = base.readFields(reader)) != MetaIoError.OK) { res = val; return res; }
			if ((val = target.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_SetCharacterNickNameLabelColor.target', " + res); return res; }
			if ((val = color.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_SetCharacterNickNameLabelColor.color', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// The two fields declared here: target and color.
			return 2;
		}
	}

	/// <summary>
	/// Pairs a unit target with a show value stored as an unsigned 32-bit number.
	/// </summary>
	public class Script_ShowCharacterNickNameLabel : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		/// <summary>
		/// Указание какого юнита отключить заметки
		/// </summary>
		public ConfTarget target = new ConfTarget();
		/// <summary>
		/// The default is 1, both here and in reset. It is written and read as U32, so any uint
		/// value survives a round trip, not only 0 and 1.
		/// </summary>
		public uint show = 1;

		public Script_ShowCharacterNickNameLabel() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 211847104;

		public uint CLASS_ID() { return 211847104; }

		public string CLASS_NAME() { return "Script_ShowCharacterNickNameLabel"; }

		//---------------------------------
		public void reset()
		{
			base.reset();
			target.reset();target.type = EnumTargetType.SELF;
			// Restores show to 1 rather than 0, matching the field initializer.
			show = 1;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_ShowCharacterNickNameLabel)other);
		}

		public void copyFrom(Script_ShowCharacterNickNameLabel other)
		{
			reset();
			
			base.copyFrom(other);
			
			target.copyFrom(other.target);
			show = other.show;
		}

		public override IMetaStruct clone()
		{
			Script_ShowCharacterNickNameLabel st = new Script_ShowCharacterNickNameLabel();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			res = target.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			// show follows target, in the position where readFields expects it.
			res = writer.WriteU32(show);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			// After reset, a failure while reading show leaves it at 1, while target holds the
			// value already read.
			reset();

			if ((res = base.readFields(reader)) != MetaIoError.OK) { return res; }
			if ((res = target.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowCharacterNickNameLabel.target', " + res); return res; }
			if ((res = reader.ReadU32(ref show)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowCharacterNickNameLabel.show', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// target and show.
			return 2;
		}
	}

	/// <summary>
	/// Has a single ConfTarget field, which reset sets to SELF.
	/// </summary>
	public class Script_IsUnitUnderEnemyTarget : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		/// <summary>
		/// Указание какого юнита отключить заметки
		/// </summary>
		public ConfTarget target = new ConfTarget();

		public Script_IsUnitUnderEnemyTarget() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 224507572;

		public uint CLASS_ID() { return 224507572; }

		public string CLASS_NAME() { return "Script_IsUnitUnderEnemyTarget"; }

		//---------------------------------
		public void reset()
		{
			base.reset();
			target.reset();target.type = EnumTargetType.SELF;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_IsUnitUnderEnemyTarget)other);
		}

		public void copyFrom(Script_IsUnitUnderEnemyTarget other)
		{
			reset();
			
			base.copyFrom(other);
			
			// Fills the existing ConfTarget. reset has already set its type to SELF, and this call
			// then overwrites it with other's target.
			target.copyFrom(other.target);
		}

		public override IMetaStruct clone()
		{
			Script_IsUnitUnderEnemyTarget st = new Script_IsUnitUnderEnemyTarget();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			// This is the only field the class declares, and its bytes are whatever
			// ConfTarget.write produces.
			res = target.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			reset();

			MetaIoError val;
			
			if ((val = base.readFields(reader)) != MetaIoError.OK) { res = val; return res; }
			// Only a failure on target is logged here; a base failure is returned on the line
			// above without a log entry.
			if ((val = target.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_IsUnitUnderEnemyTarget.target', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// One declared field: target.
			return 1;
		}
	}

	/// <summary>
	/// Holds two durations as ObscuredFloat from the CodeStage AntiCheat library and an int step
	/// count. The floats are converted to plain float when written and when read.
	/// </summary>
	public class Script_ShowArenaBattleScreen : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat intro_duration = 5.000000f;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat countdown_duration = 5.000000f;
		/// <summary>
		/// The default is 3, and reset applies it again.
		/// </summary>
		public int countdown_steps = 3;

		public Script_ShowArenaBattleScreen() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 145598623;

		public uint CLASS_ID() { return 145598623; }

		public string CLASS_NAME() { return "Script_ShowArenaBattleScreen"; }

		//---------------------------------
		public void reset()
		{
			base.reset();
			// These three literals must match the field initializers, or a newly constructed
			// instance and a reset one would differ.
			intro_duration = 5.000000f;
			countdown_duration = 5.000000f;
			countdown_steps = 3;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_ShowArenaBattleScreen)other);
		}

		public void copyFrom(Script_ShowArenaBattleScreen other)
		{
			reset();
			
			base.copyFrom(other);
			
			// The values are copied in the same order in which writeFields emits them.
			intro_duration = other.intro_duration;
			countdown_duration = other.countdown_duration;
			countdown_steps = other.countdown_steps;
		}

		public override IMetaStruct clone()
		{
			Script_ShowArenaBattleScreen st = new Script_ShowArenaBattleScreen();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			// The explicit (float) cast turns the ObscuredFloat into the plain float that
			// WriteFloat takes.
			res = writer.WriteFloat((float)intro_duration);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			res = writer.WriteFloat((float)countdown_duration);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			// countdown_steps is written as a signed I32 after both floats.
			res = writer.WriteI32(countdown_steps);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			reset();

			if ((res = base.readFields(reader)) != MetaIoError.OK) { return res; }
			// ReadFloat fills a local float, which is assigned to the ObscuredFloat only on
			// success. If the read fails, intro_duration keeps its reset value of 5.
			float f_intro_duration = 0; if ((res = reader.ReadFloat(ref f_intro_duration)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowArenaBattleScreen.intro_duration', " + res); return res; } intro_duration = f_intro_duration;
			// Example: if intro_duration reads 2.5 and this read fails, the instance ends with
			// intro_duration 2.5, countdown_duration 5 and countdown_steps 3.
			float f_countdown_duration = 0; if ((res = reader.ReadFloat(ref f_countdown_duration)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowArenaBattleScreen.countdown_duration', " + res); return res; } countdown_duration = f_countdown_duration;
			// The int field is read in place by ref, without the temporary the two floats need.
			if ((res = reader.ReadI32(ref countdown_steps)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowArenaBattleScreen.countdown_steps', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// The three declared fields: the two durations and countdown_steps.
			return 3;
		}
	}

	/// <summary>
	/// Carries one byte, won, which is written and read as U8.
	/// </summary>
	public class Script_ArenaEndFight : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		public byte won = 0;

		public Script_ArenaEndFight() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 61438061;

		public uint CLASS_ID() { return 61438061; }

		public string CLASS_NAME() { return "Script_ArenaEndFight"; }

		//---------------------------------
		public void reset()
		{
			base.reset();
			// 0 is the default both here and in the initializer, so a failed read of won leaves it
			// at 0.
			won = 0;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_ArenaEndFight)other);
		}

		public void copyFrom(Script_ArenaEndFight other)
		{
			reset();
			
			base.copyFrom(other);
			
			won = other.won;
		}

		public override IMetaStruct clone()
		{
			Script_ArenaEndFight st = new Script_ArenaEndFight();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			// A single unsigned byte follows the base fields.
			res = writer.WriteU8(won);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			reset();

			if ((res = base.readFields(reader)) != MetaIoError.OK) { return res; }
			// ReadU8 writes into won by ref. On failure the log names this field, and the same
			// code is returned.
			if ((res = reader.ReadU8(ref won)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ArenaEndFight.won', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// won is the only field counted.
			return 1;
		}
	}

	/// <summary>
	/// Holds two ConfTarget values, from and to, serialized in that order after the base fields.
	/// </summary>
	public class Script_CopyPartyGuard : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		public ConfTarget from = new ConfTarget();
		public ConfTarget to = new ConfTarget();

		public Script_CopyPartyGuard() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 101585663;

		public uint CLASS_ID() { return 101585663; }

		public string CLASS_NAME() { return "Script_CopyPartyGuard"; }

		//---------------------------------
		public void reset()
		{
			base.reset();
			// from keeps whatever ConfTarget.reset sets, while to is forced to SELF, so after
			// reset only to is known to be SELF.
			from.reset();
			to.reset();to.type = EnumTargetType.SELF;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_CopyPartyGuard)other);
		}

		public void copyFrom(Script_CopyPartyGuard other)
		{
			reset();
			
			base.copyFrom(other);
			
			// from is copied before to, the same order that write and read use.
			from.copyFrom(other.from);
			to.copyFrom(other.to);
		}

		public override IMetaStruct clone()
		{
			Script_CopyPartyGuard st = new Script_CopyPartyGuard();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			// from must be written before to because readFields reads from first. Since both are
			// ConfTarget, a mismatch in order would load each value into the other field.
			res = from.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			res = to.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			// reset runs first, so a failure while reading to leaves to in whatever state its read
			// produced, and from holds the value already read.
			reset();

			MetaIoError val;
			
			if ((val = base.readFields(reader)) != MetaIoError.OK) { res = val; return res; }
			if ((val = from.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_CopyPartyGuard.from', " + res); return res; }
			if ((val = to.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_CopyPartyGuard.to', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// from and to.
			return 2;
		}
	}

	/// <summary>
	/// Has a single ConfTarget field, which reset sets to SELF.
	/// </summary>
	public class Script_WaitUnitAttack : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		/// <summary>
		/// Атакующий юнит
		/// </summary>
		public ConfTarget target = new ConfTarget();

		public Script_WaitUnitAttack() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 81789128;

		public uint CLASS_ID() { return 81789128; }

		public string CLASS_NAME() { return "Script_WaitUnitAttack"; }

		//---------------------------------
		public void reset()
		{
			base.reset();
			// SELF is applied after ConfTarget.reset, so it takes precedence over ConfTarget's own
			// default.
			target.reset();target.type = EnumTargetType.SELF;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_WaitUnitAttack)other);
		}

		public void copyFrom(Script_WaitUnitAttack other)
		{
			reset();
			
			base.copyFrom(other);
			
			// The existing target object is filled from other's rather than replaced.
			target.copyFrom(other.target);
		}

		public override IMetaStruct clone()
		{
			Script_WaitUnitAttack st = new Script_WaitUnitAttack();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			// target is the only field after the base fields, so readFields reads exactly one
			// nested struct here.
			res = target.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			reset();

			MetaIoError val;
			
			if ((val = base.readFields(reader)) != MetaIoError.OK) { res = val; return res; }
			// Only a failure on target is logged here; a base failure is returned on the line
			// above without a log entry.
			if ((val = target.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_WaitUnitAttack.target', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// One declared field: target.
			return 1;
		}
	}

	/// <summary>
	/// Same layout as Script_WaitUnitAttack, a single target set to SELF on reset, but with its own
	/// class id and class name.
	/// </summary>
	public class Script_WaitUnitWeaponAttack : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		/// <summary>
		/// Атакующий юнит
		/// </summary>
		public ConfTarget target = new ConfTarget();

		public Script_WaitUnitWeaponAttack() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 119172785;

		public uint CLASS_ID() { return 119172785; }

		public string CLASS_NAME() { return "Script_WaitUnitWeaponAttack"; }

		//---------------------------------
		public void reset()
		{
			base.reset();
			// After ConfTarget.reset, type is forced to SELF.
			target.reset();target.type = EnumTargetType.SELF;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_WaitUnitWeaponAttack)other);
		}

		public void copyFrom(Script_WaitUnitWeaponAttack other)
		{
			reset();
			
			base.copyFrom(other);
			
			target.copyFrom(other.target);
		}

		public override IMetaStruct clone()
		{
			Script_WaitUnitWeaponAttack st = new Script_WaitUnitWeaponAttack();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			// The only own field; its encoding is whatever ConfTarget.write produces.
			res = target.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			// Resets first, so a failed target read leaves no value from an earlier read behind in
			// the fields reset touches.
			reset();

			MetaIoError val;
			
			if ((val = base.readFields(reader)) != MetaIoError.OK) { res = val; return res; }
			if ((val = target.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_WaitUnitWeaponAttack.target', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// One declared field: target.
			return 1;
		}
	}

	/// <summary>
	/// Holds three ConfVarName fields, serialized in declaration order: stack_size, damage_bonus,
	/// restore_tick.
	/// </summary>
	public class Script_GetQuiverParams : ScriptBase, IMetaStruct
	{
		// Base 'ScriptBase' fields.

		/// <summary>
		/// Переменная стака 
		/// </summary>
		public ConfVarName stack_size = new ConfVarName();
		/// <summary>
		/// Переменная бонус урона стрел
		/// </summary>
		public ConfVarName damage_bonus = new ConfVarName();
		/// <summary>
		/// Переменная тика перезаполнения стрел
		/// </summary>
		public ConfVarName restore_tick = new ConfVarName();

		public Script_GetQuiverParams() : base()
		{}

		//---------------------------------
		
		public static uint STATIC_CLASS_ID = 219045038;

		public uint CLASS_ID() { return 219045038; }

		public string CLASS_NAME() { return "Script_GetQuiverParams"; }

		//---------------------------------
		public void reset()
		{
			base.reset();
			// Each ConfVarName is recreated if it was set to null, so reset also repairs a public
			// field that was cleared before it calls reset on it.
			if (stack_size == null) { stack_size = new ConfVarName(); }
			stack_size.reset();
			if (damage_bonus == null) { damage_bonus = new ConfVarName(); }
			damage_bonus.reset();
			if (restore_tick == null) { restore_tick = new ConfVarName(); }
			restore_tick.reset();
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_GetQuiverParams)other);
		}

		public void copyFrom(Script_GetQuiverParams other)
		{
			reset();
			
			base.copyFrom(other);
			
			// reset above has already replaced any null field, so each copyFrom call here has an
			// object to fill.
			stack_size.copyFrom(other.stack_size);
			damage_bonus.copyFrom(other.damage_bonus);
			restore_tick.copyFrom(other.restore_tick);
		}

		public override IMetaStruct clone()
		{
			Script_GetQuiverParams st = new Script_GetQuiverParams();
			st.copy(this);
			return st;
		}
		//---------------------------------
		//
		// IMetaWriter
		//
		//---------------------------------
		public override MetaIoError write(IDataWriter writer)
		{
			var res = writer.BeginArray(getFieldsCount());
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError res;
			
			res = base.writeFields(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}

			// The three nested writes run in the order in which readFields reads them.
			res = stack_size.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			res = damage_bonus.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			res = restore_tick.write(writer);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			return res;
		}

		//---------------------------------
		//
		// IMetaReader
		//
		//---------------------------------
		
		
		public override MetaIoError read(IDataReader reader)
		{
			var res = MetaIoError.OK;

			res = reader.BeginArray();
			if (res != MetaIoError.OK)
			{
			    return res != MetaIoError.DifferentValuesCount ? res : MetaIoError.NotAllValuesRead;
			}
			
			res = readFields(reader);
			if (res != MetaIoError.OK)
			{
				return res;
			}
			
			res = reader.EndArray();
			if (res != MetaIoError.OK)
			{
				return res;
			}

			return res;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			var res = MetaIoError.OK;
			// This reset also recreates null fields, so none of the reads below runs against a
			// null ConfVarName.
			reset();

			MetaIoError val;
			
			if ((val = base.readFields(reader)) != MetaIoError.OK) { res = val; return res; }
			if ((val = stack_size.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_GetQuiverParams.stack_size', " + res); return res; }
			if ((val = damage_bonus.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_GetQuiverParams.damage_bonus', " + res); return res; }
			// Example: if damage_bonus fails, stack_size holds its read value, damage_bonus is in
			// whatever state its read left, and restore_tick stays as reset left it.
			if ((val = restore_tick.read(reader)) != MetaIoError.OK) { res = val; MetaHelper.LogError("Failed read 'Script_GetQuiverParams.restore_tick', " + res); return res; }

			return res;
		}

		//---------------------------------
		public override int getFieldsCount()
		{
			// Counts the three ConfVarName fields declared here.
			return 3;
		}
	}
}
