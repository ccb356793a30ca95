/*
 * Defines configuration records for unit flags, status effects, per-effect tweaks and an ability
 * scroll shop. Each record can reset, deep-copy, clone and serialise itself through IDataWriter
 * and IDataReader. A record is written as an array whose element count comes from getFieldsCount:
 * write and read open and close that array, while writeFields and readFields handle the values in
 * one fixed order that both sides must share. Nested records (flags in a status effect, effects in
 * ConfStatusEffects, groups in ConfAbilityShop) are written as nested arrays through their own
 * write and read, and lists become counted arrays. Every step stops at the first MetaIoError other
 * than OK and returns it.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
/// <summary>
/// Set of eleven integer flags, each stored and serialised as a 32-bit int rather than a bool;
/// ConfStatusEffect embeds one as the flags it applies.
/// </summary>
public class ConfUnitFlags : IMetaStruct
{
	/// <summary>
	/// Every flag starts at -1, and reset restores the same -1, so a freshly built object and a
	/// reset one are field-for-field equal.
	/// </summary>
	public int						is_invincible						= -1; // -1 по умолчанию; игнорирует урон
	public int						is_mobile							= -1; // -1 по умолчанию; может ли юнит двигаться
	public int						ignore_obstacles					= -1; // -1 по умолчанию; будет ли двигаться сквозь препятствия
	public int						can_be_interrupted					= -1; // -1 по умолчанию; можно ли прервать действие юнита
	public int						is_responsive						= -1; // -1 по умолчанию; реагирует ли юнит на команды игрока
	public int						hide_health_bar						= -1; // -1 по умолчанию; скрыта ли полоска здоровья
	public int						can_use_abilities					= -1; // -1 по умолчанию; может ли юнит использовать способности
	public int						allow_disabling_stat_effects		= -1; // -1 по умолчанию; разрешены ли отключающие стат эффекты
	public int						can_be_bumped						= -1; // -1 по умолчанию; можно ли толкать юнита
	public int						allow_modifiers_stat_effects		= -1; // -1 по умолчанию; разрешены ли стат эффекты-модификаторы
	public int						allow_dot_stat_effects				= -1; // -1 по умолчанию; разрешены ли стат эффекты с периодическим уроном

	public ConfUnitFlags()
	{
	}

	/// <summary>
	/// Same value CLASS_ID returns, reachable without an instance.
	/// </summary>
	public static uint		STATIC_CLASS_ID = 74573925;

	public uint						CLASS_ID()								{ return 74573925; }

	public string					CLASS_NAME()							{ return "ConfUnitFlags"; }

	/// <summary>
	/// Puts every flag back to -1; copyFrom and readFields call this first, so no value from an
	/// earlier state survives.
	/// </summary>
	public void						reset()
	{
		is_invincible					= -1;
		is_mobile						= -1;
		ignore_obstacles						= -1;
		can_be_interrupted						= -1;
		is_responsive						= -1;
		hide_health_bar						= -1;
		can_use_abilities						= -1;
		allow_disabling_stat_effects						= -1;
		can_be_bumped						= -1;
		allow_modifiers_stat_effects						= -1;
		allow_dot_stat_effects						= -1;
	}

	/// <summary>
	/// other must be a non-null ConfUnitFlags, because the cast and the field reads in copyFrom
	/// need one.
	/// </summary>
	public virtual void				copy(IMetaStruct other)					{ copyFrom((ConfUnitFlags)other); }

	/// <summary>
	/// All fields are plain ints, so after this call the two objects share nothing and changing one
	/// leaves the other alone.
	/// </summary>
	public void						copyFrom(ConfUnitFlags other)
	{
		// copy
		reset();

		is_invincible					= other.is_invincible;
		is_mobile						= other.is_mobile;
		ignore_obstacles						= other.ignore_obstacles;
		can_be_interrupted						= other.can_be_interrupted;
		is_responsive						= other.is_responsive;
		hide_health_bar						= other.hide_health_bar;
		can_use_abilities						= other.can_use_abilities;
		allow_disabling_stat_effects						= other.allow_disabling_stat_effects;
		can_be_bumped						= other.can_be_bumped;
		allow_modifiers_stat_effects						= other.allow_modifiers_stat_effects;
		allow_dot_stat_effects						= other.allow_dot_stat_effects;
	}

	/// <summary>
	/// Builds a default instance and fills it through the virtual copy, so the result is an
	/// independent copy of this object.
	/// </summary>
	public virtual IMetaStruct		clone()
	{
		var c							= new ConfUnitFlags();
		c.copy(this);
		return c;
	}

	/// <summary>
	/// Wraps the fields in an array sized by getFieldsCount; if opening fails, nothing else is
	/// written and that error is returned.
	/// </summary>
	public virtual MetaIoError		write(IDataWriter writer)
	{
		// struct
		var err							= writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= writeFields(writer);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return writer.EndArray();
	}

	/// <summary>
	/// Writes the flags in declaration order, one I32 each; readFields reads them back in the same
	/// order, so reordering one side alone shifts every later value.
	/// </summary>
	public virtual MetaIoError		writeFields(IDataWriter writer)
	{
		// fields
		var err							= MetaIoError.OK;

		if ((err = writer.WriteI32(is_invincible)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(is_mobile)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(ignore_obstacles)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(can_be_interrupted)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(is_responsive)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(hide_health_bar)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(can_use_abilities)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(allow_disabling_stat_effects)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(can_be_bumped)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(allow_modifiers_stat_effects)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(allow_dot_stat_effects)) != MetaIoError.OK)
		{
			return err;
		}



		return err;
	}

	/// <summary>
	/// Only an EOF at the start of the struct becomes STRUCT_TOO_SHORT; EOF from a later step comes
	/// back unchanged.
	/// </summary>
	public virtual MetaIoError		read(IDataReader reader)
	{
		// struct
		var err							= MetaIoError.OK;

		err								= reader.BeginArray();
		if (err != MetaIoError.OK)
		{
			return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
		}

		err								= readFields(reader);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= reader.EndArray();
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return err;
	}

	/// <summary>
	/// Starts from reset, so when a read fails, the flags already read keep their new values and
	/// the rest stay at -1; the failing field's name is logged before the error is returned.
	/// </summary>
	public virtual MetaIoError		readFields(IDataReader reader)
	{
		// fields
		var err							= MetaIoError.OK;

		reset();

		if ((err = reader.ReadI32(ref is_invincible)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.is_invincible', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref is_mobile)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.is_mobile', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref ignore_obstacles)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.ignore_obstacles', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref can_be_interrupted)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.can_be_interrupted', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref is_responsive)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.is_responsive', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref hide_health_bar)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.hide_health_bar', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref can_use_abilities)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.can_use_abilities', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref allow_disabling_stat_effects)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.allow_disabling_stat_effects', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref can_be_bumped)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.can_be_bumped', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref allow_modifiers_stat_effects)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.allow_modifiers_stat_effects', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref allow_dot_stat_effects)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfUnitFlags.allow_dot_stat_effects', " + err);

			return err;
		}



		return err;
	}

	/// <summary>
	/// Gives the outer array length used in write: 11, one per WriteI32 in writeFields, so it must
	/// change whenever a field is added or removed.
	/// </summary>
	public virtual int				getFieldsCount()						{ return 11; }

}


/// <summary>
/// Configuration of one status effect: its kind and effect, display text, priority, the unit flags
/// it applies and an immunity time; ConfStatusEffects holds a list of these.
/// </summary>
public class ConfStatusEffect : IMetaStruct
{
	public EnumStatusEffectKind		kind;
	public EnumStatusEffect			effect;								// эффект (например: ослепление, заморозка, стан, и т д)

	public string					_status_text							= string.Empty; // локализованный текст, который отображается когда конкретный эффект наложен на юнита
	public System.Collections.Generic.List<string>		__status_text							= new System.Collections.Generic.List<string>(); // локализованный текст, который отображается когда конкретный эффект наложен на юнита

	/// <summary>
	/// The text comes from one of two sources: a single key string or a list of strings.
	/// </summary>
	public string					status_text
	{
		// A non-empty _status_text wins and goes through MetaHelper.L_T; only when it is empty is
		// __status_text handed to MetaHelper.L_FromList. For example, with _status_text = "" and a
		// two-string list, the list is used.
		get { return _status_text.Length != 0 ? MetaHelper.L_T(_status_text) : MetaHelper.L_FromList(__status_text); }
		// The setter writes only the single string, so assigning an empty string switches the
		// getter back to the list.
		set { _status_text = value; }
	}

	public int						prio							= -1; // приоритет эффекта
	/// <summary>
	/// Owned by this effect: copyFrom and reset act on this same instance instead of replacing it.
	/// </summary>
	public ConfUnitFlags			flags							= new ConfUnitFlags(); // флаги, которые этот эффект применяет к юниту
	/// <summary>
	/// ObscuredFloat converts implicitly to and from float, which is how it passes through
	/// WriteFloat and the float read below.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat  immunity_time                 = 0; // время иммунитета после этого стат эффекта (сек)

	public ConfStatusEffect()
	{
	}

	public static uint		STATIC_CLASS_ID = 195126326;

	public uint						CLASS_ID()								{ return 195126326; }

	public string					CLASS_NAME()							{ return "ConfStatusEffect"; }

	/// <summary>
	/// The same-line ifs only recreate a null flags or list; the reset and Clear calls after them
	/// always run.
	/// </summary>
	public void						reset()
	{
		kind							= EnumStatusEffectKind.REGULAR;
		effect							= EnumStatusEffect.NONE;
		_status_text							= string.Empty;
		prio							= -1;
		if (flags == null) flags		= new ConfUnitFlags(); flags.reset();
		immunity_time							= 0;
		if (__status_text == null) __status_text	= new System.Collections.Generic.List<string>(); __status_text.Clear();
	}

	public virtual void				copy(IMetaStruct other)					{ copyFrom((ConfStatusEffect)other); }

	public void						copyFrom(ConfStatusEffect other)
	{
		// copy
		reset();

		kind							= other.kind;
		effect							= other.effect;
		_status_text							= other._status_text;
		prio							= other.prio;
		// Copies into the existing flags object, so this effect never shares a ConfUnitFlags with
		// other.
		flags.copyFrom(other.flags);
		immunity_time							= other.immunity_time;
		// Strings are copied one by one into this object's own cleared list; a null list on other
		// leaves the list empty.
		for (int i = 0; other.__status_text != null && i < other.__status_text.Count; ++i) { __status_text.Add(other.__status_text[i]); }
	}

	public virtual IMetaStruct		clone()
	{
		var c							= new ConfStatusEffect();
		c.copy(this);
		return c;
	}

	public virtual MetaIoError		write(IDataWriter writer)
	{
		// struct
		var err							= writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= writeFields(writer);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return writer.EndArray();
	}

	/// <summary>
	/// Seven values in this order: kind and effect as I32, _status_text, prio, flags as a nested
	/// array, immunity_time, then the counted list of strings; getFieldsCount returns 7 to match.
	/// </summary>
	public virtual MetaIoError		writeFields(IDataWriter writer)
	{
		// fields
		var err							= MetaIoError.OK;

		// Enums travel as their underlying int, and readFields casts the int back without checking
		// it against the enum's members.
		if ((err = writer.WriteI32((int)kind)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32((int)effect)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteString(_status_text)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteI32(prio)) != MetaIoError.OK)
		{
			return err;
		}

		// flags.write adds its own array layer, so the nested flags count as a single element of
		// this struct.
		if ((err = flags.write(writer)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteFloat(immunity_time)) != MetaIoError.OK)
		{
			return err;
		}

		// A null list is written as an empty array, so readers always find an array at this
		// position.
		if ((err = writer.BeginArray(__status_text != null ? __status_text.Count : 0)) != MetaIoError.OK)
		{
			return err;
		}

		for(int i = 0; __status_text != null && i < __status_text.Count; ++i)
		{
			if ((err = writer.WriteString(__status_text[i])) != MetaIoError.OK)
			{
				return err;
			}
		}

		if ((err = writer.EndArray()) != MetaIoError.OK)
		{
			return err;
		}



		return err;
	}

	/// <summary>
	/// Only an EOF at the start of the struct becomes STRUCT_TOO_SHORT; other errors pass through
	/// unchanged.
	/// </summary>
	public virtual MetaIoError		read(IDataReader reader)
	{
		// struct
		var err							= MetaIoError.OK;

		err								= reader.BeginArray();
		if (err != MetaIoError.OK)
		{
			return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
		}

		err								= readFields(reader);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= reader.EndArray();
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return err;
	}

	/// <summary>
	/// Reads the seven values back in the order writeFields wrote them; reset first empties the
	/// text list, because the loop below only appends.
	/// </summary>
	public virtual MetaIoError		readFields(IDataReader reader)
	{
		// fields
		var err							= MetaIoError.OK;

		reset();

		{	// enum as int

			// The int is read into a local and cast afterwards, because an enum field cannot be
			// passed as ref int.
			var v					= default(int);
			if ((err = reader.ReadI32(ref v)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfStatusEffect.kind', " + err);

				return err;
			}
			kind					= (EnumStatusEffectKind)v;
		}

		{	// enum as int

			var v					= default(int);
			if ((err = reader.ReadI32(ref v)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfStatusEffect.effect', " + err);

				return err;
			}
			effect					= (EnumStatusEffect)v;
		}

		if ((err = reader.ReadString(ref _status_text)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfStatusEffect._status_text', " + err);

			return err;
		}

		if ((err = reader.ReadI32(ref prio)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfStatusEffect.prio', " + err);

			return err;
		}

		// flags.read handles the nested array markers itself and resets the flags before filling
		// them.
		if ((err = flags.read(reader)) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfStatusEffect.flags', " + err);

			return err;
		}

		{
			// Read into a plain float and then assigned, because ReadFloat takes a ref float, not
			// an ObscuredFloat.
			var v					= default(float);
			if ((err = reader.ReadFloat(ref v)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfStatusEffect.immunity_time', " + err);

				return err;
			}
			immunity_time = v;
		}

		if ((err = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfStatusEffect.__status_text.BeginArray', " + err);

			return err;
		}

		{
			var c 				= 0;
			// c is the element count the writer gave to BeginArray for this list.
			err					= reader.GetArraySize(ref c);
			if (err != MetaIoError.OK)
			{
				return err;
			}

			// Capacity only grows here; with c = 3 and capacity 0, room for three is reserved once
			// before three Adds.
			if (__status_text.Capacity < c)
			{
				__status_text.Capacity = c;
			}

			// Counts c down to zero and appends each string in stream order; when c is 0, no
			// string is read.
			for(; c > 0; --c)
			{
				var v			= string.Empty;
				if ((err = reader.ReadString(ref v)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfStatusEffect.__status_text.[]', " + err);

					return err;
				}

				__status_text.Add(v);
			}
		}

		if ((err = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfStatusEffect.__status_text.EndArray', " + err);

			return err;
		}



		return err;
	}

	/// <summary>
	/// Gives the outer array length: the seven values written in writeFields, with the nested flags
	/// and the text list counted as one each.
	/// </summary>
	public virtual int				getFieldsCount()						{ return 7; }

}


// список всех стат эффектов 
public class ConfStatusEffects : ConfBase, IMetaStruct
{
	/// <summary>
	/// Each element is owned by this list; copyFrom builds new ConfStatusEffect objects instead of
	/// sharing other's.
	/// </summary>
	public System.Collections.Generic.List<ConfStatusEffect>		effects							= new System.Collections.Generic.List<ConfStatusEffect>(); // все стат-эффекты

	public ConfStatusEffects()
	{
	}

	public static uint		STATIC_CLASS_ID = 68156406;

	/// <summary>
	/// Declared new, not override, so a ConfBase-typed reference still calls ConfBase's version;
	/// through IMetaStruct, which this class lists again, the interface maps to this one.
	/// </summary>
	public new uint					CLASS_ID()								{ return 68156406; }

	public new string				CLASS_NAME()							{ return "ConfStatusEffects"; }

	/// <summary>
	/// Clears the base part first, then the effects list, recreating the list only if it is null.
	/// </summary>
	public new void					reset()
	{
		base.reset();
		if (effects == null) effects	= new System.Collections.Generic.List<ConfStatusEffect>(); effects.Clear();
	}

	public override void			copy(IMetaStruct other)					{ copyFrom((ConfStatusEffects)other); }

	/// <summary>
	/// reset empties effects first, then the base part is copied and every effect is deep-copied in
	/// order, so the result has exactly other's effects.
	/// </summary>
	public void						copyFrom(ConfStatusEffects other)
	{
		// copy
		reset();

		base.copyFrom(other);
		// A new effect is built for each source element and filled by copyFrom, so nested flags
		// and text lists are copied too.
		for (int i = 0; other.effects != null && i < other.effects.Count; ++i) { var a = new ConfStatusEffect(); a.copyFrom(other.effects[i]); effects.Add(a); }
	}

	public override IMetaStruct	clone()
	{
		var c							= new ConfStatusEffects();
		c.copy(this);
		return c;
	}

	public override MetaIoError	write(IDataWriter writer)
	{
		// struct
		var err							= writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= writeFields(writer);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return writer.EndArray();
	}

	/// <summary>
	/// Base fields go first, then effects as a counted array of nested structs; readFields must
	/// consume them in this same order.
	/// </summary>
	public override MetaIoError	writeFields(IDataWriter writer)
	{
		// fields
		var err							= MetaIoError.OK;

		if ((err = base.writeFields(writer)) != MetaIoError.OK)
		{
			return err;
		}

		// effects
		if ((err = writer.BeginArray(effects != null ? effects.Count : 0)) != MetaIoError.OK)
		{
			return err;
		}

		for(int i = 0; effects != null && i < effects.Count; ++i)
		{
			// Each effect writes its own array of seven values, so the outer array counts effects,
			// not their fields.
			if ((err = effects[i].write(writer)) != MetaIoError.OK)
			{
				return err;
			}
		}

		if ((err = writer.EndArray()) != MetaIoError.OK)
		{
			return err;
		}



		return err;
	}

	public override MetaIoError	read(IDataReader reader)
	{
		// struct
		var err							= MetaIoError.OK;

		err								= reader.BeginArray();
		if (err != MetaIoError.OK)
		{
			return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
		}

		err								= readFields(reader);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= reader.EndArray();
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return err;
	}

	/// <summary>
	/// reset clears effects before reading, since the loop below only appends.
	/// </summary>
	public override MetaIoError	readFields(IDataReader reader)
	{
		// fields
		var err							= MetaIoError.OK;

		reset();

		// Base fields come first on the stream, matching writeFields; a base failure is returned
		// without another log line here.
		if ((err = base.readFields(reader)) != MetaIoError.OK)
		{
			return err;
		}

		// effects
		if ((err = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfStatusEffects.effects.BeginArray', " + err);

			return err;
		}

		{
			var c 				= 0;
			err					= reader.GetArraySize(ref c);
			if (err != MetaIoError.OK)
			{
				return err;
			}

			// Reserves room for all c effects at once; the list is never shrunk.
			if (effects.Capacity < c)
			{
				effects.Capacity = c;
			}

			for(; c > 0; --c)
			{
				// A fresh effect is made for each element, and only one that reads without error
				// is added, so a failure leaves the effects read so far in the list.
				var v			= new ConfStatusEffect();
				if ((err = v.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfStatusEffects.effects.[]', " + err);

					return err;
				}

				effects.Add(v);
			}
		}

		if ((err = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfStatusEffects.effects.EndArray', " + err);

			return err;
		}



		return err;
	}

	/// <summary>
	/// Gives the outer array length for write, covering the values base.writeFields writes together
	/// with the effects array.
	/// </summary>
	public override int				getFieldsCount()						{ return 3; }

}


// настройка конкретного стат эффекта
public class ConfStatusEffectTweak : IMetaStruct
{
	public EnumStatusEffect			effect; // эффект
	/// <summary>
	/// Stored and serialised as one byte.
	/// </summary>
	public byte						immune							= 0; // если 1, то иммунитет к эффекту
	/// <summary>
	/// reset and the initialisers both set -1 here and on immunity_time.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat				reduction						= -1f;			// уменьшение эффекта
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat				immunity_time					= -1f;				// время иммунитета

	public ConfStatusEffectTweak()
	{
	}

	public static uint		STATIC_CLASS_ID = 7176344;

	public uint						CLASS_ID()								{ return 7176344; }

	public string					CLASS_NAME()							{ return "ConfStatusEffectTweak"; }

	/// <summary>
	/// Gives effect NONE, reduction and immunity_time -1 and immune 0.
	/// </summary>
	public void						reset()
	{
		effect							= EnumStatusEffect.NONE;
		reduction						= -1;
		immune							= 0;
		immunity_time					= -1;
	}

	public virtual void				copy(IMetaStruct other)					{ copyFrom((ConfStatusEffectTweak)other); }

	public void						copyFrom(ConfStatusEffectTweak other)
	{
		// copy
		reset();

		effect							= other.effect;
		reduction						= other.reduction;
		immune							= other.immune;
		immunity_time					= other.immunity_time;
	}

	public virtual IMetaStruct		clone()
	{
		var c							= new ConfStatusEffectTweak();
		c.copy(this);
		return c;
	}

	public virtual MetaIoError		write(IDataWriter writer)
	{
		// struct
		var err							= writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= writeFields(writer);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return writer.EndArray();
	}

	/// <summary>
	/// Wire order is effect, reduction, immune, immunity_time, which is not the declaration order;
	/// readFields follows this order, so any change must be made on both sides.
	/// </summary>
	public virtual MetaIoError		writeFields(IDataWriter writer)
	{
		// fields
		var err							= MetaIoError.OK;

		if ((err = writer.WriteI32((int)effect)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteFloat(reduction)) != MetaIoError.OK)
		{
			return err;
		}

		// The byte is written as U8 with no mapping to or from bool.
		if ((err = writer.WriteU8(immune)) != MetaIoError.OK)
		{
			return err;
		}

		if ((err = writer.WriteFloat(immunity_time)) != MetaIoError.OK)
		{
			return err;
		}



		return err;
	}

	public virtual MetaIoError		read(IDataReader reader)
	{
		// struct
		var err							= MetaIoError.OK;

		err								= reader.BeginArray();
		if (err != MetaIoError.OK)
		{
			return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
		}

		err								= readFields(reader);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= reader.EndArray();
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return err;
	}

	/// <summary>
	/// Reads back in writeFields order: an int cast to the enum, a float, a byte straight into
	/// immune, then another float.
	/// </summary>
	public virtual MetaIoError		readFields(IDataReader reader)
	{
		// fields
		var err							= MetaIoError.OK;

		reset();

		{	// enum as int

			var v					= default(int);
			if ((err = reader.ReadI32(ref v)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfStatusEffectTweak.effect', " + err);

				return err;
			}
			effect					= (EnumStatusEffect)v;
		}

		{
			var v					= default(float);
			if ((err = reader.ReadFloat(ref v)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfStatusEffectTweak.reduction', " + err);

				return err;
			}
			reduction = v;
		}
		{	// bool as byte

			// ReadU8 fills immune directly by ref, with no range check, so any byte value from 0
			// to 255 is kept.
			if ((err = reader.ReadU8(ref immune)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfStatusEffectTweak.immune', " + err);

				return err;
			}
		}

		{
			var v					= default(float);
			if ((err = reader.ReadFloat(ref v)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfStatusEffectTweak.immunity_time', " + err);

				return err;
			}
			immunity_time = v;
		}



		return err;
	}

	/// <summary>
	/// Four values, one per write in writeFields.
	/// </summary>
	public virtual int				getFieldsCount()						{ return 4; }

}


/// <summary>
/// One shop group: an equipment category and a list of scroll ids stored as uint.
/// </summary>
public class ConfAbilityShopGroup : IMetaStruct
{
	public EnumEquipmentCategory   equipment;		// категория снаряжения
	/// <summary>
	/// Serialised as a counted array of U32 values.
	/// </summary>
	public System.Collections.Generic.List<uint>	scrolls							= new System.Collections.Generic.List<uint>(); // список свитков

	public ConfAbilityShopGroup()
	{
	}

	public static uint		STATIC_CLASS_ID = 247362239;

	public uint						CLASS_ID()								{ return 247362239; }

	public string					CLASS_NAME()							{ return "ConfAbilityShopGroup"; }

	/// <summary>
	/// Recreates scrolls only if null, then always clears it.
	/// </summary>
	public void						reset()
	{
		equipment						= EnumEquipmentCategory.NONE;
		if (scrolls == null) scrolls	= new System.Collections.Generic.List<uint>(); scrolls.Clear();
	}

	public virtual void				copy(IMetaStruct other)					{ copyFrom((ConfAbilityShopGroup)other); }

	/// <summary>
	/// reset empties scrolls first, so the copy ends with exactly other's ids in the same order; a
	/// null list on other gives an empty list.
	/// </summary>
	public void						copyFrom(ConfAbilityShopGroup other)
	{
		// copy
		reset();

		equipment						= other.equipment;
		for (int i = 0; other.scrolls != null && i < other.scrolls.Count; ++i) { scrolls.Add(other.scrolls[i]); }
	}

	public virtual IMetaStruct		clone()
	{
		var c							= new ConfAbilityShopGroup();
		c.copy(this);
		return c;
	}

	public virtual MetaIoError		write(IDataWriter writer)
	{
		// struct
		var err							= writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= writeFields(writer);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return writer.EndArray();
	}

	public virtual MetaIoError		writeFields(IDataWriter writer)
	{
		// fields
		var err							= MetaIoError.OK;

		if ((err = writer.WriteI32((int)equipment)) != MetaIoError.OK)
		{
			return err;
		}

		// A null list is written as an empty array, so the count always matches the values that
		// follow.
		if ((err = writer.BeginArray(scrolls != null ? scrolls.Count : 0)) != MetaIoError.OK)
		{
			return err;
		}

		for(int i = 0; scrolls != null && i < scrolls.Count; ++i)
		{
			if ((err = writer.WriteU32(scrolls[i])) != MetaIoError.OK)
			{
				return err;
			}
		}

		if ((err = writer.EndArray()) != MetaIoError.OK)
		{
			return err;
		}



		return err;
	}

	public virtual MetaIoError		read(IDataReader reader)
	{
		// struct
		var err							= MetaIoError.OK;

		err								= reader.BeginArray();
		if (err != MetaIoError.OK)
		{
			return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
		}

		err								= readFields(reader);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= reader.EndArray();
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return err;
	}

	/// <summary>
	/// After reset, reads the category as an int cast to the enum, then the counted scroll ids;
	/// partial ids stay in the list if a read fails.
	/// </summary>
	public virtual MetaIoError		readFields(IDataReader reader)
	{
		// fields
		var err							= MetaIoError.OK;

		reset();

		{	// enum as int

			var v					= default(int);
			if ((err = reader.ReadI32(ref v)) != MetaIoError.OK)
			{
				MetaHelper.LogError("Failed read 'ConfAbilityShopGroup.equipment', " + err);

				return err;
			}
			equipment					= (EnumEquipmentCategory)v;
		}

		if ((err = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfAbilityShopGroup.scrolls.BeginArray', " + err);

			return err;
		}

		{
			var c 				= 0;
			err					= reader.GetArraySize(ref c);
			if (err != MetaIoError.OK)
			{
				return err;
			}

			// Capacity grows to c only when it is smaller, saving repeated resizes during the
			// Adds.
			if (scrolls.Capacity < c)
			{
				scrolls.Capacity = c;
			}

			for(; c > 0; --c)
			{
				var v			= default(uint);
				if ((err = reader.ReadU32(ref v)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfAbilityShopGroup.scrolls.[]', " + err);

					return err;
				}

				scrolls.Add(v);
			}
		}

		if ((err = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfAbilityShopGroup.scrolls.EndArray', " + err);

			return err;
		}



		return err;
	}

	/// <summary>
	/// Two values: equipment and the scrolls array.
	/// </summary>
	public virtual int				getFieldsCount()						{ return 2; }

}


// магазин свитков способностей
public class ConfAbilityShop : ConfBase, IMetaStruct
{
	/// <summary>
	/// Owned groups; copyFrom deep-copies each one instead of sharing.
	/// </summary>
	public System.Collections.Generic.List<ConfAbilityShopGroup>		groups							= new System.Collections.Generic.List<ConfAbilityShopGroup>(); // группы свитков

	public ConfAbilityShop()
	{
	}

	public static uint		STATIC_CLASS_ID = 125132428;

	/// <summary>
	/// new rather than override, so calls through a ConfBase reference reach ConfBase's version,
	/// while IMetaStruct calls reach this one.
	/// </summary>
	public new uint					CLASS_ID()								{ return 125132428; }

	public new string				CLASS_NAME()							{ return "ConfAbilityShop"; }

	/// <summary>
	/// Clears the base part first, then the groups list.
	/// </summary>
	public new void					reset()
	{
		base.reset();
		if (groups == null) groups		= new System.Collections.Generic.List<ConfAbilityShopGroup>(); groups.Clear();
	}

	public override void			copy(IMetaStruct other)					{ copyFrom((ConfAbilityShop)other); }

	/// <summary>
	/// After reset, the base part is copied, then a new ConfAbilityShopGroup is built and filled
	/// for each source group, so scroll lists are copied too.
	/// </summary>
	public void						copyFrom(ConfAbilityShop other)
	{
		// copy
		reset();

		base.copyFrom(other);
		for (int i = 0; other.groups != null && i < other.groups.Count; ++i) { var a = new ConfAbilityShopGroup(); a.copyFrom(other.groups[i]); groups.Add(a); }
	}

	public override IMetaStruct	clone()
	{
		var c							= new ConfAbilityShop();
		c.copy(this);
		return c;
	}

	public override MetaIoError	write(IDataWriter writer)
	{
		// struct
		var err							= writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= writeFields(writer);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return writer.EndArray();
	}

	/// <summary>
	/// Base fields first, then groups as a counted array of nested two-value arrays; readFields
	/// reads them in the same order.
	/// </summary>
	public override MetaIoError	writeFields(IDataWriter writer)
	{
		// fields
		var err							= MetaIoError.OK;

		if ((err = base.writeFields(writer)) != MetaIoError.OK)
		{
			return err;
		}

		// groups
		if ((err = writer.BeginArray(groups != null ? groups.Count : 0)) != MetaIoError.OK)
		{
			return err;
		}

		for(int i = 0; groups != null && i < groups.Count; ++i)
		{
			if ((err = groups[i].write(writer)) != MetaIoError.OK)
			{
				return err;
			}
		}

		if ((err = writer.EndArray()) != MetaIoError.OK)
		{
			return err;
		}



		return err;
	}

	public override MetaIoError	read(IDataReader reader)
	{
		// struct
		var err							= MetaIoError.OK;

		err								= reader.BeginArray();
		if (err != MetaIoError.OK)
		{
			return err == MetaIoError.EOF ? MetaIoError.STRUCT_TOO_SHORT : err;
		}

		err								= readFields(reader);
		if (err != MetaIoError.OK)
		{
			return err;
		}

		err								= reader.EndArray();
		if (err != MetaIoError.OK)
		{
			return err;
		}

		return err;
	}

	/// <summary>
	/// reset clears groups before reading, because the loop only appends.
	/// </summary>
	public override MetaIoError	readFields(IDataReader reader)
	{
		// fields
		var err							= MetaIoError.OK;

		reset();

		// Base fields must be read before groups to match writeFields.
		if ((err = base.readFields(reader)) != MetaIoError.OK)
		{
			return err;
		}

		// groups
		if ((err = reader.BeginArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfAbilityShop.groups.BeginArray', " + err);

			return err;
		}

		{
			var c 				= 0;
			err					= reader.GetArraySize(ref c);
			if (err != MetaIoError.OK)
			{
				return err;
			}

			// Reserves room for c groups up front; with c = 0, the loop is skipped and the list
			// stays empty.
			if (groups.Capacity < c)
			{
				groups.Capacity = c;
			}

			for(; c > 0; --c)
			{
				// Each group is read into a new object and added only when its read succeeds.
				var v			= new ConfAbilityShopGroup();
				if ((err = v.read(reader)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfAbilityShop.groups.[]', " + err);

					return err;
				}

				groups.Add(v);
			}
		}

		if ((err = reader.EndArray()) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfAbilityShop.groups.EndArray', " + err);

			return err;
		}



		return err;
	}

	/// <summary>
	/// Gives the outer array length for write, counting the values base.writeFields writes plus the
	/// groups array.
	/// </summary>
	public override int				getFieldsCount()						{ return 3; }

}

}
